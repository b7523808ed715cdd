using Xunit;

// One test after the other: under Mono, test classes that start at once can deadlock loading the same
// assemblies (the runtime's loader lock against the test runner's assembly resolver).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
