using TalraLio.WcfComms.Common;

namespace TalraLio.WcfComms.Common
{
    /// <summary>
    /// A utility class to manage the Command class
    /// </summary>
    public static class CommandUtilities
    {
        /// <summary>
        /// Finds which Command is associated with the message type.
        /// </summary>
        public static Command GetCommand(int messageType)
        {
            // Any value not named in Command, including one from a newer peer, maps to Unknown
            // rather than throwing; the cast alone would accept any int.
            if (System.Enum.IsDefined(typeof(Command), messageType))
            {
                return (Command)messageType;
            }

            return Command.Unknown;
        }
    }
}
