using Xunit;

// Forms under Mono crash when two test classes open windows at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
