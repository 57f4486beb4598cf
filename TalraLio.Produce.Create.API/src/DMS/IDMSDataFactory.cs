/*
 * Contract for creating a DMS data object chosen by its interface type argument.
 */
namespace TalraLio.Produce.Create.API.DMS
{
    public interface IDMSDataFactory
    {
        IDMSData BuildData<DMSDataType>() where DMSDataType : IDMSData;
    }
}
