/*
 * Provides a single-choice picker built on LinearLayout: a text field with a chevron, and a
 * PopupWindow listing options from a DropDownOptionsAdapter. The constructor inflates the layout,
 * registers the view as click listener on itself and the edit text, and reads hint, default text,
 * colours and a row cap from styled attributes. ShowOptionsPopup sizes a list to the option count,
 * the cap and the free space below the control, then shows it anchored under the control. Picking
 * a row dismisses the popup and sets SelectedItemPosition, which shows the option in the selected
 * colour and raises SelectedItemChanged. A null selection shows the default text in the hint
 * colour. SetItems replaces the options and resets the selection to null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Caltavia.Android;

namespace Wearable.Android
{
    public partial class DropDownView : LinearLayout, View.IOnClickListener, PopupWindow.IOnDismissListener, AdapterView.IOnItemClickListener
    {
        private readonly EditText entryEditText;

        private readonly ImageView chevron;

        private readonly View chevronContainer;

        private PopupWindow optionsWindow;

        /// <summary>
        /// Null means nothing is selected and the default text is shown.
        /// </summary>
        private int? selectedItemPosition;

        private readonly string defaultOption;

        private readonly ColorStateList defaultOptionColorSet;

        private readonly ColorStateList selectedOptionColorSet;

        /// <summary>
        /// Limits how many rows the popup list is sized for; int.MaxValue when not set.
        /// </summary>
        private readonly int maxVisibleOptions;

        private readonly DropDownOptionsAdapter optionsAdapter;

        public event System.EventHandler<int?> SelectedItemChanged;

        public DropDownView(Context context)
            : this(context, null)
        {
        }

        public DropDownView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public DropDownView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public DropDownView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            var inflater = context.GetSystemService("layout_inflater") as LayoutInflater;
            // With attachToRoot true, Inflate returns this view itself, so the listener and
            // lookups below apply to the whole control.
            var view = inflater.Inflate(Resource.Layout.DropDownViewLayout, this, true);
            view.SetOnClickListener(this);

            var entryTextInputLayout = view.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.drop_down_view_text_input_layout);
            entryEditText = view.FindViewById<EditText>(Resource.Id.drop_down_view_edit_text);
            entryEditText.SetOnClickListener(this);
            chevron = view.FindViewById<ImageView>(Resource.Id.drop_down_view_chevron);
            chevronContainer = view.FindViewById(Resource.Id.drop_down_view_chevron_container);

            // Lazy, so each fallback colour is built only when an attribute is missing or reading
            // fails. Each list has one empty state set, which gives the same colour in every
            // state.
            var dc = new System.Lazy<ColorStateList>(() => new ColorStateList(new int[][] { View.EmptyStateSet.ToArray() }, new int[] { AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.colorAccent) }));
            var sc = new System.Lazy<ColorStateList>(() => new ColorStateList(new int[][] { View.EmptyStateSet.ToArray() }, new int[] { AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.secondaryTextColor) }));

            // Without attrs, defaultOption stays null and the fallback colours and an unlimited
            // option cap are used.
            if (attrs != null) {
                TypedArray typedArray = null;

                try {
                    typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.DropDownView, defStyleAttr, defStyleRes);

                    string tmp;

                    // The hint attribute goes to both the TextInputLayout and the edit text.
                    entryTextInputLayout.Hint = tmp = entryEditText.Hint = typedArray.GetString(Resource.Styleable.DropDownView_android_hint);
                    // Without android:text the default option falls back to the hint. A hint of
                    // "Select" with no text makes "Select" the shown and restored default.
                    entryEditText.Text = tmp = defaultOption = typedArray.GetString(Resource.Styleable.DropDownView_android_text) ?? entryEditText.Hint;

                    defaultOptionColorSet = typedArray.GetColorStateList(Resource.Styleable.DropDownView_android_textColorHint) ?? dc.Value;
                    selectedOptionColorSet = typedArray.GetColorStateList(Resource.Styleable.DropDownView_android_textColor) ?? sc.Value;
                    maxVisibleOptions = typedArray.GetInteger(Resource.Styleable.DropDownView_maxVisibleOptions, int.MaxValue);
                    // A zero or negative cap throws into the catch below. That catch also empties
                    // the hint and default text, not just the cap.
                    if (maxVisibleOptions <= 0)
                        throw new System.IndexOutOfRangeException(nameof(maxVisibleOptions));
                } catch {
                    // Any failure while reading attributes resets hint and default text to empty
                    // and uses the fallback colours and an unlimited cap.
                    entryTextInputLayout.Hint = entryEditText.Hint = string.Empty;
                    entryEditText.Text = defaultOption = string.Empty;

                    defaultOptionColorSet = dc.Value;
                    selectedOptionColorSet = sc.Value;
                    maxVisibleOptions = int.MaxValue;
                } finally {
                    // Recycle runs on success and failure; typedArray is still null if
                    // ObtainStyledAttributes itself failed.
                    typedArray?.Recycle();
                }
            } else {
                defaultOptionColorSet = dc.Value;
                selectedOptionColorSet = sc.Value;
                maxVisibleOptions = int.MaxValue;
            }

            // The adapter starts empty, so the popup has no rows until SetItems is called.
            optionsAdapter = new DropDownOptionsAdapter(context);
        }

        public int? SelectedItemPosition
        {
            get
            {
                CaltaviaApp.CheckUIThread();

                return selectedItemPosition;
            }
            set
            {
                CaltaviaApp.CheckUIThread();

                // The new value is stored before it is examined, so the field changes in both
                // branches.
                if (!(selectedItemPosition = value).HasValue) {
                    entryEditText.Text = defaultOption;
                    entryEditText.SetTextColor(defaultOptionColorSet);

                    SelectedItemChanged?.Invoke(this, value);
                } else {
                    // Valid positions run from 0 to Count - 1 of the current options.
                    if (value.Value < 0 || value.Value >= optionsAdapter.Count)
                        throw new System.IndexOutOfRangeException(nameof(selectedItemPosition));

                    entryEditText.Text = optionsAdapter[value.Value];
                    entryEditText.SetTextColor(selectedOptionColorSet);

                    SelectedItemChanged?.Invoke(this, value);
                }
            }
        }

        public void SetItems(IEnumerable<string> items)
        {
            CaltaviaApp.CheckUIThread();

            // An open popup was sized for the old options, so it is closed and dropped before the
            // data changes.
            optionsWindow?.Dismiss();
            optionsWindow = null;

            optionsAdapter.UpdateData(items ?? System.Array.Empty<string>());
            // Every SetItems clears the selection, which also raises SelectedItemChanged with
            // null.
            SelectedItemPosition = null;
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Not awaited; the chevron is placed whenever both views have a height.
            _ = UpdateChevronPosition();
        }

        /// <summary>
        /// Retries by posting to the edit text's queue until both the edit text and the chevron
        /// have been laid out. The same completion source is passed through each retry, so the
        /// first caller's await ends when a later retry finishes. Example: edit text 56 px and
        /// chevron 24 px give a bottom padding of (56 - 24) &gt;&gt; 1 = 16.
        /// </summary>
        private async Task<bool> UpdateChevronPosition(TaskCompletionSource<bool> tcs = null)
        {
            CaltaviaApp.CheckUIThread();

            if (entryEditText.Height > 0 && chevron.Height > 0) {
                chevronContainer.SetPadding(chevronContainer.PaddingLeft, 0, chevronContainer.PaddingRight, (entryEditText.Height - chevron.Height) >> 1);
                tcs?.SetResult(true);

                return true;
            }

            // Stops retrying once the view is detached or Gone and resolves false, so the awaiting
            // task does not hang.
            if (IsAttachedToWindow && Visibility != ViewStates.Gone) {
                tcs ??= new TaskCompletionSource<bool>();
                // The posted call's own task is discarded; its outcome reaches the caller through
                // tcs.
                entryEditText.Post(() => UpdateChevronPosition(tcs));

                return await tcs.Task;
            } else {
                tcs?.SetResult(false);
                return false;
            }
        }

        private void ShowOptionsPopup()
        {
            CaltaviaApp.CheckUIThread();

            // A popup whose handle is zero loses its dismiss listener before Dismiss, so that
            // dismissal does not call back into this view.
            if (optionsWindow != null && optionsWindow.Handle == System.IntPtr.Zero) {
                optionsWindow.SetOnDismissListener(null);
                optionsWindow.Dismiss();
            }

            var inflater = LayoutInflater.From(Context);
            var optionsView = inflater.Inflate(Resource.Layout.DropDownViewOptionsWindow, null);
            var listView = optionsView.FindViewById<ListView>(Resource.Id.drop_down_view_options_list_view);

            var layoutParams = listView.LayoutParameters;
            if (layoutParams != null) {
                // A single row is measured at the field's width to get the row height. The list
                // height is that height times the smaller of option count and cap: a 48 px row, 10
                // options and a cap of 5 give 240 px.
                var itemView = inflater.Inflate(Resource.Layout.DropDownViewOptionsListItem, null);

                var wms = View.MeasureSpec.MakeMeasureSpec(entryEditText.Width, MeasureSpecMode.Exactly);
                var hms = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                itemView.Measure(wms, hms);

                layoutParams.Width = entryEditText.Width;
                layoutParams.Height = itemView.MeasuredHeight * System.Math.Min(optionsAdapter.Count, maxVisibleOptions);

                if (Context is WearableAppActivity activity) {
                    var yOffset = 0;
                    View activityView = this;

                    // Walks up the parents and adds each Top until it reaches the view whose
                    // parent is the decor view. This gives the control's vertical position within
                    // that top-level view.
                    while (activityView.Parent is View parentView && parentView != activity.Window.DecorView) {
                        yOffset += activityView.Top;
                        activityView = parentView;
                    }

                    // Free space below the control is the top-level height minus the offset, the
                    // control's height and the indent. Example: 1000 - 600 - 60 - 20 = 320, so a
                    // 480 px list is cut to 320 px.
                    var visibleSpaceHeight = activityView.Height - yOffset - Height - System.Convert.ToInt32(Context.Resources.GetDimension(Resource.Dimension.dropDownVerticalIndent));

                    if (layoutParams.Height > visibleSpaceHeight)
                        layoutParams.Height = visibleSpaceHeight;
                }
            }

            listView.Adapter = optionsAdapter;
            listView.OnItemClickListener = this;

            // OutsideTouchable with Focusable lets a touch outside dismiss the popup, and the
            // popup takes focus while open.
            optionsWindow = new PopupWindow(optionsView, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) {
                OutsideTouchable = true,
                Focusable = true,
                Elevation = Context.Resources.GetDimension(Resource.Dimension.dropDownListElevation)
            };

            optionsWindow.SetBackgroundDrawable(new ColorDrawable(new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.backgroundColor))));
            // The view listens for its own popup's dismissal.
            optionsWindow.SetOnDismissListener(this);
            optionsWindow.ShowAsDropDown(this);
        }

        void AdapterView.IOnItemClickListener.OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // The popup is closed before the selection is applied, so SelectedItemChanged handlers
            // run with no popup open.
            optionsWindow?.Dismiss();
            SelectedItemPosition = position;
        }
    }
}
