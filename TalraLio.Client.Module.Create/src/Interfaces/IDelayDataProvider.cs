/*
 * Exposes a single delay value used to postpone re-enabling the new-document action.
 */
namespace TalraLio.Client.Module.Create.Interfaces
{
    public interface IDelayDataProvider
    {
        int Delay { get; }
    }
}
