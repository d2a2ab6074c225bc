using Xunit;

// The stand-in boards, the emulated I2C bus and the programs' singletons are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
