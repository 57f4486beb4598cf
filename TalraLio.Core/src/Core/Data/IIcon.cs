/*
 * Data object that exposes an image path.
 */
namespace TalraLio.Core.Data
{
    public interface IIcon : IDataObject
    {
        string ImagePath { get; }
    }
}
