namespace TalraLio.Client.Infrastructure.Events
{
    public class DisableClientFeatureEventArgs
    {
        /// <summary>
        /// The features that are off.
        /// </summary>
        public ClientFeatures Features { get; set; }
    }
}
