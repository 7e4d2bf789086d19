using Android.App;
using Caltavia.Android;
using Xunit;

namespace Security.Tests.Caltavia
{
    public class PopupManagerTests
    {
        private sealed class TestActivity : CaltaviaAppActivity<TestApp>
        {
            public override int UIScreenId => 1;

            protected override AlertDialog.Builder NewAlertDialogBuilder() => new AlertDialog.Builder(this);
        }

        [Fact]
        public void AHigherPriorityDialogOpensOverTheOthersWhichWaitTheirTurn()
        {
            var activity = new TestActivity();
            var popups = new PopupManager<TestApp>(activity);
            var first = new Dialog(activity);
            var low = new Dialog(activity);
            var high = new Dialog(activity);
            var normal = new Dialog(activity);

            popups.AddPopup(first, PopupManager<TestApp>.Priority.Normal);
            popups.AddPopup(low, PopupManager<TestApp>.Priority.Low);
            popups.AddPopup(high, PopupManager<TestApp>.Priority.High);
            popups.AddPopup(normal, PopupManager<TestApp>.Priority.Normal);
            Assert.Equal((true, false, true, false), (first.IsShowing, low.IsShowing, high.IsShowing, normal.IsShowing));

            high.Dismiss();
            Assert.Equal((true, false, false), (first.IsShowing, low.IsShowing, normal.IsShowing));
            first.Dismiss();
            Assert.Equal((false, true), (low.IsShowing, normal.IsShowing));

            popups.DismissAll();
            Assert.Equal((false, false), (low.IsShowing, normal.IsShowing));
        }
    }
}
