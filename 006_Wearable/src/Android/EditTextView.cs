/*
 * An EditText whose enabled state is copied to the nearest enclosing Material TextInputLayout, so
 * the field and its surrounding layout are enabled or disabled together.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Runtime;
using Google.Android.Material.TextField;

namespace Wearable.Android;

public sealed class EditTextView : EditText
{
    public EditTextView(Context context) : base(context) { }
    public EditTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    public EditTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    public EditTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    public EditTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

    public override bool Enabled
    {
        get => base.Enabled;
        set
        {
            // Only a real change walks up the parents. The walk stops at the first parent that is
            // not a ViewGroup, or at the first TextInputLayout, and it changes only that one.
            if (base.Enabled != value)
            {
                base.Enabled = value;
                for (IViewParent parent = Parent; parent is ViewGroup; parent = parent.Parent)
                {
                    if (parent is TextInputLayout textInputLayout)
                    {
                        textInputLayout.Enabled = value;
                        break;
                    }
                }
            }
        }
    }
}
