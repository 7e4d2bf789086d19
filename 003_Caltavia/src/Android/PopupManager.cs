using System;
using System.Collections.Generic;
using Android.App;

namespace Caltavia.Android
{
	/// <summary>
	/// Shows a screen's dialogs one at a time: a dialog added while another is open waits, and the
	/// next one shown on dismissal is the waiting one of highest priority (first come among equals).
	/// </summary>
	public sealed class PopupManager<TApp> where TApp : CaltaviaApp
	{
		public enum Priority
		{
			Low,
			Normal,
			High,
		}

		readonly WeakReference<CaltaviaAppActivity<TApp>> wActivity;
		readonly List<(Dialog dialog, Priority priority)> waiting = new ();
		Dialog? current;

		public PopupManager (CaltaviaAppActivity<TApp> activity) => wActivity = new (activity);

		public void AddPopup (Dialog dialog, Priority priority)
		{
			CaltaviaApp.CheckUIThread ();
			int index = waiting.FindIndex (item => item.priority < priority);
			waiting.Insert (index < 0 ? waiting.Count : index, (dialog, priority));
			ShowNext ();
		}

		public void DismissAll ()
		{
			CaltaviaApp.CheckUIThread ();
			waiting.Clear ();
			var dialog = current;
			current = null;
			dialog?.Dismiss ();
		}

		void ShowNext ()
		{
			if (current != null || waiting.Count == 0)
				return;
			if (!wActivity.TryGetTarget (out var activity) || activity.IsFinishing || activity.IsDestroyed)
				return;
			current = waiting[0].dialog;
			waiting.RemoveAt (0);
			current.DismissEvent += OnDismissed;
			current.Show ();
		}

		void OnDismissed (object? sender, EventArgs args)
		{
			((Dialog)sender!).DismissEvent -= OnDismissed;
			if (sender == current) {
				current = null;
				ShowNext ();
			}
		}
	}
}
