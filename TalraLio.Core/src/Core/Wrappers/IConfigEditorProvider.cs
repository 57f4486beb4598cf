/*
 * Gets a config editor, either the default one or one for a given file path.
 */
namespace TalraLio.Core.Wrappers
{
    public interface IConfigEditorProvider
    {
        IConfigEditor GetConfigEditor();
        IConfigEditor GetConfigEditor(string configFilePath);
    }
}
