// Stand-in for DevExpress.Xpf.Bars.IControllerAction (DevExpress WPF bars): an action that changes
// a bar or ribbon.
namespace DevExpress.Xpf.Bars
{
    public interface IControllerAction
    {
    }
}
