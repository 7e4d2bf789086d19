/*
 * Lets the user choose a light, dark or follow-system appearance through three radio buttons that
 * behave as one group, and applies the choice across the app. OnCreate binds the views and loads
 * the stored preference into the buttons. OnResume and OnPause attach and detach the change and
 * touch handlers, so edits only react while the screen is in the foreground. A newly checked
 * button unchecks the other two and calls SetColorTheme. SetColorTheme saves the choice as an
 * integer under the key SetupRadioButtons reads, then sets the AppCompat default night mode.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Wearable.Common;
using AndroidX.AppCompat.App;

namespace Wearable.Android;



[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.WearableApp", Label = "@string/popup_menu_color_theme")]
public sealed class ColorThemeActivity : WearableAppActivity
{
    protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.ColorTheme;
    RadioButton? lightModeRbtn, darkModeRbtn, obeySystemRbtn;
    /// <summary>
    /// Label beside the follow-system button; its touches are forwarded to that button, so tapping
    /// the text selects it.
    /// </summary>
    View obeySystemOptionText;


    #region Event handlers

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.color_theme_act);

        lightModeRbtn = FindViewById<RadioButton>(Resource.Id.lightModeRbtn);
        darkModeRbtn = FindViewById<RadioButton>(Resource.Id.darkModeRbtn);
        obeySystemRbtn = FindViewById<RadioButton>(Resource.Id.obeySystemRbtn);
        obeySystemOptionText = FindViewById(Resource.Id.obeySystemOptionText)!;

        SetupRadioButtons();
    }

    async Task SetupRadioButtons()
    {
        CheckUIThread();

        // A missing setting falls back to ObeySystem, and any stored value other than Light or
        // Dark also reaches the default branch, so the follow-system button ends up checked.
        var colorThemeInt = await PersistentSettings.GetIntAsync("ColorThemePreference")
            ?? Convert.ToInt32(Wearable.Common.Settings.ColorThemePreference.ObeySystem);
        var colorTheme = (Wearable.Common.Settings.ColorThemePreference)Enum.ToObject(typeof(Wearable.Common.Settings.ColorThemePreference), colorThemeInt);

        switch (colorTheme)
        {
            case Wearable.Common.Settings.ColorThemePreference.Light:
                lightModeRbtn!.Checked = true;
                darkModeRbtn!.Checked = obeySystemRbtn!.Checked = false;
                break;
            case Wearable.Common.Settings.ColorThemePreference.Dark:
                darkModeRbtn!.Checked = true;
                lightModeRbtn!.Checked = obeySystemRbtn!.Checked = false;
                break;
            default:
                obeySystemRbtn!.Checked = true;
                lightModeRbtn!.Checked = darkModeRbtn!.Checked = false;
                break;
        }
    }
    protected override void OnResume()
    {
        base.OnResume();
        lightModeRbtn!.CheckedChange += OnRadioButtonCheckedChange;
        darkModeRbtn!.CheckedChange += OnRadioButtonCheckedChange;
        obeySystemRbtn!.CheckedChange += OnRadioButtonCheckedChange;
        obeySystemOptionText.Touch += OnObeySystemOptionTextTouch;
    }
    protected override void OnPause()
    {
        base.OnPause();
        lightModeRbtn!.CheckedChange -= OnRadioButtonCheckedChange;
        darkModeRbtn!.CheckedChange -= OnRadioButtonCheckedChange;
        obeySystemRbtn!.CheckedChange -= OnRadioButtonCheckedChange;
        obeySystemOptionText.Touch -= OnObeySystemOptionTextTouch;
    }
    /// <summary>
    /// Makes the label act as part of the follow-system button. Down and Up are passed on, so a tap
    /// on the text presses and releases the button. Move is passed on only when the point leaves
    /// the label's bounds, for example x = -3 or x greater than its width; moves inside the label
    /// are dropped.
    /// </summary>
    void OnObeySystemOptionTextTouch(object? sender, View.TouchEventArgs args)
    {
        switch (args.Event!.Action)
        {
            case MotionEventActions.Down:
            case MotionEventActions.Up:
                obeySystemRbtn!.OnTouchEvent(args.Event);
                break;

            case MotionEventActions.Move:
                if (sender is not View view ||
                    args.Event!.GetX() < 0 || args.Event!.GetX() > view.Width ||
                    args.Event!.GetY() < 0 || args.Event!.GetY() > view.Height)
                {
                    obeySystemRbtn!.OnTouchEvent(args.Event);
                }
                break;
        }
    }
    void OnRadioButtonCheckedChange(object? sender, CompoundButton.CheckedChangeEventArgs args)
    {
        // Unchecking the other buttons below raises this handler again for each of them with
        // IsChecked false. This guard ends those calls, so only the newly checked button saves a
        // preference.
        if (args.IsChecked)
        {
            if (sender == lightModeRbtn)
            {
                darkModeRbtn!.Checked = obeySystemRbtn!.Checked = false;
                _ = SetColorTheme(Wearable.Common.Settings.ColorThemePreference.Light);
            }
            else if (sender == darkModeRbtn)
            {
                lightModeRbtn!.Checked = obeySystemRbtn!.Checked = false;
                _ = SetColorTheme(Wearable.Common.Settings.ColorThemePreference.Dark);
            }
            else if (sender == obeySystemRbtn)
            {
                lightModeRbtn!.Checked = darkModeRbtn!.Checked = false;
                _ = SetColorTheme(Wearable.Common.Settings.ColorThemePreference.ObeySystem);
            }
        }
    }

    async Task SetColorTheme(Wearable.Common.Settings.ColorThemePreference colorPref)
    {
        CheckUIThread();

        // The value is saved before the night mode changes, so the stored integer matches what
        // SetupRadioButtons reads on the next load. An enum value outside the three cases throws
        // only after it has already been stored.
        await PersistentSettings.SetIntAsync("ColorThemePreference", Convert.ToInt32(colorPref));
        var appCompatColorTheme = colorPref switch
        {
            Wearable.Common.Settings.ColorThemePreference.Light => AppCompatDelegate.ModeNightNo,
            Wearable.Common.Settings.ColorThemePreference.Dark => AppCompatDelegate.ModeNightYes,
            Wearable.Common.Settings.ColorThemePreference.ObeySystem => AppCompatDelegate.ModeNightFollowSystem,
            _ => throw new NotSupportedException()
        };
        AppCompatDelegate.DefaultNightMode = appCompatColorTheme;
    }
    #endregion
}
