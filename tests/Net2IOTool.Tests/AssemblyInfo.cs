// The windows under test share one display and the stand-in server; tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
