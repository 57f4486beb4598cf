// Stand-in for the client application's FormFactory: builds forms; no caller in this code uses it.
using TalraLio.Client.Forms.Factory.Interfaces;

namespace TalraLio.Client.Forms.Factory
{
    public class FormFactory : IFormFactory
    {
    }
}
