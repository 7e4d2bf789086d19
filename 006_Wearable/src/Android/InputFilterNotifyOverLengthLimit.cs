/*
 * Rejects any edit that would push the text past a fixed length, and raises an event carrying the
 * edited field if that field is still alive.
 */
using System;
using Android.Runtime;
using Android.Text;
using Android.Widget;

namespace Wearable.Android;

public sealed class InputFilterNotifyOverLengthLimit : Java.Lang.Object, IInputFilter
{
    readonly int lengthLimit;
    readonly WeakReference<EditText?> wEditText;

    public InputFilterNotifyOverLengthLimit(int maxLength, EditText? edit)
    {
        lengthLimit = maxLength;
        wEditText = new WeakReference<EditText?>(edit);
    }

    public event EventHandler<EditText?>? ExceedLimitAttempt;

    #region Helper functions and event handlers
    Java.Lang.ICharSequence? IInputFilter.FilterFormatted(Java.Lang.ICharSequence? source, int start, int end, ISpanned dest, int dstart, int dend)
    {
        // The new length is the current length minus the replaced span plus the inserted span:
        // with 10 characters, replacing 3..5 with 4 gives 12. Returning the replaced slice keeps
        // the old text; returning null accepts the edit.
        int calculatedTextLength = dest!.Length() + dstart - dend + end - start;
        if (calculatedTextLength > lengthLimit)
        {
            ExceedLimitAttempt?.Invoke(this, wEditText.TryGetTarget(out var edit) ? edit : null);
            return dest.SubSequenceFormatted(dstart, dend);
        }

        return null;
    }
    #endregion
}
