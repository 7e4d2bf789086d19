using System;
using System.Collections.Generic;
using Android.App;

namespace Caltavia.Android
{
	/// <summary>
	/// Shows a screen's dialogs by priority: a dialog of higher priority than the one on top opens
	/// over it at once; any other waits, and the next one shown is the waiting one of highest
	/// priority (first come among equals) once it outranks what is left open.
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
		readonly List<(Dialog dialog, Priority priority)> showing = new ();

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
			var open = showing.ToArray ();
			showing.Clear ();
			for (int i = open.Length - 1; i >= 0; i--)
				open[i].dialog.Dismiss ();
		}

		void ShowNext ()
		{
			while (waiting.Count > 0 && (showing.Count == 0 || waiting[0].priority > showing[showing.Count - 1].priority)) {
				if (!wActivity.TryGetTarget (out var activity) || activity.IsFinishing || activity.IsDestroyed)
					return;
				var next = waiting[0];
				waiting.RemoveAt (0);
				showing.Add (next);
				next.dialog.DismissEvent += OnDismissed;
				next.dialog.Show ();
			}
		}

		void OnDismissed (object? sender, EventArgs args)
		{
			((Dialog)sender!).DismissEvent -= OnDismissed;
			if (showing.RemoveAll (item => item.dialog == sender) > 0)
				ShowNext ();
		}
	}
}
