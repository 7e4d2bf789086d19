// Stand-in of AndroidX (Xamarin.AndroidX.AppCompat and .Fragment): the compat activity with its
// action bar, and fragments, which keep the state their host activity gives them.
using Android.Content;

namespace AndroidX.Core.App
{
    public class ComponentActivity : Android.App.Activity
    {
    }
}

namespace AndroidX.Activity
{
    public class ComponentActivity : AndroidX.Core.App.ComponentActivity
    {
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
    }

    public class Fragment : Java.Lang.Object
    {
        public Context Context => Activity;
        public FragmentActivity Activity { get; internal set; }
        public bool IsAdded => Activity != null;
        public bool IsResumed { get; internal set; }
        public bool IsDetached { get; internal set; }
        public bool IsRemoving { get; internal set; }

        public virtual void OnAttach(Context context)
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnDetach()
        {
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
    }

    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; } = new ActionBar();
    }
}
