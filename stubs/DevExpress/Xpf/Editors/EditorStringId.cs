// Stand-in for DevExpress.Xpf.Editors.EditorStringId (DevExpress WPF editors): the ids of the
// editors' strings that the product localizes.
namespace DevExpress.Xpf.Editors
{
    public enum EditorStringId
    {
        StepEditorSearchControlNullText,
    }
}
