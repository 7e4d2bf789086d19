using Android.App;
using Android.Views;
using Android.Widget;
using Utils.Android;
using Xunit;

namespace Security.Tests.Utils
{
    public class UtilsAndroidTests
    {
        private sealed class TestContext : Android.Content.Context
        {
        }

        [Fact]
        public void StackedButtonsAreLaidOutOnceTheDialogShows()
        {
            var dialog = new AlertDialog.Builder(new TestContext()).SetPositiveButton("OK", null).Create();

            dialog.SetStackedButtons();
            Assert.Null(dialog.GetButton((int)DialogButtonType.Positive));
            // The dialog's show listeners hear of it on the next pass of the UI loop.
            Android.OS.Looper.MainLooper.Invoke(dialog.Show);
            Android.OS.Looper.MainLooper.Invoke(() => { });

            var bar = (LinearLayout)dialog.GetButton((int)DialogButtonType.Positive).Parent;
            Assert.Equal(Orientation.Vertical, bar.Orientation);
            Assert.Equal(GravityFlags.Right, bar.Gravity);
        }
    }
}
