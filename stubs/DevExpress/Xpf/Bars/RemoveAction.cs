// Stand-in for DevExpress.Xpf.Bars.RemoveAction (DevExpress WPF bars): removes the named element
// from a bar or ribbon. The ribbon is not rebuilt, so the action only names its element.
namespace DevExpress.Xpf.Bars
{
    public class RemoveAction : IControllerAction
    {
        public string ElementName { get; set; }
    }
}
