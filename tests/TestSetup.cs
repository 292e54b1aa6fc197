using Xunit;

// The framework keeps its state in statics, as the game does: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
