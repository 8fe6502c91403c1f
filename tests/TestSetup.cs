using Xunit;

// Logging, the mod loader and the program runs are process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
