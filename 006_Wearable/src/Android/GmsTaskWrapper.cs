/*
 * Adapts a Google Play services task factory to an awaitable .NET task yielding a GmsTaskStatus.
 * The wrapper implements the Gms completion-listener and executor interfaces itself, and its
 * Execute posts runnables to a Handler bound to the Looper given at construction, so callbacks run
 * on that thread. A settable Successor links wrappers for chaining.
 */
using Android.Gms.Tasks;
using Android.OS;
using Java.Lang;
using Java.Util.Concurrent;
using Caltavia.Android;
using System;
using JTask = System.Threading.Tasks.Task;
using AndroidTask = Android.Gms.Tasks.Task;
using System.Threading.Tasks;
using System.Threading;
using JT = System.Threading.Tasks;

namespace Wearable.Android;

public interface IGmsTaskWrapper
{
    JT.Task<GmsTaskStatus> Run();
}

public abstract partial class GmsTaskWrapper : global::Java.Lang.Object, IGmsTaskWrapper, IOnCompleteListener, IExecutor
{
    readonly Func<AndroidTask> gmsTask;
    readonly Handler handler;
    readonly CancellationToken ct;

    TaskCompletionSource<GmsTaskStatus> tcs;
    GmsTaskWrapper successor;

    public GmsTaskWrapper Successor
    {
        get
        {
            // Full fence before the plain read so a value published by Exchange on another thread
            // is seen.
            Interlocked.MemoryBarrier();
            return successor;
        }
        set
        {
            Interlocked.Exchange(ref successor, value);
        }
    }

    protected GmsTaskWrapper(Func<AndroidTask> task, Looper completionLooper, CancellationToken ct)
    {
        this.gmsTask = task;
        this.handler = new Handler(completionLooper);
        this.ct = ct;
    }

    public JT.Task<GmsTaskStatus> Run()
        => Run(new TaskCompletionSource<GmsTaskStatus>());

    void IExecutor.Execute(IRunnable command)
        => handler.Post(command);

    /// <summary>
    /// TrySetResult leaves an already completed tcs unchanged instead of throwing, so late
    /// cancellation after completion is harmless.
    /// </summary>
    void Cancelled()
        => tcs.TrySetResult(GmsTaskStatus.Cancelled);
}
