using Android.App;
using Android.Locations;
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

        [Fact]
        public void ALocationSurvivesItsStringForm()
        {
            var location = new Location("gps") { Latitude = 47.4979, Longitude = 19.0402, Time = 1700000000000 };

            var copy = location.SerializeToString().DeserializeToLocation();

            Assert.Equal(("gps", 47.4979, 19.0402, 1700000000000L), (copy.Provider, copy.Latitude, copy.Longitude, copy.Time));
            Assert.Null(string.Empty.DeserializeToLocation());
        }
    }
}
