using Xunit;

// Compiled into every test project (Directory.Build.props). One test after the other: under Mono, test
// classes that start at once can deadlock loading the same assemblies (the runtime's loader lock against
// the test runner's assembly resolver); and the configuration tests share the one-row settings tables of
// the database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
