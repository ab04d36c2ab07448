// Each test runs the game and its server as processes in real time; two classes at a time keep turn timers honest.
[assembly: Xunit.CollectionBehavior(MaxParallelThreads = 2)]
