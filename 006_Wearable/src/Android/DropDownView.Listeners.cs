using Android.Views;
using Android.Widget;

namespace Wearable.Android
{
    public partial class DropDownView
    {
        /// <summary>
        /// A tap on the view or on its edit text opens the list of options below it.
        /// </summary>
        void View.IOnClickListener.OnClick(View v)
        {
            if (Enabled)
                ShowOptionsPopup();
        }

        /// <summary>
        /// The popup is gone (an option was chosen, or a touch outside closed it), so it is
        /// forgotten; the next tap builds a new one.
        /// </summary>
        void PopupWindow.IOnDismissListener.OnDismiss()
        {
            optionsWindow = null;
        }
    }
}
