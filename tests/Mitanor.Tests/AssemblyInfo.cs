using Xunit;

// The suite keeps process-wide state (the resource manager's language, the log manager, the registry): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
