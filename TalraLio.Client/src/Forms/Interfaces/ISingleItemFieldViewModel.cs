namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// A field holding one value.
    /// </summary>
    public interface ISingleItemFieldViewModel<out T> : IFormField
    {
        /// <summary>
        /// The value as profiling reads it.
        /// </summary>
        T CustomProfilingFieldValue { get; }
    }
}
