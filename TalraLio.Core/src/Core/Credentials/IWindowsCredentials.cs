/*
 * Credentials that also carry a Windows domain.
 */
namespace TalraLio.Core.Credentials
{
    public interface IWindowsCredentials : ICredentials
    {
        string Domain { get; }
    }
}
