using Xunit;

// Many tests talk to stand-in devices and local servers with response timeouts; run them one class at a time so that
// a loaded machine does not turn a slow answer into a timeout.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
