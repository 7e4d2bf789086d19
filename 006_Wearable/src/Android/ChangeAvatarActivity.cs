/*
 * Lets the user pick an avatar for a panelist from a single-choice grid, preview it, and then save
 * or revert it. When cached data is loaded, the panelist's icon in the household profile becomes
 * the initial avatar. An unsaved pick survives activity recreation as the avatar's string value in
 * the saved-instance bundle. Grid and button handlers are live only between OnResume and OnPause.
 * Saving writes the pick to the offline cache, patches the in-memory profiles that hold this
 * panelist, and then closes the screen.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Caltavia.Android;
using Caltavia.Common;
using AndroidX.AppCompat.App;
using System.Linq;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Wearable.Common;
using static Wearable.Common.IDs;
using Android.Widget;
using System;
using Utils.Common;
using System.Threading.Tasks;

namespace Wearable.Android
{
    [Activity(
        Label = "@string/settings_change_avatar_header",
        Theme = "@style/Theme.WearableApp",
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public sealed class ChangeAvatarActivity : WearableAppActivity
    {
        private static readonly string StateSelectedAvatar = $"{nameof(ChangeAvatarActivity)}.StateSelectedAvatar";

        private GridView? avatarGridView;
        private ImageView? currentAvatar;
        private OneClickButton? revertAvatar, saveAvatar;

        /// <summary>
        /// initialAvatar is the avatar stored in the household profile and selectedAvatar is the
        /// current pick. Either one is null when no Avatar member's string value matches the icon.
        /// </summary>
        private Avatar?  initialAvatar, selectedAvatar;
        private ChangeAvatarAdapter? avatarAdapter;

        private string? panelistId;

        protected override WearableAppTrace.Screen ScreenId => WearableAppTrace.Screen.ChangeAvatar;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.change_avatar);

            currentAvatar = FindViewById<ImageView>(Resource.Id.avatar_current)!;
            currentAvatar.SetViewClipToOutline();
            revertAvatar = FindViewById<OneClickButton>(Resource.Id.avatar_revert)!;
            saveAvatar = FindViewById<OneClickButton>(Resource.Id.avatar_save)!;
            avatarGridView = FindViewById<GridView>(Resource.Id.avatar_selection)!;

            // The adapter is also kept in a field because later lookups between position and
            // avatar go through it. Single choice mode keeps at most one grid item checked.
            avatarGridView.Adapter = avatarAdapter = new ChangeAvatarAdapter(this);
            avatarGridView.ChoiceMode = ChoiceMode.Single;
        }

        protected override void OnCacheDataLoaded(Bundle? savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);

            // By default, load panelist's own avatar.
            // But it can also be called from SharedAvatarRequestDialog.
            panelistId = Intent.GetStringExtra("ExtraPanelistId") ?? PanelistProfile?.PanelistId ?? string.Empty;
            // The icon is null when the household profile, its panelist list or a panelist with
            // this id is missing.
            var hhProfileIcon = HouseholdProfile?.Panelists?.FirstOrDefault(p => string.Equals(p.PanelistId, panelistId))?.ProfileIcon;

            string? selectedIcon;

            // After recreation the pick comes from the bundle. The revert and save buttons are
            // shown again only when that pick differs from the stored icon.
            if (savedInstanceState != null)
            {
                selectedIcon = savedInstanceState.GetString(StateSelectedAvatar);

                if (!string.Equals(selectedIcon, hhProfileIcon))
                {
                    revertAvatar!.Visibility = ViewStates.Visible;
                    saveAvatar!.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                selectedIcon = hhProfileIcon;
            }

            currentAvatar!.SetAvatar(selectedIcon);

            var avatars = Enum.GetValues(typeof(Avatar)).Cast<Avatar>().ToArray();
            try
            {
                // First throws InvalidOperationException when no member's string value equals the
                // icon, including when the icon is null. The catch turns that case into a null
                // avatar.
                initialAvatar = avatars.First(ava => string.Equals(hhProfileIcon, ava.GetStringAttributeValue()));
            }
            catch (InvalidOperationException)
            {
                initialAvatar = null;
            }

            try
            {
                selectedAvatar = avatars.First(ava => string.Equals(selectedIcon, ava.GetStringAttributeValue()));

                // This line is reached only when a match was found, so an unknown pick leaves no
                // grid item checked.
                avatarGridView!.SetItemChecked(avatarAdapter!.GetPositionByValue(selectedAvatar.Value), true);
            }
            catch (InvalidOperationException)
            {
                selectedAvatar = null;
            }
        }

        protected override void OnSaveInstanceState(Bundle? outState)
        {
            base.OnSaveInstanceState(outState);

            // A null selection is saved as a null string. On restore that string matches no
            // member, so the selection comes back as null.
            outState!.PutString(StateSelectedAvatar, selectedAvatar?.GetStringAttributeValue());
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Handlers are attached here and detached in OnPause. Clicks are therefore ignored
            // while paused, and each resume adds exactly one subscription.
            avatarGridView!.ItemClick += OnAvatarClicked;
            revertAvatar!.Click += OnRevertAvatarClicked;
            saveAvatar!.Click += OnSaveAvatarClicked;
        }
        
        protected override void OnPause()
        {
            base.OnPause();

            avatarGridView!.ItemClick -= OnAvatarClicked;
            revertAvatar!.Click -= OnRevertAvatarClicked;
            saveAvatar!.Click -= OnSaveAvatarClicked;
        }

        private void OnAvatarClicked(object? sender, AdapterView.ItemClickEventArgs args)
        {
            CheckUIThread();

            selectedAvatar = avatarAdapter![args.Position];
            currentAvatar!.SetAvatar(selectedAvatar!.Value);
            revertAvatar!.Visibility = ViewStates.Visible;
            saveAvatar!.Visibility = ViewStates.Visible;

            avatarGridView!.SetItemChecked(args.Position, true);
        }

        private void OnSaveAvatarClicked(object? sender, EventArgs args)
        {
            // The comparison uses nullable enum equality. When the pick equals the initial avatar,
            // including when both are null, nothing is written and the screen simply closes.
            if (selectedAvatar == initialAvatar)
                Finish();
            else
                _ = SaveAvatar();
        }

        private async Task SaveAvatar()
        {
            CheckUIThread();

            // The local avatar record is keyed by the ExtraUserNameId extra, falling back to the
            // app owner's id, together with the edited panelist's id.
            await OfflineCacheDB!.SetPanelistLocalAvatar(Intent.GetStringExtra("ExtraUserNameId") ?? AppOwnerProfile!.PanelistId, panelistId, selectedAvatar);

            // Editing panelist's own avatar.
            if (string.Equals(panelistId, PanelistProfile?.PanelistId))
            {
                // The cached profiles are read-only, so each is copied to a mutable profile, given
                // the new icon and wrapped again. Because of the else-if, only PanelistProfile is
                // patched when its id also equals the app owner's.
                PanelistProfile profile = PanelistProfile.ToPanelistProfile();
                profile.ProfileIcon = selectedAvatar?.GetStringAttributeValue();
                PanelistProfile = new ReadOnlyPanelistProfile(profile);
            }
            // Editing app owner's avatar.
            else if (string.Equals(panelistId, AppOwnerProfile?.PanelistId))
            {
                PanelistProfile profile = AppOwnerProfile!.ToPanelistProfile();
                profile.ProfileIcon = selectedAvatar?.GetStringAttributeValue();
                AppOwnerProfile = new ReadOnlyPanelistProfile(profile);
            }

            if (HouseholdProfile != null)
            {
                HouseholdProfile hhProfile = HouseholdProfile.ToHouseholdProfile();
                var target = hhProfile.Panelists?.FirstOrDefault(p => string.Equals(p.PanelistId, panelistId));
                if (target != null)
                {
                    target!.ProfileIcon = selectedAvatar?.GetStringAttributeValue();
                    HouseholdProfile = new ReadOnlyHouseholdProfile(hhProfile);
                }
            }   

            // The screen closes only when WaitForResumedStateAsync returns true.
            if (await WaitForResumedStateAsync())
                Finish();
        }

        private void OnRevertAvatarClicked(object? sender, EventArgs args)
        {
            CheckUIThread();

            currentAvatar!.SetAvatar(initialAvatar);
            revertAvatar!.Visibility = ViewStates.Gone;
            saveAvatar!.Visibility = ViewStates.Gone;

            // With a known initial avatar, checking its item replaces the current check in single
            // choice mode. With none, the current pick is unchecked instead, which is why
            // selectedAvatar is overwritten only afterwards.
            if (initialAvatar != null)
                avatarGridView!.SetItemChecked(avatarAdapter!.GetPositionByValue(initialAvatar.Value), true);
            else if (selectedAvatar != null)
                avatarGridView!.SetItemChecked(avatarAdapter!.GetPositionByValue(selectedAvatar.Value), false);
            selectedAvatar = initialAvatar;
        }
    }
}
