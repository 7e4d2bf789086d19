using Xunit;

// The log sink and the clock provider are process-wide, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
