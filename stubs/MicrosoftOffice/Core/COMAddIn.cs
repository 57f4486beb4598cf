// Stand-in for Microsoft.Office.Core.COMAddIn of the Office core interop assembly (office.dll):
// only the members TalraLio.Produce.Create.API calls.
namespace Microsoft.Office.Core
{
    public interface COMAddIn
    {
        /// <summary>
        /// The object the add-in exposes to other programs; null when it exposes none.
        /// </summary>
        object Object { get; set; }

        /// <summary>
        /// Whether the add-in is loaded and connected.
        /// </summary>
        bool Connect { get; set; }
    }
}
