/*
 * Runs tasks and continuations on the main thread by queueing them until the main thread calls
 * Drain. Rejoin returns an awaitable that completes at once on the main thread and otherwise posts
 * the continuation to the same queue.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Valdetor;

public sealed class MainThreadScheduler : TaskScheduler {
    private readonly ConcurrentQueue<Action> queue = new();

    public override int MaximumConcurrencyLevel => 1;

    public MainThreadAwaitable Rejoin() => new(this);
    public void Enqueue(Action continuation) => queue.Enqueue(continuation);

    protected override void QueueTask(Task task)
        => queue.Enqueue(() => TryExecuteTask(task));

    /// <summary>
    /// Runs a task inline only on the main thread and only if it was not already queued.
    /// </summary>
    protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        => App.IsMainThread() && !taskWasPreviouslyQueued && TryExecuteTask(task);

    protected override IEnumerable<Task> GetScheduledTasks() => Array.Empty<Task>();

    ///<summary> Runs every continuation that was queued before this call. Safe to call on the main thread only. </summary>
    public void Drain() {
        // Taking the count first leaves any work queued by running continuations for the next
        // Drain, instead of looping forever.
        int budget = queue.Count;
        while (budget-- > 0 && queue.TryDequeue(out Action? cont))
            cont();
    }
}

public readonly struct MainThreadAwaitable : ICriticalNotifyCompletion {
    private readonly MainThreadScheduler fh;
    public MainThreadAwaitable(MainThreadScheduler scheduler) => fh = scheduler;
    public MainThreadAwaitable GetAwaiter() => this;
    public bool IsCompleted => App.IsMainThread();
    public void GetResult() { }
    public void OnCompleted(Action continuation) => fh.Enqueue(continuation);
    public void UnsafeOnCompleted(Action continuation) => fh.Enqueue(continuation);
}
