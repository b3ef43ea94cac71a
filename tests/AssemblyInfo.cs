// The program keeps its state in globals (work areas, data path, current folder): tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
