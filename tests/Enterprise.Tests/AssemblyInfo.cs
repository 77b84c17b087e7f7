using Xunit;

// The serial tests share the current folder and the stand-ins' ports.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
