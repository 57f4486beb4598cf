namespace TalraLio.Core
{
    /// <summary>
    /// MultiplierAndAddition is 3, which equals DefaultMultiplier plus Addition, but this enum is
    /// not marked Flags.
    /// </summary>
    public enum EffortEstimateType
    {
        None = 0,
        DefaultMultiplier = 1,
        Addition = 2,
        MultiplierAndAddition = 3
    }
}
