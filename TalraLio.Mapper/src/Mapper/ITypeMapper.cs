using System.Linq;

namespace TalraLio.Mapper
{
    /// <summary>
    /// Provides basic configuration, type checking, and mapping methods.
    /// </summary>
    public interface ITypeMapper
    {
        /// <summary>
        /// Adds a profile to the underlying configuration.
        /// </summary>
        /// <param name="profile">A profile instance of the underlying configuration type.</param>
        /// <exception cref="System.ArgumentException">The profile type did not match mapper type.</exception>
        void ConfigureMappings(object profile);

        /// <summary>
        /// Simple type mapping test.
        /// </summary>
        /// <returns>True if the mapping exists for the TInput..TOutput type pair.</returns>
        bool CanMap<TInput, TOutput>();

        /// <summary>
        /// Handles mapping from an instance of TInput to an instance of TOutput.
        /// </summary>
        /// <returns>An instance of TOutput type with properties populated from the TInput instance values.</returns>
        TOutput Map<TInput, TOutput>(TInput from);

        /// <summary>
        /// Handles mapping from an instance of TInput to an instance of TOutput.
        /// </summary>
        /// <returns>An instance of TOutput type with properties populated from the TInput instance values.</returns>
        TOutput Map<TInput, TOutput>(TInput from, TOutput to);

        /// <summary>
        /// Handles mapping from an IQueryable<TInput> to an IQueryable<TOutput>.
        /// </summary>
        /// <returns>An IQueryable<TOutput> of the projected expressions.</returns>
        IQueryable<TOutput> ProjectTo<TInput, TOutput>(IQueryable<TInput> input);
    }
}
