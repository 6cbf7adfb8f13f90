// The tests share one program folder (its PlainEditNET.cfg), so no two test classes run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
