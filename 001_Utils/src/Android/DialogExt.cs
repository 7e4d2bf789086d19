/*
 * Makes an AlertDialog lay out its button bar vertically and right-aligned. If the dialog is
 * already showing, the change is applied at once. Otherwise it is applied from a ShowEvent handler
 * when the dialog appears.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Utils.Android
{
	public static class DialogExt
	{
		public static void SetStackedButtons(this AlertDialog alert)
		{
			Action<AlertDialog> setButtons = popup =>
			{
				try
				{
					var buttonOK = popup.GetButton((int) DialogButtonType.Positive);
					if (buttonOK != null)
					{
						var layout = buttonOK.Parent as LinearLayout;
						if (layout != null)
						{
							layout.Orientation = Orientation.Vertical;
							layout.SetGravity(GravityFlags.Right);
							layout.RequestLayout();
						}
					}
				}
				catch (Exception e)
				{
					Common.Log.Error("Cannot set stacked buttons: {0}", e.Message);
				}
			};

			if (alert.IsShowing)
			{
				setButtons(alert);
				return;
			}
			
			// The handler is declared before it is assigned so the lambda can unsubscribe itself,
			// which makes it run only on the first show.
			EventHandler onShow = null;
			onShow = (s, a) =>
			{
				var popup = s as AlertDialog;
				if (popup != null)
				{
					popup.ShowEvent -= onShow;
					setButtons(popup);
				}
			};

			alert.ShowEvent += onShow;
		}
	}
}
