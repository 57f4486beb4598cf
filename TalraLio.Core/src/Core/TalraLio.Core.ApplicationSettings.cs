/*
 * Setting names for the primary and backup servers and TCP ports, comms type and file chunk size,
 * plus 5116 as the default TCP port.
 */
namespace TalraLio.Core
{
    public static class ApplicationSettings
    {
        public const string PrimaryServerSettingName = "PrimaryServer";
        public const string BackupServerSettingName = "BackupServer";
        public const string PrimaryPortSettingName = "PrimaryTCPPort";
        public const string BackupPortSettingName = "BackupTCPPort";
        public const string CommsTypeSettingName = "CommsType";
        public const string FileChunkSizeSettingName = "FileChunkSize";
        public const int DefaultTcpPortNumber = 5116;
    }
}
