using Xunit;

// The tests share one running site and database; some change what all see (the user count under the cap).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
