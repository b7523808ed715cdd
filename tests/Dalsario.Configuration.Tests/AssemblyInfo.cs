using Xunit;

// The tests share the one-row settings tables of the database, so they run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
