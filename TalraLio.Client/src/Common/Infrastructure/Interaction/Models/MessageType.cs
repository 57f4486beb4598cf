namespace TalraLio.Client.Common.Infrastructure.Interaction.Models
{
    /// <summary>
    /// The answers a confirmation offers, or the kind of a notification (a warning or an error).
    /// </summary>
    public enum MessageType
    {
        OkCancel,
        YesNo,
        Warning,
        Error
    }
}
