using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json;
using Wearable.Common;
using static Wearable.Common.WearableAppTrace;

namespace Wearable.Android
{
    /// <summary>
    /// Lists the other members of the household so the app owner can link, unlink or change their
    /// avatars; the owner's own name and avatar are shown in the header.
    /// </summary>
    [Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait,
              Label = "@string/household_profiles_title",
              Theme = "@style/Theme.WearableApp")]
    public sealed class HouseholdProfilesActivity : WearableAppActivity
    {
        private HouseholdProfilesAdapter adapter;
        private TextView userNameView;
        private ImageView userAvatar;
        private View userAvatarArea;

        protected override Screen ScreenId => Screen.HouseholdProfiles;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.HouseholdProfilesActivity);

            userNameView = FindViewById<TextView>(Resource.Id.appOwnerName);
            // Null owner name or icon falls back to empty, so the header still renders before the
            // profile loads.
            userNameView.Text = AppOwnerProfile?.PreferredName ?? String.Empty;

            userAvatarArea = FindViewById<View>(Resource.Id.appOwnerAvatarArea);

            userAvatarArea.SetViewClipToOutline();

            userAvatar = FindViewById<ImageView>(Resource.Id.appOwnerAvatar);
            userAvatar.SetAvatar(AppOwnerProfile?.ProfileIcon ?? String.Empty);

            var recyclerView = FindViewById<RecyclerView>(Resource.Id.householdPanelistProfiles);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            adapter = new HouseholdProfilesAdapter();
            recyclerView.SetAdapter(adapter);
        }

        protected override void OnCacheDataLoaded(Bundle savedInstanceState)
        {
            base.OnCacheDataLoaded(savedInstanceState);
            _ = UpdatePanelists();
        }

        private async Task UpdatePanelists()
        {
            CheckUIThread();
            ShowWaitingAnimation();

            var appOwner = await GetPanelistPermissionsForHousehold();

            HideWaitingAnimation();

            // The list is filled only once the activity is resumed again, so results that arrive
            // while paused or finishing do not touch the adapter.
            if (await WaitForResumedStateAsync())
            {
                adapter.SetItems(
                    HouseholdProfile?.Panelists?.Where(p => !string.Equals(p.PanelistId, AppOwnerProfile?.PanelistId)),
                    appOwner);
            }
        }

        protected override void OnHouseholdProfileUpdated()
        {
            base.OnHouseholdProfileUpdated();
            _ = UpdatePanelists();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Adapter and avatar handlers are attached in OnResume and detached in OnPause, so
            // clicks are ignored while the screen is not in the foreground.
            adapter.AddProfile += OnAddProfile;
            adapter.RemoveProfile += OnRemoveProfile;
            adapter.ChangeUserAvatar += OnChangeOtherUserAvatar;
            userAvatarArea.Click += OnAppOwnerAvatarClicked;
        }

        protected override void OnPause()
        {
            base.OnPause();
            adapter.AddProfile -= OnAddProfile;
            adapter.RemoveProfile -= OnRemoveProfile;
            adapter.ChangeUserAvatar -= OnChangeOtherUserAvatar;
            userAvatarArea.Click -= OnAppOwnerAvatarClicked;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // The base class sees every result first; only 5016, the unlink confirmation, is
            // handled here.
            base.OnActivityResult(requestCode, resultCode, data);

            switch (requestCode)
            {
                // Member list is reloaded only when the unlink was confirmed; a cancel leaves it
                // as it was.
                case 5016:
                    if (resultCode == Result.Ok)
                    {
                        _ = UpdatePanelists();
                    }
                    break;

                default:
                    break;
            }
        }

        private void OnAddProfile(ReadOnlyHouseholdPanelistProfile profile)
             => ValidateUser(profile);

        private void OnRemoveProfile(ReadOnlyHouseholdPanelistProfile profile)
        {
            // Removal is confirmed by AuthorizationGrantActivity, which receives the profile as
            // JSON and reports back under code 5016. It is kept out of recents and opened without
            // a transition animation.
            StartActivityForResult(
                new Intent(this, typeof(AuthorizationGrantActivity))
                    .SetAction(Actions.AuthGrantRemove)
                    .PutExtra("ExtraProfile", JsonConvert.SerializeObject(profile.ToPanelistProfile()))
                    .AddFlags(ActivityFlags.ExcludeFromRecents),
                5016);
            OverridePendingTransition(0, 0);
        }

        private void OnChangeOtherUserAvatar(ReadOnlyHouseholdPanelistProfile profile)
        {
            StartActivity(new Intent(this, typeof(ChangeAvatarActivity)).PutExtra("ExtraPanelistId", profile.PanelistId));
        }

        protected override void OnAppOwnerProfileUpdated()
        {
            base.OnAppOwnerProfileUpdated();
            userNameView.Text = AppOwnerProfile?.PreferredName ?? String.Empty;
            // Unlike OnCreate, the icon here is passed without an empty-string fallback.
            userAvatar.SetAvatar(AppOwnerProfile?.ProfileIcon);
        }

        protected override void OnAuthorizedPanelistsUpdated()
        {
            base.OnAuthorizedPanelistsUpdated();
            _ = UpdatePanelists();
        }

        private void OnAppOwnerAvatarClicked(object sender, EventArgs args)
        {
            // A click before the owner profile loads is ignored.
            if (AppOwnerProfile == null)
            {
                return;
            }
            StartActivity(new Intent(this, typeof(ChangeAvatarActivity)).PutExtra("ExtraPanelistId", AppOwnerProfile.PanelistId));
        }
    }
}
