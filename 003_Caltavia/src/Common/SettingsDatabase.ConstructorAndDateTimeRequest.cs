using System;
using System.Collections.Generic;
using System.Globalization;
using SQLite3.Common;

namespace Caltavia.Common
{
    public partial class SettingsDatabase
    {
        public SettingsDatabase(string dbPath, INativeDatabaseConnectionImplFactory dbImplFactory)
            : base(new DatabaseInfo(dbPath, new List<Type> { typeof(Preference) }), dbImplFactory)
        {
        }

        /// <summary>
        /// Stores the time as UTC text without a zone mark, which GetDateTimeRequest parses back as
        /// UTC; a null time removes the setting.
        /// </summary>
        private sealed class SetDateTimeRequest : SetSettingRequest
        {
            public SetDateTimeRequest(string key, DateTime? value)
                : base(key, Preference.PreferenceType.DateTime,
                    value?.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture))
            {
            }
        }
    }
}
