/*
 * Client and matter values used to profile the requested document.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public interface IProfilingOptions
    {
        string Client { get; set; }
        string Matter { get; set; }
    }
}
