/*
 * Actions on a customer account; Suspend is 0, the default value.
 */
namespace TalraLio.Core
{
    public enum CustomerAccountAction
    {
        Suspend,
        Restore,
        Cancel,
        Reactivate
    }
}
