using SQLite3.Common;
using static Wearable.Common.IDs;

namespace Wearable.Common
{
    /// <summary>
    ///     An avatar an app user chose on this device for a panelist
    /// </summary>
    public sealed class LocalAvatar
    {
        [PrimaryKey]
        [ForeignKey(typeof(AppUser), ForeignKey.ActionType.Cascade,
            ForeignKey.ActionType.Cascade, nameof(AppUser.PanelistId))]
        public string AppUserId { get; set; }

        [PrimaryKey]
        public string SubjectPanelistId { get; set; }

        public Avatar Avatar { get; set; }
    }
}
