// Stand-in for Microsoft.Office.Core.COMAddIns of the Office core interop assembly (office.dll):
// only the member TalraLio.Produce.Create.API calls. The real object lives in a running Office
// application, reached through COM on Windows.
namespace Microsoft.Office.Core
{
    public interface COMAddIns
    {
        /// <summary>
        /// The add-in with the given index or ProgID; throws when there is none.
        /// </summary>
        COMAddIn Item(object Index);
    }
}
