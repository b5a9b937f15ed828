// The forms under test share one display and static session state: run the tests one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
