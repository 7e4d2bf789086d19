using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;

namespace Wearable.Android
{
    /// <summary>
    /// A dialog whose content fills the screen, for the app's own dialog screens (sign-in code,
    /// onboarding wizards, disk space).
    /// </summary>
    public class FullScreenDialog : Dialog
    {
        public FullScreenDialog(Context context)
            : base(context, global::Android.Resource.Style.ThemeDeviceDefaultNoActionBarFullscreen)
        {
        }

        /// <summary>
        /// Sets the layout as the content, inflated in the light theme whatever the night mode, as
        /// the activities' SetContentViewLightMode does for the setup screens.
        /// </summary>
        public void SetContentViewLightMode(int layoutResID)
        {
            var lightModeConfig = new Configuration(Context.Resources.Configuration);
            lightModeConfig.UiMode = (lightModeConfig.UiMode & ~UiMode.NightMask) | UiMode.NightNo;
            Context lightModeContext = Context.CreateConfigurationContext(lightModeConfig);
            lightModeContext.SetTheme(Resource.Style.AppTheme);
            SetContentView(LayoutInflater.From(lightModeContext).Inflate(layoutResID, null, false));
        }
    }
}
