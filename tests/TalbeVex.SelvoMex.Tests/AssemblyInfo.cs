using Xunit;

// The tests share the program's static state (settings, encoding, timeouts, the working directory).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
