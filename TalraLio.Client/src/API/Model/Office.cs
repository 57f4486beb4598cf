namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// An office of the company.
    /// </summary>
    public class Office
    {
        public string OfficeName { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Country { get; set; }
    }
}
