// Each test runs the game and its server as processes in real time; one class at a time keeps turn timers honest.
[assembly: Xunit.CollectionBehavior(MaxParallelThreads = 1)]
