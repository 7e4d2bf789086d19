// Stand-in of Mono.Android's Android.App: services and dialogs; a dialog is open from Show until Dismiss, and an
// alert dialog lays its buttons out in a button bar when it is first shown, as Android does.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Android.App
{
    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }

    public abstract class Service : ContextWrapper
    {
        protected Service()
        {
        }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract IBinder OnBind(Intent intent);
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public bool IsShowing { get; private set; }

        public event EventHandler ShowEvent;

        public virtual void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            OnCreate();
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Dismiss() => IsShowing = false;

        protected virtual void OnCreate()
        {
        }
    }

    public class AlertDialog : Dialog
    {
        private readonly SortedDictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> buttons;
        private LinearLayout buttonBar;

        protected AlertDialog(Context context, SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)> buttons)
            : base(context)
        {
            this.buttons = buttons;
        }

        /// <summary>Null until the dialog has been shown, as on Android.</summary>
        public Button GetButton(int whichButton)
        {
            if (buttonBar == null)
                return null;
            for (int i = 0; i < buttonBar.ChildCount; i++)
            {
                if (buttonBar.GetChildAt(i).Id == whichButton)
                    return (Button)buttonBar.GetChildAt(i);
            }
            return null;
        }

        protected override void OnCreate()
        {
            if (buttonBar != null)
                return;
            buttonBar = new LinearLayout(Context) { Orientation = Orientation.Horizontal };
            foreach (var button in buttons)
                buttonBar.AddView(new Button(Context) { Id = button.Key, Text = button.Value.text });
        }

        public class Builder
        {
            private readonly Context context;
            private readonly SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)> buttons =
                new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons[(int)DialogButtonType.Positive] = (text, handler);
                return this;
            }

            public AlertDialog Create() => new AlertDialog(context, buttons);
        }
    }
}
