/*
 * Reads and writes a settings object of type T.
 */
namespace TalraLio.Core.Configurations
{
    public interface IConfigHelper<T>
    {
        T GetSettings();

        void UpdateSettings(T settings);
    }
}
