namespace TalraLio.NetCommon
{
    /// <summary>
    /// Estiablishes the service mode for the system.
    /// </summary>
    public enum ServiceMode
    {
        /// <summary>
        /// Plain sequential values despite the hex form; 3 is not Standard plus DataServices, so do
        /// not combine them as flags.
        /// </summary>
        StandardEnterprise = 0x00000001,
        DataServices = 0x00000002,
        Professional = 0x00000003,
        Federated = 0x00000004
    }
}
