// Stand-in of Google's Material components for Android (Xamarin.Google.Android.Material): the
// bottom navigation bar, which keeps its menu items and the selected one.
using Android.Content;

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationView : global::Android.Widget.FrameLayout
    {
        public BottomNavigationView(Context context) : base(context)
        {
        }

        public int SelectedItemId { get; set; }
    }
}
