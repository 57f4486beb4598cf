// Stand-in for the client application's WorkDataProvider: provides work data to forms; no caller in
// this code uses it.
using TalraLio.Client.Forms.DataProviders.Interfaces;

namespace TalraLio.Client.Forms.DataProviders
{
    public class WorkDataProvider : IWorkDataProvider
    {
    }
}
