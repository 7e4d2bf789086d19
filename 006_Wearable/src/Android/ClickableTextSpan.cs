/*
 * Provides a clickable text span that raises a Click event carrying the text currently selected in
 * the clicked TextView. When there is no usable selection, the event carries a shared empty-text
 * argument instead. Link text is drawn without an underline, using a resource color from a weakly
 * held application context.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;

namespace Wearable.Android
{
	public sealed class ClickableTextSpanClickEventArgs : EventArgs
	{
		public static ClickableTextSpanClickEventArgs Empty {get;} = new ClickableTextSpanClickEventArgs {Text = string.Empty};
		
		public string Text {get; init;}
	}
	
	public sealed class ClickableTextSpan : ClickableSpan
	{
		private readonly WeakReference<Context> wContext;
		
		public event EventHandler<ClickableTextSpanClickEventArgs>? Click;
		
		public ClickableTextSpan(Context ctx) => wContext = new WeakReference<Context>(ctx.ApplicationContext!);
		
		public override void OnClick(View v)
		{
			// A selection counts only if its start is non-negative and its end is not before its
			// start. For example, a start of 3 and an end of 7 yields the four characters from
			// index 3. Equal start and end yields an empty string.
			Click?.Invoke(this, v is TextView tv && tv.SelectionStart >= 0 && tv.SelectionEnd >= tv.SelectionStart ? new ClickableTextSpanClickEventArgs {Text = tv.Text!.Substring(tv.SelectionStart, tv.SelectionEnd - tv.SelectionStart)} : ClickableTextSpanClickEventArgs.Empty);
		}
		
		public override void UpdateDrawState(TextPaint ds)
		{
			base.UpdateDrawState(ds);
			ds.UnderlineText = false;
			// If the application context has been collected, only the base drawing and the removed
			// underline apply.
			if (wContext.TryGetTarget(out var ctx))
			{
				ds.LinkColor = ContextCompat.GetColor(ctx, Resource.Color.headerBackground);
				ds.BgColor = ContextCompat.GetColor(ctx, global::Android.Resource.Color.Transparent);
			}
		}
	}
}
