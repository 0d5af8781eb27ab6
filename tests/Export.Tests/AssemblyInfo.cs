using Xunit;

// The settings managers and the visualization are process-wide singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
