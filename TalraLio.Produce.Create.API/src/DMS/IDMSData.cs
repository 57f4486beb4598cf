namespace TalraLio.Produce.Create.API.DMS
{
    /// <summary>
    /// Marks the profile data of one document management system; IDMSDataFactory builds one by
    /// its interface type.
    /// </summary>
    public interface IDMSData
    {
    }
}
