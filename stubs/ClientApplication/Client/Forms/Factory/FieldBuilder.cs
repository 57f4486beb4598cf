// Stand-in for the client application's FieldBuilder: builds form fields; no caller in this code
// uses it.
using TalraLio.Client.Forms.Factory.Interfaces;

namespace TalraLio.Client.Forms.Factory
{
    public class FieldBuilder : IFieldBuilder
    {
    }
}
