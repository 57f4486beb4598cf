/*
 * Client and matter holder whose values start empty rather than null, with a ToString that shows
 * both.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public class ProfilingOptions : IProfilingOptions
    {

        public string Client { get; set; } = string.Empty;

        public string Matter { get; set; } = string.Empty;

        public override string ToString()
        {
            return string.Format("Client: {0}, Matter: {1}", Client, Matter);
        }
    }
}
