using Xunit;

// The engine stand-in keeps one scene, one clock and one network in static state, as Unity does: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
