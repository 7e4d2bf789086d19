using System.Threading.Tasks;
using Android.Gms.Tasks;
using AndroidTask = Android.Gms.Tasks.Task;
using JT = System.Threading.Tasks;

namespace Wearable.Android;

/// <summary>
/// How a wrapped Google Play services task, with its successors, ended.
/// </summary>
public enum GmsTaskStatus
{
    Success,
    SuccessAdvice,
    Deferrable,
    Failed,
    Cancelled,
}

public abstract partial class GmsTaskWrapper
{
    /// <summary>
    /// Starts the task; its completion, delivered on the completion looper, either hands the same
    /// completion source to the successor or sets the final status. Cancelling the token ends the
    /// chain as Cancelled.
    /// </summary>
    JT.Task<GmsTaskStatus> Run(TaskCompletionSource<GmsTaskStatus> completion)
    {
        tcs = completion;
        ct.Register(Cancelled);
        if (!ct.IsCancellationRequested)
            gmsTask().AddOnCompleteListener(this, this);
        return tcs.Task;
    }

    void IOnCompleteListener.OnComplete(AndroidTask task)
    {
        if (task.IsCanceled)
            Cancelled();
        else if (!task.IsSuccessful)
            tcs.TrySetResult(GmsTaskStatus.Failed);
        else if (Successor != null && !ct.IsCancellationRequested)
            Successor.Run(tcs);
        else
            tcs.TrySetResult(GmsTaskStatus.Success);
    }
}
