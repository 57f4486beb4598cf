using Xunit;

// Several parts share process-wide state (the registry, static loggers, configuration), so the
// test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
