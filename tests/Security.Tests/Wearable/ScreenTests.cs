using Security.Tests.Caltavia;
using Wearable.Android;
using Xunit;

namespace Security.Tests.Wearable
{
    /// <summary>The screens' own rules, on the Android host stand-in.</summary>
    public class ScreenTests
    {
        [Fact]
        public void AOneClickButtonIgnoresASecondClickRightAfterTheFirst()
        {
            var button = new OneClickButton(TestApp.Instance);
            int clicks = 0;
            button.Click += (s, e) => clicks++;

            Assert.True(button.PerformClick());
            Assert.False(button.PerformClick());
            Assert.Equal(1, clicks);
        }
    }
}
