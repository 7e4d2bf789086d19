/*
 * Base activity for the app's screens. It records lifecycle events in the trace database under the
 * screen's UIScreenId and reads the shared databases and BLE device from the application object.
 * Dialogs are queued through a popup manager, and open error popups survive recreation because the
 * activity saves them as alternating id and message strings in its instance state. A manual-reset
 * event is set in OnResume and OnDestroy and reset in OnPause, so callers can wait until the
 * screen is in the foreground; a counter of waiters makes sure the event is disposed only when
 * none remain. Internal StartActivity overloads merge this activity's incoming extras and action
 * into the outgoing intents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using Caltavia.Common;
using Utils.Common;

using ErrorInfo = System.Collections.Generic.List<string>;

namespace Caltavia.Android
{
	public abstract class CaltaviaAppActivity<TApp>: AppCompatActivity where TApp: CaltaviaApp
	{
		/// <summary>
		/// Bundle key for the saved error list. It includes the closed generic type's full name, so
		/// each activity type gets its own key.
		/// </summary>
		static readonly string ErrorInfoState = $"{typeof(CaltaviaAppActivity<TApp>).FullName}.ErrorInfoState";

		sealed class PopupCancelListener: Java.Lang.Object, IDialogInterfaceOnCancelListener
		{
			/// <summary>
			/// Weak reference, so the Java-side listener does not keep the activity alive; a cancel
			/// that arrives after the activity is collected is ignored.
			/// </summary>
			readonly WeakReference<CaltaviaAppActivity<TApp>> wAct;

			public PopupCancelListener (CaltaviaAppActivity<TApp> act) =>wAct = new (act);
			public void OnCancel (IDialogInterface? dialog)
			{
				if (wAct.TryGetTarget (out CaltaviaAppActivity<TApp> a))
					a.OnDialogCancelled (dialog);
			}
		}

		/// <summary>
		/// Manual reset, so the event stays signaled until Reset and every blocked waiter wakes at
		/// once. It starts unsignaled.
		/// </summary>
		private readonly EventWaitHandle resumedEvent = new ManualResetEvent(initialState: false);
		/// <summary>
		/// Number of waiters blocked on resumedEvent. The event is disposed only when this is zero.
		/// </summary>
		private int waitForResumeCounter = 0;
		/// <summary>
		/// Flat list of pairs: even indexes hold a popup Guid string and odd indexes hold its
		/// message. For example, [id1, "Timeout", id2, "No link"] restores two popups.
		/// </summary>
		private ErrorInfo? errorInfo;
		PopupManager<TApp>? popupMgr;

		public interface IActivityLauncher
		{
			void StartActivity(Intent intent);
		}

		public abstract int UIScreenId { get; }

		protected abstract global::Android.App.AlertDialog.Builder NewAlertDialogBuilder();

		protected LocationManager? LocationMgr { get; private set; }
		protected LayoutInflater? Inflater { get; private set; }
		protected InputMethodManager? InputMgr { get; private set; }
		protected IDialogInterfaceOnCancelListener? DialogCancelListener { get; private set; }
		protected bool IsResumed { get; private set; } = false;
		/// <summary>
		/// These properties cast ApplicationContext to TApp, so the application object must be a
		/// TApp; otherwise `as` yields null and the access throws NullReferenceException.
		/// </summary>
		protected Caltavia.Common.SettingsDatabase PersistentSettings { get => (ApplicationContext as TApp).SettingsDB;}
		protected ILocalBLEDevice BLEDevice { get => (ApplicationContext as TApp).BLEDevice; }
		protected ITraceLogDatabase TraceLogDB { get => (ApplicationContext as TApp).TraceLogDB;}
		protected string TraceLogDBPath { get => (ApplicationContext as TApp).TraceLogDBPath;}

		protected override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// A non-null savedInstanceState means the system restored this screen, so Recreated is
			// logged instead of Created.
			TraceLogDB.AddUITrace(UIScreenId, savedInstanceState == null ? CaltaviaAppTrace.ScreenEvent.Created : CaltaviaAppTrace.ScreenEvent.Recreated, Intent.Action);
			LocationMgr = GetSystemService(LocationService) as LocationManager;
			Inflater = GetSystemService(LayoutInflaterService) as LayoutInflater;
			InputMgr = GetSystemService(InputMethodService) as InputMethodManager;
			popupMgr = new (this);
			DialogCancelListener = new PopupCancelListener (this);
			// Reads back the list saved in OnSaveInstanceState and reopens each popup. The loop
			// steps by two and stops before an unpaired trailing entry.
			errorInfo = savedInstanceState != null ? savedInstanceState.GetStringArrayList(ErrorInfoState)!.ToList() : new ();
			// Create error popup from previous instance information.
			for (int i = 0; i < errorInfo.Count - 1; i+=2)
				CreateErrorPopup (new Guid (errorInfo[i]), errorInfo[i + 1]);
		}

		protected override void OnNewIntent (Intent? intent)
		{
			base.OnNewIntent (intent);
			// The incoming intent is dereferenced without a check, so a null intent throws here.
			TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.UpdatedFromOtherScreen, intent!.Action);
		}

		protected override void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent? data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			// The result intent may be null, in which case the action is logged as null.
			TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.UpdatedFromOtherScreen, data?.Action);
		}

		protected Guid ShowErrorPopup (int messageResId) => ShowErrorPopup (GetString (messageResId));
		/// <summary>
		/// Records the popup before showing it, so it is reshown after recreation until OK is
		/// clicked. The returned Guid identifies the popup.
		/// </summary>
		protected Guid ShowErrorPopup (string errorMessage)
		{
			Guid popupId = Guid.NewGuid ();
			errorInfo!.Add (popupId.ToString ());
			errorInfo!.Add (errorMessage);
			CreateErrorPopup (popupId, errorMessage);
			return popupId;
		}

		void CreateErrorPopup (Guid popupId, string errorMessage)
		{
			CheckUIThread ();
			// The popup is not cancelable and ignores touches outside it, so only OK closes it,
			// and OK is what removes its entry from errorInfo.
			Dialog popup = NewAlertDialogBuilder()
				.SetCancelable (false)
				.SetMessage (errorMessage)
				.SetPositiveButton (Resource.String.ok, new EventHandler<DialogClickEventArgs>((senderAlert, args) =>
				{
					OnErrorPopupOkClicked (popupId, errorMessage);
				}))
				.Create ();

			popup.SetCanceledOnTouchOutside (false);
			ShowPopup (popup, PopupManager<TApp>.Priority.Normal);
		}

		public void ShowPopup (Dialog dlg, PopupManager<TApp>.Priority priority) => popupMgr!.AddPopup (dlg, priority);

		/// <summary>A priority given as a number: the higher shows first; none is Normal.</summary>
		public void ShowPopup (Dialog dlg, int popupPriority = (int)PopupManager<TApp>.Priority.Normal) =>
			ShowPopup (dlg, (PopupManager<TApp>.Priority)popupPriority);

		/// <summary>
		/// Scans every pair and keeps the last one matching both id and message, then removes only
		/// that pair. An override that skips base leaves the entry in place, so the popup comes
		/// back after recreation.
		/// </summary>
		protected virtual void OnErrorPopupOkClicked (Guid popupId, string errorMessage)
		{
			int i = -1;
			for (int j = 0; j < errorInfo!.Count - 1; j+= 2) {
				if (string.Equals (errorInfo[j], popupId.ToString ()) && string.Equals (errorInfo[j + 1], errorMessage)) {
					i = j;
				}
			}
			if (i != -1)
				errorInfo!.RemoveRange (i, 2);
		}

		protected override void OnSaveInstanceState (Bundle? outState)
		{
			base.OnSaveInstanceState (outState);
			// Stores the pending popups so the recreated activity can show them again.
			outState!.PutStringArrayList(ErrorInfoState, errorInfo);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			TraceLogDB.AddUITrace (UIScreenId, CaltaviaAppTrace.ScreenEvent.Destroyed, null);
			popupMgr!.DismissAll ();
			// Wakes any waiters so they notice IsDestroyed and stop. If waiters remain, the last
			// one to finish disposes the event instead.
			resumedEvent.Set ();
			// If pre-start wait counter is 0 then this always means that there is no thread that may need this event anymore, so we can destroy it.
			if (waitForResumeCounter == 0)
				resumedEvent.Dispose ();
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.Disappeared, null);
			IsResumed = false;
			// Makes later waiters block until the next OnResume.
			resumedEvent.Reset ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			TraceLogDB.AddUITrace(UIScreenId, CaltaviaAppTrace.ScreenEvent.Appeared, null);
			IsResumed = true;
			// Releases every waiter blocked in either WaitForResumedState form.
			resumedEvent.Set ();
		}

		protected void SetActionBarTitle (TextView? titleView, int titleResId)
		{
			CheckUIThread ();
			if (titleView != null) {
				// With a custom title view, the bar's own title is blanked so that only the custom
				// view shows text.
				SupportActionBar!.Title = string.Empty;
				titleView.SetText (titleResId);
			} else
				SupportActionBar!.Title = GetString (titleResId); // So action bar doesn't have default app name title.
		}

		/// <summary>
		/// Casts this activity to T and throws InvalidCastException if it is not a T.
		/// </summary>
		protected void WaitForResumedState<T> (Action<T> uiAction) where T: CaltaviaAppActivity<TApp>
		{
			T? act = this as T;
			if (act is null)
				throw new InvalidCastException ();
			WaitForResumedState (act, uiAction);
		}

		/// <summary>
		/// Loops because the event can be set by OnDestroy, or by a resume followed by a pause,
		/// before the continuation runs. WaitOne runs on a pool thread so the UI thread is not
		/// blocked. Returns true once resumed, or false when the activity is destroyed or
		/// finishing.
		/// </summary>
		protected async Task<bool> WaitForResumedStateAsync ()
		{
			CheckUIThread ();
			while (!IsResumed) {
				if (IsDestroyed) {
					// If pre-start wait counter is 0 then this always means that there is no thread that may need this event anymore, so we can destroy it.
					if (waitForResumeCounter == 0)
						resumedEvent.Dispose ();
					return false;
				}
				if (IsFinishing)
					return false;
				waitForResumeCounter++;
				await Task.Factory.StartNew (() => resumedEvent.WaitOne ());
				waitForResumeCounter--;
			}
			return true;
		}

		/// <summary>
		/// Runs uiAction at once if the activity is resumed and drops it if the activity is
		/// destroyed or finishing. Otherwise a background thread waits for the event and posts back
		/// to the UI thread to check again, so the action runs only in the resumed state.
		/// </summary>
		protected internal static void WaitForResumedState<T>(T act, Action<T> uiAction) where T: CaltaviaAppActivity<TApp>
		{
			CheckUIThread ();
			if (act.IsResumed)
				uiAction (act);
			else if (act.IsDestroyed) {
				// If pre-start wait counter is 0 then this always means that there is no thread that may need this event anymore, so we can destroy it.
				if (act.waitForResumeCounter == 0)
					act.resumedEvent.Dispose ();
			}
			else if (!act.IsFinishing) {
				act.waitForResumeCounter++;
				var wAct = new WeakReference<T> (act);
				// A dedicated thread is used because WaitOne blocks until the next resume or
				// destroy.
				new Thread (new ThreadStart(() => {
					if (wAct.TryGetTarget (out T a)) {
						a.resumedEvent.WaitOne ();
						a.RunOnUiThread (() => {
							// Decrements on the UI thread before the recheck, so the destroyed
							// branch sees zero once the last waiter is done and disposes the
							// event.
							a.waitForResumeCounter--;
							WaitForResumedState (a, uiAction);
						});
					}
				})).Start ();
			}
		}

		protected void ShowHidePassword(ToggleButton? tg, EditText? pskEdit, int editTextStyleResId)
		{
            CheckUIThread ();
			if (tg != null) {
				// A checked toggle with an edit field shows the text without suggestions;
				// otherwise the field is masked through HidePassword.
				if (tg.Checked && pskEdit != null) {
					pskEdit!.InputType = InputTypes.ClassText | InputTypes.TextVariationVisiblePassword | InputTypes.TextFlagNoSuggestions;
					// Cursor goes to the begining for some reason unless the text length is passed.
					pskEdit.SetSelection (pskEdit.Length ());
					// Changing InputType can reset the text style, so the style is reapplied
					// afterwards.
					RestorePasswordEntryFieldStyle(pskEdit, editTextStyleResId);
				}
				else
					HidePassword(tg, pskEdit, editTextStyleResId);
			}
		}

		/// <summary>
		/// Unchecks the toggle and masks the field; either argument may be null and is then
		/// skipped.
		/// </summary>
		protected void HidePassword (ToggleButton? tg, EditText? pskEdit, int editTextStyleResId)
		{
            CheckUIThread ();
			if (tg != null)
				tg.Checked = false;
			if (pskEdit != null) {
				pskEdit!.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
				// Cursor goes to the begining for some reason unless the text length is passed.
				pskEdit.SetSelection (pskEdit.Length ());
				RestorePasswordEntryFieldStyle (pskEdit, editTextStyleResId);
			}
		}

		void RestorePasswordEntryFieldStyle(EditText pskEdit, int styleId) 
		{
            CheckUIThread ();
			// Android.OS.Build.VERSION_CODES.M is not available in MonoAndroid versions we use.
			if ((int)global::Android.OS.Build.VERSION.SdkInt >= 23) {
				pskEdit.SetTextAppearance (styleId);
			}
			else {
                pskEdit.SetTextAppearance (this, styleId);
			}
		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected internal static void CheckUIThread () => CaltaviaApp.CheckUIThread ();

		/// <summary>
		/// A null action leaves the intent's action empty, so BuildActivityIntent copies this
		/// activity's action into it.
		/// </summary>
		public void StartActivity(Type type, string action = null) => StartActivity (new Intent(this, type).SetAction (action));
		public void StartActivity<T>(string action = null) where T : CaltaviaAppActivity<TApp> => StartActivity (typeof(T), action);

		/// <summary>
		/// Internal navigation goes through BuildActivityIntent. The StartExternal* methods skip
		/// it, so intents for other apps do not carry this activity's extras.
		/// </summary>
		public virtual void StartActivity(Intent intent) => base.StartActivity (BuildActivityIntent (intent));
		public void StartActivity<T>(IActivityLauncher launcher, string action = null) where T : CaltaviaAppActivity<TApp> => StartActivity (launcher, typeof (T), action);
		public void StartActivity(IActivityLauncher launcher, Type type, string action = null) => StartActivity (launcher, new Intent(this, type).SetAction (action));
		public virtual void StartActivity(IActivityLauncher launcher, Intent intent) => launcher.StartActivity(BuildActivityIntent (intent));

		public virtual void StartActivityForResult(Intent intent, int requestCode) => base.StartActivityForResult (BuildActivityIntent (intent), requestCode);
		public void StartExternalActivityForResult(Intent intent, int requestCode) => base.StartActivityForResult (intent, requestCode);
		public void StartExternalActivity(Intent intent) => base.StartActivity(intent);
		public void StartExternalActivity(CaltaviaAppActivity<TApp>.IActivityLauncher launcher, Intent intent) => launcher.StartActivity(intent);
		public void StartActivityForResult<T>(int requestCode) where T : CaltaviaAppActivity<TApp> => StartActivityForResult(typeof(T), requestCode);
		public void StartActivityForResult<T>(string action, int requestCode) where T : CaltaviaAppActivity<TApp> => StartActivityForResult(new Intent(this, typeof(T)).SetAction(action), requestCode);
		public void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);

		/// <summary>
		/// Copies the intent. If this activity's intent has extras, the copy starts from them and
		/// then overlays the new extras, so new keys win. For example, current {a:1,b:2} and new
		/// {b:3} give {a:1,b:3}. An empty action inherits the current action.
		/// </summary>
		Intent BuildActivityIntent (Intent intent)
		{
			Intent buildIntent = new Intent (intent);
			if (Intent!.Extras != null) {
				buildIntent.ReplaceExtras (Intent.Extras);
				if (intent.Extras != null)
					buildIntent.PutExtras (intent.Extras);
			}
			if (string.IsNullOrEmpty (buildIntent.Action))
				buildIntent.SetAction (Intent.Action);
			return buildIntent;
		}
		protected void AddMockFrameIndicator()
		{
			var decorView = FindViewById<FrameLayout>(global::Android.Resource.Id.Content);
			// Full-screen view laid over the content layout; it starts invisible, and the
			// indicator animation is then started on it.
			var v = new View (this) { Id = 10019, Visibility = ViewStates.Invisible };
			v.SetBackgroundResource(Resource.Drawable.mock_frame_indicator);
			decorView.AddView(v, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			v.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.mock_frame_indicator));
		}

		/// <summary>
		/// Called through DialogCancelListener when a dialog is cancelled; subclasses override it
		/// to react.
		/// </summary>
		protected virtual void OnDialogCancelled (IDialogInterface? dialog) => CheckUIThread ();

		public global::Android.Graphics.Point GetWindowSize () {
			// API 29 and older read the default display's metrics; API 30 and newer use the
			// current window bounds. Both give sizes in pixels.
			if ((int)global::Android.OS.Build.VERSION.SdkInt <= 29) {
				global::Android.Util.DisplayMetrics displayMetrics = new ();
				var windowManager = WindowManager;
				windowManager!.DefaultDisplay.GetMetrics (displayMetrics);
				return new global::Android.Graphics.Point (displayMetrics.WidthPixels, displayMetrics.HeightPixels);
			}
			else {
				var metrics = WindowManager!.CurrentWindowMetrics; // Android API 30+.
				var sz = metrics.Bounds;
				return new global::Android.Graphics.Point (sz.Width (), sz.Height ());
			}
		}
	}
}
