/*
 * Binds the Avatar enum to an Android adapter view. Each position maps to the enum value at that
 * index in declaration order. Each row inflates the avatar item layout and shows the image
 * resource that AvatarResId maps to that value.
 */
namespace Wearable.Android
{
    #region Using

    using System;
    using System.Linq;
    using global::Android.Content;
    using global::Android.Util;
    using global::Android.Views;
    using global::Android.Widget;
    using static Wearable.Common.IDs;

    using static ResourceMapping;

    #endregion

    public sealed class ChangeAvatarAdapter : BaseAdapter<Avatar>
    {
        #region Fields

        private readonly WearableAppActivity context;

        #endregion

        #region Properties

        /// <summary>
        /// Count comes from the AvatarResId map, while the indexer walks Enum.GetValues, so a
        /// position past the last enum value makes First throw.
        /// </summary>
        public override int Count => AvatarResId.Count;

        #endregion

        public ChangeAvatarAdapter(WearableAppActivity ctx) => this.context = ctx;

        #region Interface overriding

        /// <summary>
        /// The item id is the avatar's underlying enum value, not its position.
        /// </summary>
        public override long GetItemId(int position) => Convert.ToInt64(this[position]);

        public override Avatar this[int position] => Enum.GetValues(typeof(Avatar)).Cast<Avatar>().Skip(position).First();

        /// <summary>
        /// Follows List.IndexOf, so a value that is not among the defined enum values gives -1.
        /// </summary>
        public int GetPositionByValue(Avatar avatar) => Enum.GetValues(typeof(Avatar)).Cast<Avatar>().ToList().IndexOf(avatar);

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses a recycled row when one is given. Otherwise it inflates a new one with no
            // parent.
            var view = convertView ?? this.context.LayoutInflater.Inflate(Resource.Layout.item_change_avatar, null);

            var ivAvatar = view.FindViewById<ImageView>(Resource.Id.ivAvatar);
            ivAvatar.SetViewClipToOutline();
            ivAvatar.SetImageResource(AvatarResId[this[position]]);

            return view;
        }

        #endregion
    }
}
