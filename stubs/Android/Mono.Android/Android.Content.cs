// Stand-in of Mono.Android's Android.Content: the Context that views and dialogs are made in.
namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Dismiss();
    }

    public class DialogClickEventArgs : System.EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}
