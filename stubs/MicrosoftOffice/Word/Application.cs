// Stand-in for Microsoft.Office.Interop.Word.Application of the Word interop assembly: only the
// members TalraLio.Produce.Create.API calls. The real object is the running Word instance, reached
// through COM (Marshal.GetActiveObject) on Windows.
namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        /// <summary>
        /// The COM add-ins loaded in Word.
        /// </summary>
        Microsoft.Office.Core.COMAddIns COMAddIns { get; }

        /// <summary>
        /// Word's version number as text, such as "16.0".
        /// </summary>
        string Version { get; }
    }
}
