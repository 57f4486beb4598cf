namespace TalraLio.Client.Common.Infrastructure.Interaction.Models
{
    /// <summary>
    /// The answers a confirmation offers.
    /// </summary>
    public enum MessageType
    {
        OkCancel,
        YesNo
    }
}
