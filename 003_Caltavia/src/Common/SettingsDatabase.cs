using SQLite3.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Caltavia.Common
{
    /// <summary>This class acts as a database for attributes and settings</summary>
    public partial class SettingsDatabase : AbstractDatabase<SettingsDBModel>
    {
        /// <summary>An array of keys for settings that exist</summary>
        public IReadOnlyCollection<string> Keys => ExecuteRequest<IReadOnlyCollection<string>>(new GetKeysRequest());

        /// <summary>Gets an array of all keys for settings that exist</summary>
        /// <returns>The key collection</returns>
        public async Task<IReadOnlyCollection<string>> GetKeysAsync()
        {
            return await ExecuteRequestAsync<IReadOnlyCollection<string>>(new GetKeysRequest());
        }

        /// <summary>Removes the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        public void Remove(string key)
        {
            ExecuteRequest<object>(new RemoveSettingRequest(key));
        }

        /// <summary>Removes the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        public async Task RemoveAsync(string key)
        {
            await ExecuteRequestAsync<object>(new RemoveSettingRequest(key));
        }

        /// <summary>Saves the given dateTime to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="dt">The dateTime will be saved to this setting</param>
        public void SetDateTime(string key, DateTime? dt)
        {
            ExecuteRequest<object>(new SetDateTimeRequest(key, dt));
        }

        /// <summary>Saves the given dateTime to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="dt">The dateTime will be saved to this setting</param>
        public async Task SetDateTimeAsync(string key, DateTime? dt)
        {
            await ExecuteRequestAsync<object>(new SetDateTimeRequest(key, dt));
        }

        /// <summary>Parses the setting with the given key as a DateTime</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns the DateTime of the given setting if it exists, else null.</returns>
        public DateTime? GetDateTime(string key)
        {
            return ExecuteRequest<DateTime?>(new GetDateTimeRequest(key));
        }

        /// <summary>Parses the setting with the given key as a DateTime</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns the DateTime of the given setting if it exists, else null.</returns>
        public async Task<DateTime?> GetDateTimeAsync(string key)
        {
            return await ExecuteRequestAsync<DateTime?>(new GetDateTimeRequest(key));
        }

        /// <summary>Saves the given string to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="str">The string that will be saved to the given setting</param>
        public void SetString(string key, string str)
        {
            ExecuteRequest<object>(new SetStringRequest(key, str));
        }

        /// <summary>Saves the given string to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="str">The string that will be saved to the given setting</param>
        public async Task SetStringAsync(string key, string str)
        {
            await ExecuteRequestAsync<object>(new SetStringRequest(key, str));
        }

        /// <summary>Parses the setting with the given key as a string</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns the value of the given setting if it exists, else null</returns>
        public string GetString(string key)
        {
            return ExecuteRequest<string>(new GetStringRequest(key));
        }

        /// <summary>Parses the setting with the given key as a string</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns the value of the given setting if it exists, else null</returns>
        public async Task<string> GetStringAsync(string key)
        {
            return await ExecuteRequestAsync<string>(new GetStringRequest(key));
        }

        /// <summary>Saves an integer into the setting. If the a preference already exists with the given
        /// key, but is not an integer preference, then it is overridden with an integer preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="intValue">The integer value</param>
        public void SetInt(string key, int intValue)
        {
            ExecuteRequest<object>(new SetIntRequest(key, intValue));
        }

        /// <summary>Saves an integer into the setting. If the a preference already exists with the given
        /// key, but is not an integer preference, then it is overridden with an integer preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="intValue">The integer value</param>
        public async Task SetIntAsync(string key, int intValue)
        {
            await ExecuteRequestAsync<object>(new SetIntRequest(key, intValue));
        }

        /// <summary>Tries to parse the setting associated with the given key as an integer.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of integer type,
        /// then the integer value is returned. Otherwise null.</returns>
        public int? GetInt(string key)
        {
            return ExecuteRequest<int?>(new GetIntRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as an integer.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of integer type,
        /// then the integer value is returned. Otherwise null.</returns>
        public async Task<int?> GetIntAsync(string key)
        {
            return await ExecuteRequestAsync<int?>(new GetIntRequest(key));
        }

        /// <summary>Saves an boolean into the setting. If the a preference already exists with the given
        /// key, but is not an boolean preference, then it is overridden with an boolean preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="boolValue">The boolean value</param>
        public void SetBool(string key, bool boolValue)
        {
            ExecuteRequest<object>(new SetBoolRequest(key, boolValue));
        }

        /// <summary>Saves an boolean into the setting. If the a preference already exists with the given
        /// key, but is not an boolean preference, then it is overridden with an boolean preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="boolValue">The boolean value</param>
        public async Task SetBoolAsync(string key, bool boolValue)
        {
            await ExecuteRequestAsync<object>(new SetBoolRequest(key, boolValue));
        }

        /// <summary>Tries to parse the setting associated with the given key as an boolean.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of boolean type,
        /// then the boolean value is returned. Otherwise null.</returns>
        public bool? GetBool(string key)
        {
            return ExecuteRequest<bool?>(new GetBoolRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as an boolean.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of boolean type,
        /// then the boolean value is returned. Otherwise null.</returns>
        public async Task<bool?> GetBoolAsync(string key)
        {
            return await ExecuteRequestAsync<bool?>(new GetBoolRequest(key));
        }

        /// <summary>Sets the value of the setting to the given boolValue and returns previous value</summary>
        /// <param name="key">A preference key of a setting with boolean type</param>
        /// <param name="boolValue">The boolean value to set</param>
        /// <returns>Returns the previous value of the given setting if it exists, else null.</returns>
        public bool? ExchangeBool(string key, bool boolValue)
        {
            return ExecuteRequest<bool?>(new ExchangeBoolRequest(key, boolValue));
        }

        /// <summary>Sets the value of the setting to the given boolValue and returns previous value</summary>
        /// <param name="key">A preference key of a setting with boolean type</param>
        /// <param name="boolValue">The boolean value to set</param>
        /// <returns>Returns the previous value of the given setting if it exists, else null.</returns>
        public async Task<bool?> ExchangeBoolAsync(string key, bool boolValue)
        {
            return await ExecuteRequestAsync<bool?>(new ExchangeBoolRequest(key, boolValue));
        }

        /// <summary>Saves a float into the setting. If the a preference already exists with the given
        /// key, but is not an float preference, then it is overridden with an float preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="floatValue">The float value</param>
        public void SetFloat(string key, float floatValue)
        {
            ExecuteRequest<object>(new SetFloatRequest(key, floatValue));
        }

        /// <summary>Saves a float into the setting. If the a preference already exists with the given
        /// key, but is not an float preference, then it is overridden with an float preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="floatValue">The float value</param>
        public async Task SetFloatAsync(string key, float floatValue)
        {
            await ExecuteRequestAsync<object>(new SetFloatRequest(key, floatValue));
        }

        /// <summary>Tries to parse the setting associated with the given key as an float.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of float type,
        /// then the float value is returned. Otherwise null.</returns>
        public float? GetFloat(string key)
        {
            return ExecuteRequest<float?>(new GetFloatRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as an float.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of float type,
        /// then the float value is returned. Otherwise null.</returns>
        public async Task<float?> GetFloatAsync(string key)
        {
            return await ExecuteRequestAsync<float?>(new GetFloatRequest(key));
        }

        /// <summary>Saves a long into the setting. If the a preference already exists with the given
        /// key, but is not an long preference, then it is overridden with an long preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="longValue">The long value</param>
        public void SetLong(string key, long longValue)
        {
            ExecuteRequest<object>(new SetLongRequest(key, longValue));
        }

        /// <summary>Saves a long into the setting. If the a preference already exists with the given
        /// key, but is not an long preference, then it is overridden with an long preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="longValue">The long value</param>
        public async Task SetLongAsync(string key, long longValue)
        {
            await ExecuteRequestAsync<object>(new SetLongRequest(key, longValue));
        }

        /// <summary>Tries to parse the setting associated with the given key as an long.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of long type,
        /// then the long value is returned. Otherwise null.</returns>
        public long? GetLong(string key)
        {
            return ExecuteRequest<long?>(new GetLongRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as an long.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of long type,
        /// then the long value is returned. Otherwise null.</returns>
        public async Task<long?> GetLongAsync(string key)
        {
            return await ExecuteRequestAsync<long?>(new GetLongRequest(key));
        }

        /// <summary>Saves a double into the setting. If the a preference already exists with the given
        /// key, but is not an double preference, then it is overridden with an double preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="doubleValue">The double value</param>
        public void SetDouble(string key, double doubleValue)
        {
            ExecuteRequest<object>(new SetDoubleRequest(key, doubleValue));
        }

        /// <summary>Saves a double into the setting. If the a preference already exists with the given
        /// key, but is not an double preference, then it is overridden with an double preference.</summary>
        /// <param name="key">A preference key</param>
        /// <param name="doubleValue">The double value</param>
        public async Task SetDoubleAsync(string key, double doubleValue)
        {
            await ExecuteRequestAsync<object>(new SetDoubleRequest(key, doubleValue));
        }

        /// <summary>Tries to parse the setting associated with the given key as an double.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of double type,
        /// then the double value is returned. Otherwise null.</returns>
        public double? GetDouble(string key)
        {
            return ExecuteRequest<double?>(new GetDoubleRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as an double.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>If the preference for the given key is present and of double type,
        /// then the double value is returned. Otherwise null.</returns>
        public async Task<double?> GetDoubleAsync(string key)
        {
            return await ExecuteRequestAsync<double?>(new GetDoubleRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as a string array</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns the string array of the given setting if it exists, else null.</returns>
        public string[] GetStringArray(string key)
        {
            return ExecuteRequest<string[]>(new GetStringArrayRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as a string array</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns the string array of the given setting if it exists, else null.</returns>
        public async Task<string[]> GetStringArrayAsync(string key)
        {
            return await ExecuteRequestAsync<string[]>(new GetStringArrayRequest(key));
        }

        /// <summary>Saves the given string array as a list of quoted strings to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="values">The string array that will be saved to the given setting</param>
        public void SetStringArray(string key, string[] values)
        {
            ExecuteRequest<object>(new SetStringArrayRequest(key, values));
        }

        /// <summary>Saves the given string array as a list of quoted strings to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="values">The string array that will be saved to the given setting</param>
        public async Task SetStringArrayAsync(string key, string[] values)
        {
            await ExecuteRequestAsync<object>(new SetStringArrayRequest(key, values));
        }

        /// <summary>Saves the given raw bytes to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="arr">The raw bytes that will be saved to the given setting</param>
        public void SetByteArray(string key, byte[] arr)
        {
            ExecuteRequest<object>(new SetByteArrayRequest(key, arr));
        }

        /// <summary>Saves the given raw bytes to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="arr">The raw bytes that will be saved to the given setting</param>
        public async Task SetByteArrayAsync(string key, byte[] arr)
        {
            await ExecuteRequestAsync<object>(new SetByteArrayRequest(key, arr));
        }

        /// <summary>Tries to parse the setting associated with the given key as raw bytes</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns raw bytes of the given setting if it exists, else null.</returns>
        public byte[] GetByteArray(string key)
        {
            return ExecuteRequest<byte[]>(new GetByteArrayRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as raw bytes</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns raw bytes of the given setting if it exists, else null.</returns>
        public async Task<byte[]> GetByteArrayAsync(string key)
        {
            return await ExecuteRequestAsync<byte[]>(new GetByteArrayRequest(key));
        }

        /// <summary>Saves the given int array as raw bytes to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="arr">The int array that will be saved to the given setting</param>
        public void SetIntArray(string key, int[] arr)
        {
            ExecuteRequest<object>(new SetIntArrayRequest(key, arr));
        }

        /// <summary>Saves the given int array as raw bytes to the setting with the given key</summary>
        /// <param name="key">The key of the setting</param>
        /// <param name="arr">The int array that will be saved to the given setting</param>
        public async Task SetIntArrayAsync(string key, int[] arr)
        {
            await ExecuteRequestAsync<object>(new SetIntArrayRequest(key, arr));
        }

        /// <summary>Tries to parse the setting associated with the given key as int array</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns int array of the given setting if it exists, else null.</returns>
        public int[] GetIntArray(string key)
        {
            return ExecuteRequest<int[]>(new GetIntArrayRequest(key));
        }

        /// <summary>Tries to parse the setting associated with the given key as int array</summary>
        /// <param name="key">The key of the desired setting</param>
        /// <returns>Returns int array of the given setting if it exists, else null.</returns>
        public async Task<int[]> GetIntArrayAsync(string key)
        {
            return await ExecuteRequestAsync<int[]>(new GetIntArrayRequest(key));
        }

        /// <summary>Saves a guid into the setting</summary>
        /// <param name="key">A preference key</param>
        /// <param name="guid">The guid value</param>
        public void SetGuid(string key, Guid guid)
        {
            SetString(key, guid.ToString());
        }

        /// <summary>Saves a guid into the setting</summary>
        /// <param name="key">A preference key</param>
        /// <param name="guid">The guid value</param>
        public async Task SetGuidAsync(string key, Guid guid)
        {
            await SetStringAsync(key, guid.ToString());
        }

        /// <summary>Parses the setting associated with the given key as a guid.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>Returns a guid if the given setting is present and can be parsed.
        /// Otherwise Guid.Empty if the setting is missing or cannot be parsed.</returns>
        public Guid GetGuid(string key)
        {
            // A missing setting gives null here. Parsing it then throws, and the catch below turns
            // that into Guid.Empty.
            string str = GetString(key);

            try
            {
                // The Guid is stored as a String setting, so GetString on the same key returns its
                // text form as well.
                return new Guid(str);
            }
            catch (Exception)
            {
                // Any parse failure, including a null or malformed string, gives Guid.Empty. A
                // stored Guid.Empty therefore cannot be told apart from a missing one.
                return Guid.Empty;
            }
        }

        /// <summary>Parses the setting associated with the given key as a guid.</summary>
        /// <param name="key">A preference key</param>
        /// <returns>Returns a guid if the given setting is present and can be parsed.
        /// Otherwise Guid.Empty if the setting is missing or cannot be parsed.</returns>
        public async Task<Guid> GetGuidAsync(string key)
        {
            // A missing setting gives null here, and it ends as Guid.Empty below.
            string str = await GetStringAsync(key);

            try
            {
                return new Guid(str);
            }
            catch (Exception)
            {
                return Guid.Empty;
            }
        }

        /// <inheritdoc />
        protected override void IncrementalUpgrade(DatabaseConnection dbConnection, SettingsDBModel toVersion)
        {
            // This database has no step-by-step schema upgrades, so any request for one fails.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lists every stored key whatever its type, so keys that the typed getters would read as
        /// null are included too.
        /// </summary>
        private sealed class GetKeysRequest : DatabaseRequest
        {
            public override object Execute(DatabaseConnection dbConnection)
            {
                // The result is materialized into a list so that the connection is not needed once
                // the request returns.
                return dbConnection.Select<KeyHolder>("SELECT Key FROM Preference;").Select(item => item.Key).ToList();
            }

            private class KeyHolder
            {
                public string Key { get; set; }
            }
        }

        private class RemoveSettingRequest : DatabaseRequest
        {
            protected string Key { get; }

            public RemoveSettingRequest(string key)
            {
                Key = key;
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                // Removing a key that does not exist changes nothing and raises no error.
                dbConnection.Execute("DELETE FROM Preference WHERE Key = ?;", Key);

                return null;
            }
        }

        /// <summary>
        /// Base of all typed reads. A setting is found only when both its key and its stored type
        /// match, so reading a key as a different type than it was written with gives null, not a
        /// converted value.
        /// </summary>
        private class GetSettingRequest : DatabaseRequest
        {
            protected string Key { get; }

            protected Preference.PreferenceType? Type { get; }

            public GetSettingRequest(string key, Preference.PreferenceType? type)
            {
                Key = key;
                Type = type;
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                // LIMIT 1 with FirstOrDefault makes a missing row come back as null rather than
                // throwing. Every typed getter relies on that null to mean "not set".
                Preference pref = dbConnection.Select<Preference>("SELECT * FROM Preference WHERE Key = ? AND Type = ? LIMIT 1;", Key, Type).FirstOrDefault();

                return pref?.Value;
            }
        }

        /// <summary>
        /// Base of all writes. It derives from the remove request so that a null payload or a
        /// missing type can fall back to its plain delete.
        /// </summary>
        private abstract class SetSettingRequest : RemoveSettingRequest
        {
            protected string Data { get; }

            protected Preference.PreferenceType? Type { get; }

            protected SetSettingRequest(string key, Preference.PreferenceType? type, string data)
                : base(key)
            {
                Data = data;
                Type = type;
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                // No data or type specified, this means that we want to remove the preference
                if (Data == null || !Type.HasValue)
                {
                    base.Execute(dbConnection);
                }
                // A full write of a new preference or update of an existing one
                else
                {
                    // INSERT OR REPLACE writes the new type along with the value, so rewriting a
                    // key under another type turns it into a setting of that type. The old typed
                    // getter then finds nothing.
                    dbConnection.Execute(@"INSERT OR REPLACE INTO Preference (Key, Type, Value)
                        VALUES (?, ?, ?);", Key, Type, Data);
                }

                return null;
            }
        }

        /// <summary>
        /// Reads the old value and writes the new one as a single step. It returns the previous raw
        /// stored string, and derived classes parse it.
        /// </summary>
        private abstract class ExchangeSettingRequest : SetSettingRequest
        {
            protected ExchangeSettingRequest(string key, Preference.PreferenceType? type, string data)
                : base(key, type, data)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                // The read and the write share one transaction so that no other write can fall
                // between them. The returned value is then exactly the one that was replaced.
                return DatabaseTransaction.BeginNew(
                    dbConnection,
                    () =>
                    {
                        // This uses the same key-and-type filter as a plain read. A previous value
                        // stored under another type comes back as null, but it is still
                        // overwritten by the write that follows.
                        object res = new GetSettingRequest(Key, Type).Execute(dbConnection);

                        base.Execute(dbConnection);

                        return res;
                    },
                    false);
            }
        }

        private sealed class GetDateTimeRequest : GetSettingRequest
        {
            public GetDateTimeRequest(string key)
                : base(key, Preference.PreferenceType.DateTime)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                // Anything that is not a readable date, or a missing row, gives null.
                string str = base.Execute(dbConnection) as string;

                if (str != null && DateTime.TryParse(str, out DateTime tme))
                {
                    // The stored text is taken as UTC whatever kind it parses to, then shown in
                    // local time. Local time falls back to UTC when no local zone is available.
                    // For example, a stored "2000-01-01 12:00" read at UTC+2 comes back as 14:00
                    // local.
                    return TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(tme, DateTimeKind.Utc), TimeZoneInfo.Local ?? TimeZoneInfo.Utc);
                }

                return null;
            }
        }

        private sealed class GetStringRequest : GetSettingRequest
        {
            public GetStringRequest(string key)
                : base(key, Preference.PreferenceType.String)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                return base.Execute(dbConnection) as string;
            }
        }

        private sealed class SetStringRequest : SetSettingRequest
        {
            public SetStringRequest(string key, string value)
                : base(key, Preference.PreferenceType.String, value)
            {
            }
        }

        private sealed class GetIntRequest : GetSettingRequest
        {
            public GetIntRequest(string key)
                : base(key, Preference.PreferenceType.Int)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                string str = base.Execute(dbConnection) as string;

                // Values written under the Int type that no longer parse, for example after being
                // written with another number format, read as null instead of throwing.
                if (str != null && int.TryParse(str, out int i))
                {
                    return i;
                }

                return null;
            }
        }

        private sealed class SetIntRequest : SetSettingRequest
        {
            /// <summary>
            /// Written with the current culture and read back with the current culture's TryParse.
            /// The same applies to the bool, long, float and double requests below.
            /// </summary>
            public SetIntRequest(string key, int value)
                : base(key, Preference.PreferenceType.Int, value.ToString())
            {
            }
        }

        private sealed class GetBoolRequest : GetSettingRequest
        {
            public GetBoolRequest(string key)
                : base(key, Preference.PreferenceType.Bool)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                string str = base.Execute(dbConnection) as string;

                if (str != null && bool.TryParse(str, out bool i))
                {
                    return i;
                }

                return null;
            }
        }

        private sealed class SetBoolRequest : SetSettingRequest
        {
            public SetBoolRequest(string key, bool value)
                : base(key, Preference.PreferenceType.Bool, value.ToString())
            {
            }
        }

        private sealed class ExchangeBoolRequest : ExchangeSettingRequest
        {
            public ExchangeBoolRequest(string key, bool value)
                : base(key, Preference.PreferenceType.Bool, value.ToString())
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                // The base transaction returns the previous raw string. Parsing it here means a
                // missing or unreadable old value reports null, while the new value is still
                // written.
                string str = base.Execute(dbConnection) as string;

                if (str != null && bool.TryParse(str, out bool i))
                {
                    return i;
                }

                return null;
            }
        }

        private sealed class GetLongRequest : GetSettingRequest
        {
            public GetLongRequest(string key)
                : base(key, Preference.PreferenceType.Long)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                string str = base.Execute(dbConnection) as string;

                if (str != null && long.TryParse(str, out long i))
                {
                    return i;
                }

                return null;
            }
        }

        private sealed class SetLongRequest : SetSettingRequest
        {
            public SetLongRequest(string key, long value)
                : base(key, Preference.PreferenceType.Long, value.ToString())
            {
            }
        }

        private sealed class GetFloatRequest : GetSettingRequest
        {
            public GetFloatRequest(string key)
                : base(key, Preference.PreferenceType.Float)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                string str = base.Execute(dbConnection) as string;

                if (str != null && float.TryParse(str, out float i))
                {
                    return i;
                }

                return null;
            }
        }

        private sealed class SetFloatRequest : SetSettingRequest
        {
            public SetFloatRequest(string key, float value)
                : base(key, Preference.PreferenceType.Float, value.ToString())
            {
            }
        }

        private sealed class GetDoubleRequest : GetSettingRequest
        {
            public GetDoubleRequest(string key)
                : base(key, Preference.PreferenceType.Double)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                string str = base.Execute(dbConnection) as string;

                if (str != null && double.TryParse(str, out double i))
                {
                    return i;
                }

                return null;
            }
        }

        private sealed class SetDoubleRequest : SetSettingRequest
        {
            public SetDoubleRequest(string key, double value)
                : base(key, Preference.PreferenceType.Double, value.ToString())
            {
            }
        }

        /// <summary>
        /// Byte arrays are stored as Base64 text under the ByteArray type. Int arrays reuse this
        /// same type and storage.
        /// </summary>
        private class GetByteArrayRequest : GetSettingRequest
        {
            public GetByteArrayRequest(string key)
                : base(key, Preference.PreferenceType.ByteArray)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                string str = base.Execute(dbConnection) as string;

                if (str != null)
                {
                    try
                    {
                        // Text that is not valid Base64 reads as null rather than throwing, just
                        // like a missing row.
                        return Convert.FromBase64String(str);
                    }
                    catch (FormatException)
                    {
                        return null;
                    }
                }

                return null;
            }
        }

        private class SetByteArrayRequest : SetSettingRequest
        {
            /// <summary>
            /// A null array is passed on as null data, which removes the setting instead of storing
            /// empty text. An empty array stores "" and reads back as an empty array.
            /// </summary>
            public SetByteArrayRequest(string key, byte[] value)
                : base(key, Preference.PreferenceType.ByteArray, value == null ? null : Convert.ToBase64String(value))
            {
            }
        }

        /// <summary>
        /// Int arrays are stored as ByteArray settings. The same key can therefore also be read
        /// with GetByteArray, and a byte array written there can be read here.
        /// </summary>
        private sealed class GetIntArrayRequest : GetByteArrayRequest
        {
            public GetIntArrayRequest(string key)
                : base(key)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                if (base.Execute(dbConnection) is byte[] bytes)
                {
                    List<int> lst = new List<int>();

                    // Each int takes 4 bytes. Trailing bytes that do not fill a whole int are
                    // dropped. For example, 10 stored bytes give 2 ints, and the last 2 bytes are
                    // ignored.
                    for (int i = 0; i + 4 <= bytes.Length; i += 4)
                    {
                        // BitConverter uses the machine's byte order, the same order used when the
                        // array was written.
                        lst.Add(BitConverter.ToInt32(bytes, i));
                    }

                    return lst.ToArray();
                }

                return null;
            }
        }

        private sealed class SetIntArrayRequest : SetByteArrayRequest
        {
            /// <summary>
            /// Each int becomes 4 bytes in BitConverter order. For example, { 1, 2 } becomes 8
            /// bytes, which are then stored as Base64.
            /// </summary>
            public SetIntArrayRequest(string key, int[] value)
                : base(key, value == null ? null : value.SelectMany(num => BitConverter.GetBytes(num)).ToArray())
            {
            }
        }

        /// <summary>
        /// Reads the quoted, comma-separated form written by SetStringArrayRequest.
        /// </summary>
        private sealed class GetStringArrayRequest : GetSettingRequest
        {
            /// <summary>Quotation marks within a string are escaped by doubling them.
            /// For example: "Hello ""World""" --> where Hello ""World"" is the actual string.</summary>
            private const string ParseRegex = @"""(?<val>([^""]|"""")*)""";

            public GetStringArrayRequest(string key)
                : base(key, Preference.PreferenceType.StringArray)
            {
            }

            /// <inheritdoc />
            public override object Execute(DatabaseConnection dbConnection)
            {
                // Stays null only when the row is missing. Any stored text, even text with no
                // quoted items, gives an array.
                ICollection<string> lst = null;
                string str = base.Execute(dbConnection) as string;

                if (str != null)
                {
                    lst = new List<string>();

                    // Only the quoted items are picked up, so the separating commas and any text
                    // outside quotes are ignored. For example, "a","b""c" gives a and b"c.
                    MatchCollection res = Regex.Matches(str, ParseRegex, RegexOptions.Multiline);

                    foreach (Match m in res)
                    {
                        string val = m.Groups["val"].Value;
                        // Undoes the doubling of quotes done on write.
                        lst.Add(val.Replace(@"""""", @""""));
                    }
                }

                // Always returned array even when empty, null indicates a missing setting
                return lst?.ToArray();
            }
        }

        private sealed class SetStringArrayRequest : SetSettingRequest
        {
            /// <summary>
            /// Each value is wrapped in quotes with inner quotes doubled, then joined with commas.
            /// For example, { a, b"c } is stored as "a","b""c". A null array removes the setting,
            /// and an empty array stores "" and reads back as an empty array.
            /// </summary>
            public SetStringArrayRequest(string key, string[] values)
                : base(key, Preference.PreferenceType.StringArray, values == null ? null : String.Join(",", values.Select(s => @"""" + s.Replace(@"""", @"""""") + @"""")))
            {
            }
        }
    }
}
