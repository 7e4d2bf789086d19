/*
 * Keeps an offline cache in a local SQLite database: signed-in users, per-user panelist avatars,
 * encrypted localized notifications, find-meter results, wear reminders and their history, the
 * last connection attempt and away-from-home records. IncrementalUpgrade moves the schema forward
 * one OfflineCacheModel version per call, and FillOutDowngradeInfo writes DowngradeInfo's
 * statements into SQLite3_DowngradeInfo rows so each version can be stepped back. Every public
 * operation builds a private DatabaseRequest that captures its arguments and passes it to the base
 * class's ExecuteRequestAsync, which runs the request's Execute against a DatabaseConnection.
 * Notification IDs follow one rule: a caller-given ID is stored as is, and a locally made one is
 * negative, so several queries tell the two apart by sign.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using SQLite3.Common;

using static Wearable.Common.IDs;
using static Wearable.Common.Settings;
using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    /// Registers nine mapped record types through DatabaseInfo and supplies the upgrade and
    /// downgrade steps for OfflineCacheModel; each public operation's SQL runs only inside the
    /// Execute of its nested request class.
    /// </summary>
    public sealed class OfflineCacheDatabase : AbstractDatabase<OfflineCacheModel>
    {
        /// <summary>
        /// Opens nothing yet: the file is created or upgraded by Initialize and the connection is
        /// opened by the first request.
        /// </summary>
        public OfflineCacheDatabase(string dbPath, INativeDatabaseConnectionImplFactory dbImplFactory)
            : base(new DatabaseInfo(dbPath, new[]
            {
                typeof(AppUser), typeof(LocalAvatar), typeof(Notification), typeof(NotificationLocale),
                typeof(FindMeterResult), typeof(WearReminder), typeof(ReminderHistory),
                typeof(ConnectionAttempt), typeof(AwayFromHomeRecord)
            }), dbImplFactory)
        {
        }

        /// <summary>
        /// Applies the one step that brings the schema to toVersion, so each case assumes the
        /// database is exactly at the version before it. Later steps rely on earlier ones, for
        /// example NotificationsNoTitle updates NotificationLocale, which only
        /// IdentifiedNotifications creates, so steps must run in enum order. Table rebuilds rename
        /// the old table, create the new shape, copy rows and drop the old one, all inside one
        /// DatabaseTransaction.BeginNew call; single-statement steps run without one.
        /// </summary>
        protected override void IncrementalUpgrade(DatabaseConnection dbConnection, OfflineCacheModel toVersion)
        {
            switch (toVersion)
            {
            // Rebuilds Notification with English and Spanish columns: the old EncryptedMessage
            // becomes EncryptedMsgEn, titles and Spanish text start as NULL, and because Id is not
            // copied every row gets a fresh AUTOINCREMENT ID.
            case OfflineCacheModel.NotificationsSpanish:
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    // Renaming first keeps the old rows readable under Notification_baseline while
                    // the new table takes over the Notification name.
                    dbConnection.Execute("ALTER TABLE Notification RENAME TO Notification_baseline;");
                    dbConnection.Execute(@"CREATE TABLE Notification (
                                ""Id"" INTEGER PRIMARY KEY AUTOINCREMENT,
                                ""AppUserId"" TEXT NOT NULL,
                                ""EncryptedMsgEn"" BLOB NOT NULL,
                                ""EncryptedTitleEn"" BLOB,
                                ""EncryptedMsgEs"" BLOB,
                                ""EncryptedTitleEs"" BLOB,
                                ""IsRead"" BOOLEAN NOT NULL DEFAULT 0,
                                ""ReceivedAt"" DATETIME NOT NULL,
                                FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE
                            );");
                    dbConnection.Execute(@"INSERT INTO Notification (
                                AppUserId, EncryptedMsgEn, EncryptedTitleEn, EncryptedMsgEs, EncryptedTitleEs, IsRead, ReceivedAt
                            )
                            SELECT
                                AppUserId, EncryptedMessage, NULL, NULL, NULL, IsRead, ReceivedAt
                            FROM Notification_baseline;");
                    dbConnection.Execute("DROP TABLE Notification_baseline;");
                }, false);
                break;
            // Splits each notification into a Notification row without message columns and one
            // NotificationLocale row per language. Copied IDs are negated, so an old row 7 becomes
            // -7, which puts every migrated notification in the negative range that
            // AddNewNotification uses for locally made ones and that the Id < 0 filters pick out.
            case OfflineCacheModel.IdentifiedNotifications:
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    // The old rows stay under Notification_ntf_es until all three copies below
                    // have read from it.
                    dbConnection.Execute("ALTER TABLE Notification RENAME TO Notification_ntf_es;");
                    dbConnection.Execute(@"CREATE TABLE Notification (
                                ""Id"" BIGINT NOT NULL,
                                ""AppUserId"" TEXT NOT NULL,
                                ""ReceivedAt"" DATETIME NOT NULL,
                                ""ReadAt"" DATETIME,
                                PRIMARY KEY (""Id""),
                                FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE
                            );");
                    // Locale rows are keyed by notification and a two-letter locale compared
                    // case-insensitively through COLLATE NOCASE, and the foreign key declares
                    // cascading delete and update from Notification.
                    dbConnection.Execute(@"CREATE TABLE NotificationLocale (
                                ""NotificationId"" BIGINT NOT NULL,
                                ""Locale"" VARCHAR(2) NOT NULL COLLATE NOCASE,
                                ""EncryptedMsg"" BLOB,
                                ""EncryptedTitle"" BLOB,
                                PRIMARY KEY (""NotificationId"", ""Locale""),
                                FOREIGN KEY (""NotificationId"") REFERENCES ""Notification""(""Id"") ON DELETE CASCADE ON UPDATE CASCADE
                            );");
                    // IsRead turns into a timestamp: a read row gets the migration's own time from
                    // datetime('now'), which SQLite gives in UTC, and an unread row keeps ReadAt
                    // as NULL.
                    dbConnection.Execute(@"INSERT INTO Notification (
                                Id, AppUserId, ReceivedAt, ReadAt
                            )
                            SELECT
                                -Id,
                                AppUserId,
                                ReceivedAt,
                                CASE
                                    WHEN IsRead THEN datetime('now')
                                    ELSE NULL
                                END
                            FROM Notification_ntf_es;");
                    // Every migrated notification gets an en locale row, since EncryptedMsgEn was
                    // NOT NULL in the previous shape.
                    dbConnection.Execute(@"INSERT INTO NotificationLocale (
                                NotificationId, Locale, EncryptedMsg, EncryptedTitle
                            )
                            SELECT
                                -Id, ""en"", EncryptedMsgEn, EncryptedTitleEn
                            FROM Notification_ntf_es;");
                    // A Spanish row is written only when either Spanish column holds data, so a
                    // notification whose Spanish message and title are both NULL ends with no es
                    // row, and GetNotificationsPack then returns no Spanish entry for it.
                    dbConnection.Execute(@"INSERT INTO NotificationLocale (
                                NotificationId, Locale, EncryptedMsg, EncryptedTitle
                            )
                            SELECT
                                -Id, ""es"", EncryptedMsgEs, EncryptedTitleEs
                            FROM Notification_ntf_es
                            WHERE EncryptedMsgEs IS NOT NULL
                                OR EncryptedTitleEs IS NOT NULL;");
                    dbConnection.Execute("DROP TABLE Notification_ntf_es;");
                }, false);
                break;
            // Adds the soft-delete flag that MarkNotificationAsDeleted sets; existing rows take
            // the default 0, so none start out as deleted.
            case OfflineCacheModel.NotificationsMarkAsDelete:
                dbConnection.Execute("ALTER TABLE Notification ADD COLUMN IsDeleted BOOLEAN NOT NULL DEFAULT 0;");
                break;
            // Changes data only: titles are cleared for positive IDs, while the negative, locally
            // made notifications keep theirs. With no schema change, this step's downgrade entry
            // carries string.Empty as its statement.
            case OfflineCacheModel.NotificationsNoTitle:
                dbConnection.Execute(@"UPDATE NotificationLocale
                        SET EncryptedTitle = NULL
                        WHERE NotificationId > 0;");
                break;
            // Replaces AppUserId with a RecipientId column and declares no foreign key to AppUser,
            // so notifications no longer cascade from AppUser deletes or renames.
            case OfflineCacheModel.LinkedNotifications:
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    // add transient table to be populated with username matches
                    dbConnection.Execute(@"CREATE TABLE Notification_linked (
                                ""Id"" BIGINT NOT NULL,
                                ""RecipientId"" TEXT NOT NULL,
                                ""ReceivedAt"" DATETIME NOT NULL,
                                ""ReadAt"" DATETIME,
                                ""IsDeleted"" BOOLEAN NOT NULL DEFAULT 0,
                                PRIMARY KEY (""Id"")
                            );");

                    // RecipientId is AppUserId with a short prefix cut off: when the first dash is
                    // the 2nd, 3rd or 4th character, everything up to and including it is removed.
                    // For example ab-123 gives INSTR 3 and SUBSTR from position 4, so 123, while
                    // abcdef-9 has its dash at 7 and is kept whole. Rows whose AppUserId contains
                    // ADMIN in any letter case are not copied.
                    dbConnection.Execute(@"INSERT INTO Notification_linked (
                                Id, RecipientId, ReceivedAt, ReadAt, IsDeleted
                            )
                            SELECT
                                Id,
                                CASE
                                    WHEN INSTR(AppUserId, ""-"") IN (2, 3, 4) THEN SUBSTR(AppUserId, INSTR(AppUserId, ""-"") + 1)
                                    ELSE AppUserId
                                END,
                                ReceivedAt,
                                ReadAt,
                                IsDeleted
                            FROM Notification
                            WHERE INSTR(UPPER(AppUserId), ""ADMIN"") = 0;");

                    // The old table is emptied and dropped only after all kept rows are in
                    // Notification_linked, which then takes the Notification name.
                    dbConnection.Execute(@"DELETE FROM Notification;");

                    dbConnection.Execute(@"DROP TABLE Notification;");

                    dbConnection.Execute("ALTER TABLE Notification_linked RENAME TO Notification;");
                }, false);
                break;
            // StartTime alone is the primary key, so two results, even for different users, cannot
            // share a start time; PurgeFindMeterResult deletes by StartTime on that basis.
            case OfflineCacheModel.FindMeterResultCache:
                dbConnection.Execute(@"CREATE TABLE FindMeterResult (
                            ""StartTime"" DATETIME NOT NULL,
                            ""AppUserId"" TEXT NOT NULL,
                            ""SubjectPanelistId"" TEXT NOT NULL,
                            ""EndTime"" DATETIME NOT NULL,
                            ""Status"" VARCHAR(50) NOT NULL,
                            PRIMARY KEY (""StartTime""),
                            FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE
                        );");
                break;
            // DayOffsetMins holds a time of day as whole minutes, which UpdateWearReminder derives
            // from a TimeSpan, and Id grows with each insert through AUTOINCREMENT.
            case OfflineCacheModel.WearReminders:
                dbConnection.Execute(@"CREATE TABLE WearReminder (
                            ""Id"" INTEGER PRIMARY KEY AUTOINCREMENT,
                            ""AppUserId"" TEXT NOT NULL,
                            ""Name"" TEXT NOT NULL,
                            ""DayOffsetMins"" INTEGER NOT NULL,
                            ""DaysEnabledMask"" INTEGER NOT NULL,
                            FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE
                        );");
                break;
            // Timestamp is the primary key, so two history events at the same instant cannot both
            // be stored, and PurgeReminderHistory deletes by Timestamp alone.
            case OfflineCacheModel.RemindersHistory:
                dbConnection.Execute(@"CREATE TABLE ReminderHistory (
                            ""Timestamp"" DATETIME NOT NULL,
                            ""EventId"" VARCHAR(32) NOT NULL,
                            ""Data"" TEXT,
                            PRIMARY KEY (""Timestamp"")
                        );");
                break;
            // Rebuilds AppUser with the same PanelistId and LastSignedInAt columns plus IsAdmin,
            // set for existing users from whether PanelistId contains ADMIN in any letter case.
            // For example x-Admin1 upper-cased gives INSTR 3, which is not 0, so IsAdmin becomes
            // 1; a PanelistId without ADMIN gives 0.
            case OfflineCacheModel.AppUserIsAdmin:
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    dbConnection.Execute(@"CREATE TABLE AppUser_isAdmin (
                                ""PanelistId"" TEXT NOT NULL,
                                ""IsAdmin"" BOOLEAN NOT NULL DEFAULT 0,
                                ""LastSignedInAt"" DATETIME NOT NULL,
                                PRIMARY KEY (""PanelistId"")
                            );");

                    dbConnection.Execute(@"INSERT INTO AppUser_isAdmin (
                                PanelistId, IsAdmin, LastSignedInAt
                            )
                            SELECT
                                PanelistId,
                                INSTR(UPPER(PanelistId), ""ADMIN"") <> 0,
                                LastSignedInAt
                            FROM AppUser;");

                    dbConnection.Execute(@"DELETE FROM AppUser;");

                    dbConnection.Execute(@"DROP TABLE AppUser");

                    dbConnection.Execute("ALTER TABLE AppUser_isAdmin RENAME TO AppUser;");
                }, false);
                break;
            // SetLastConnectionAttemptTimeRequest, the only writer here, always uses Id 1, so the
            // table holds at most that one row.
            case OfflineCacheModel.ConnectionAttempt:
                dbConnection.Execute(@"CREATE TABLE ConnectionAttempt (
                            ""Id"" INTEGER NOT NULL,
                            ""AttemptedAt"" DATETIME NOT NULL,
                            PRIMARY KEY (""Id"")
                        );");
                break;
            // HistoryId is the key StoreAwayFromHomeRecords replaces on; OwnerPanelistId is the
            // panelist ID passed to that call, stored next to the record's own PanelistId.
            case OfflineCacheModel.AwayFromHomeCache:
                dbConnection.Execute(@"CREATE TABLE AwayFromHomeRecord (
                            ""HistoryId"" BIGINT NOT NULL,
                            ""OwnerPanelistId"" TEXT NOT NULL,
                            ""PanelistId"" TEXT NOT NULL,
                            ""Version"" INTEGER NOT NULL,
                            ""StartDate"" DATETIME NOT NULL,
                            ""EndDate"" DATETIME NOT NULL,
                            PRIMARY KEY (""HistoryId"")
                        );");
                break;
            // A version with no case here throws, so a new OfflineCacheModel value needs its step
            // added before a database can be upgraded to it.
            default:
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// One entry per upgrade step: dropFrom is the version the step created, resultUpTo the
        /// version its statement brings the schema back to, and statement the SQL that undoes it.
        /// Entries run in ascending version order, and each resultUpTo equals the previous entry's
        /// dropFrom, from NotificationsSpanish back to Baseline up to AwayFromHomeCache back to
        /// ConnectionAttempt. Multi-statement rebuilds are wrapped in a named SAVEPOINT and RELEASE
        /// so they form one unit; single DROP TABLE entries need no wrapper.
        /// </summary>
        private static readonly ReadOnlyCollection<(OfflineCacheModel dropFrom, OfflineCacheModel resultUpTo, string statement)> DowngradeInfo =
            Array.AsReadOnly(new[] {
                (OfflineCacheModel.NotificationsSpanish, OfflineCacheModel.Baseline, @"SAVEPOINT ""Downgrade_to_Baseline"";
                    ALTER TABLE Notification RENAME TO Notification_ntf_es;
                    CREATE TABLE Notification (
                        ""Id"" INTEGER PRIMARY KEY AUTOINCREMENT,
                        ""AppUserId"" TEXT NOT NULL,
                        ""EncryptedMessage"" BLOB NOT NULL,
                        ""IsRead"" BOOLEAN NOT NULL DEFAULT 0,
                        ""ReceivedAt"" DATETIME NOT NULL,
                        FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE
                    );
                    INSERT INTO Notification (
                        AppUserId, EncryptedMessage, IsRead, ReceivedAt
                    )
                    SELECT
                        AppUserId, EncryptedMsgEn, IsRead, ReceivedAt
                    FROM Notification_ntf_es;
                    DROP TABLE Notification_ntf_es;
                    RELEASE SAVEPOINT ""Downgrade_to_Baseline"";"),
                (OfflineCacheModel.IdentifiedNotifications, OfflineCacheModel.NotificationsSpanish, @"SAVEPOINT ""Downgrade_to_NotificationsSpanish"";
                    ALTER TABLE Notification RENAME TO Notification_id_ntf;
                    CREATE TABLE Notification (
                        ""Id"" INTEGER PRIMARY KEY AUTOINCREMENT,
                        ""AppUserId"" TEXT NOT NULL,
                        ""EncryptedMsgEn"" BLOB NOT NULL,
                        ""EncryptedTitleEn"" BLOB,
                        ""EncryptedMsgEs"" BLOB,
                        ""EncryptedTitleEs"" BLOB,
                        ""IsRead"" BOOLEAN NOT NULL DEFAULT 0,
                        ""ReceivedAt"" DATETIME NOT NULL,
                        FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE
                    );
                    INSERT INTO Notification (
                        AppUserId, EncryptedMsgEn, EncryptedTitleEn, EncryptedMsgEs, EncryptedTitleEs, IsRead, ReceivedAt
                    )
                    SELECT
                        n.AppUserId, nl_en.EncryptedMsg, nl_en.EncryptedTitle, nl_es.EncryptedMsg, nl_es.EncryptedTitle, n.ReadAt NOTNULL, n.ReceivedAt
                    FROM Notification_id_ntf n
                    INNER JOIN (
                        SELECT *
                        FROM NotificationLocale
                        WHERE Locale = ""en""
                    ) nl_en
                        ON n.Id = nl_en.NotificationId
                    LEFT OUTER JOIN (
                        SELECT *
                        FROM NotificationLocale
                        WHERE Locale = ""es""
                    ) nl_es
                        ON n.Id = nl_es.NotificationId;
                    DROP TABLE Notification_id_ntf;
                    DROP TABLE NotificationLocale;
                    RELEASE SAVEPOINT ""Downgrade_to_NotificationsSpanish"";"),
                (OfflineCacheModel.NotificationsMarkAsDelete, OfflineCacheModel.IdentifiedNotifications, @"SAVEPOINT ""Downgrade_to_IdentifiedNotifications"";
                    ALTER TABLE Notification RENAME TO Notification_del;
                    CREATE TABLE Notification (
                        ""Id"" BIGINT NOT NULL,
                        ""AppUserId"" TEXT NOT NULL,
                        ""ReceivedAt"" DATETIME NOT NULL,
                        ""ReadAt"" DATETIME,
                        PRIMARY KEY (""Id""),
                        FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE
                    );
                    INSERT INTO Notification (
                        Id, AppUserId, ReceivedAt, ReadAt
                    )
                    SELECT
                        Id, AppUserId, ReceivedAt, ReadAt
                    FROM Notification_del
                    WHERE IsDeleted = 0;
                    DROP TABLE Notification_del;
                    RELEASE SAVEPOINT ""Downgrade_to_IdentifiedNotifications"";"),
                (OfflineCacheModel.NotificationsNoTitle, OfflineCacheModel.NotificationsMarkAsDelete, string.Empty),
                (OfflineCacheModel.LinkedNotifications, OfflineCacheModel.NotificationsNoTitle, @"SAVEPOINT ""Downgrade_to_NotificationsNoTitle"";
                    ALTER TABLE Notification RENAME TO Notification_linked;
                    CREATE TABLE Notification (
                        ""Id"" BIGINT NOT NULL,
                        ""AppUserId"" TEXT NOT NULL,
                        ""ReceivedAt"" DATETIME NOT NULL,
                        ""ReadAt"" DATETIME,
                        ""IsDeleted"" BOOLEAN NOT NULL DEFAULT 0,
                        PRIMARY KEY (""Id""),
                        FOREIGN KEY (""AppUserId"") REFERENCES ""AppUser""(""PanelistId"") ON DELETE CASCADE ON UPDATE CASCADE
                    );
                    INSERT OR IGNORE INTO Notification (
                        Id, AppUserId, ReceivedAt, ReadAt, IsDeleted
                    )
                    SELECT
                        n.Id, u.PanelistId, n.ReceivedAt, n.ReadAt, n.IsDeleted
                    FROM Notification_linked n
                    INNER JOIN AppUser u
                        ON u.PanelistId LIKE ""%"" || n.RecipientId;
                    DROP TABLE Notification_linked;
                    RELEASE SAVEPOINT ""Downgrade_to_NotificationsNoTitle"";"),
                (OfflineCacheModel.FindMeterResultCache, OfflineCacheModel.LinkedNotifications, @"DROP TABLE FindMeterResult;"),
                (OfflineCacheModel.WearReminders, OfflineCacheModel.FindMeterResultCache, @"DROP TABLE WearReminder;"),
                (OfflineCacheModel.RemindersHistory, OfflineCacheModel.WearReminders, @"DROP TABLE ReminderHistory;"),
                (OfflineCacheModel.AppUserIsAdmin, OfflineCacheModel.RemindersHistory, @"SAVEPOINT ""Downgrade_to_RemindersHistory"";
                    CREATE TABLE AppUser_rmd_hist (
                        ""PanelistId"" TEXT NOT NULL,
                        ""LastSignedInAt"" DATETIME NOT NULL,
                        PRIMARY KEY (""PanelistId"")
                    );
                    INSERT INTO AppUser_rmd_hist (
                        PanelistId, LastSignedInAt
                    )
                    SELECT
                        PanelistId, LastSignedInAt
                    FROM AppUser;
                    DELETE FROM AppUser;
                    DROP TABLE AppUser;
                    ALTER TABLE AppUser_rmd_hist RENAME TO AppUser;
                    RELEASE SAVEPOINT ""Downgrade_to_RemindersHistory"";"),
                (OfflineCacheModel.ConnectionAttempt, OfflineCacheModel.AppUserIsAdmin, @"DROP TABLE ConnectionAttempt;"),
                (OfflineCacheModel.AwayFromHomeCache, OfflineCacheModel.ConnectionAttempt, @"DROP TABLE AwayFromHomeRecord;"),
            });

        /// <summary>
        /// Calls the base version first, then inserts one SQLite3_DowngradeInfo row per
        /// DowngradeInfo entry, with both versions stored as their int values. Going back loses
        /// data: below IdentifiedNotifications only notifications with an en locale row survive,
        /// and they get new IDs; below NotificationsMarkAsDelete rows flagged deleted are dropped;
        /// below LinkedNotifications each notification is reattached to one AppUser whose
        /// PanelistId ends with its RecipientId, INSERT OR IGNORE keeping a single row per Id and
        /// leaving out notifications without a match.
        /// </summary>
        protected override void FillOutDowngradeInfo(DatabaseConnection dbConnection)
        {
            base.FillOutDowngradeInfo(dbConnection);
            foreach (var (dropFrom, resultUpTo, statement) in DowngradeInfo)
            {
                dbConnection.Insert<SQLite3_DowngradeInfo>(new SQLite3_DowngradeInfo()
                {
                    FromVersion = (int)dropFrom,
                    ToVersion = (int)resultUpTo,
                    Statement = statement
                });
            }
        }


        /// <summary>
        /// Records a sign-in without returning anything; the request's null result is discarded.
        /// </summary>
        public async Task RecordAppUserSignedIn(string appUserId, bool isAdmin, DateTime when)
        {
            await ExecuteRequestAsync<object>(new RecordAppUserSignedInRequest(appUserId, isAdmin, when));
        }


        /// <summary>
        /// Stores a user's sign-in time and admin flag, keeping the row for the latest sign-in
        /// seen.
        /// </summary>
        private sealed class RecordAppUserSignedInRequest : DatabaseRequest
        {
            private string AppUserId
            {
                get;
            }
            private bool IsAdmin
            {
                get;
            }
            private DateTime When
            {
                get;
            }

            public RecordAppUserSignedInRequest(string appUserId, bool isAdmin, DateTime when)
            {
                var id = appUserId;
                var admin = isAdmin;
                var time = when;

                AppUserId = id;
                IsAdmin = admin;
                When = time;
            }

            public override object Execute(DatabaseConnection dbConnection)
            {
                // An Insert with no value is taken to mean the PanelistId row already exists, and
                // the UPDATE then applies only when the stored LastSignedInAt is older. For
                // example, with 10:00 stored, a sign-in at 09:00 leaves both the time and IsAdmin
                // as they were, while 11:00 replaces both.
                if (!dbConnection.Insert(new AppUser()
                {
                            PanelistId = AppUserId,
                            IsAdmin = IsAdmin,
                            LastSignedInAt = When,
                        }).HasValue)
                {
                        // Numbered parameters bind by position, ?1 to AppUserId, ?2 to When and ?3
                        // to IsAdmin, which lets ?2 be used twice.
                        dbConnection.Execute(@"UPDATE AppUser
                        SET
                            LastSignedInAt = ?2,
                            IsAdmin = ?3
                        WHERE PanelistId = ?1 AND LastSignedInAt < ?2;",
                            AppUserId, When, IsAdmin);
                }

                return null;
            }
        }


        public async Task<string> GetLastSignedInPanelistUserId()
        {
            return await ExecuteRequestAsync<string>(new GetLastSignedInPanelistUserIdRequest());
        }

        /// <summary>
        /// Picks the non-admin user with the latest LastSignedInAt; admin rows are never returned,
        /// and string.Empty rather than null comes back when no non-admin user is stored.
        /// </summary>
        private sealed class GetLastSignedInPanelistUserIdRequest : DatabaseRequest
        {
            public override object Execute(DatabaseConnection dbConnection)
            {
                return (
                    from user in dbConnection.Select<AppUser>(
                        @"SELECT * FROM AppUser
                    WHERE IsAdmin = 0
                    ORDER BY LastSignedInAt DESC
                    LIMIT 1;"
                    ) select user
                )
                .FirstOrDefault()?.PanelistId ?? string.Empty;
            }
        }


        /// <summary>
        /// A null avatar removes the stored choice rather than storing an empty one.
        /// </summary>
        public async Task SetPanelistLocalAvatar(string appUserId, string subjPanelistId, Avatar? avatar)
        {
            await ExecuteRequestAsync<object>(new SetPanelistLocalAvatarRequest(appUserId, subjPanelistId, avatar));
        }

        public async Task<Avatar?> GetPanelistLocalAvatar(string appUserId, string subjPanelistId)
        {
            return await ExecuteRequestAsync<Avatar?>(new GetPanelistLocalAvatarRequest(appUserId, subjPanelistId));
        }

        /// <summary>
        /// Works on the row for the AppUserId and SubjectPanelistId pair: a null Avatar deletes it,
        /// otherwise the avatar is inserted or, when Insert yields no value, written over the
        /// existing row with an UPDATE.
        /// </summary>
        private sealed class SetPanelistLocalAvatarRequest : DatabaseRequest
        {
            private string AppUserId
            {
                get;
            }

            private string SubjPanelistId
            {
                get;
            }

            private Avatar? Avatar
            {
                get;
            }

            public SetPanelistLocalAvatarRequest(string appUserId, string subjPanelistId, Avatar? avatar)
            {
                AppUserId = appUserId;
                SubjPanelistId = subjPanelistId;
                Avatar = avatar;
            }

            public override object Execute(DatabaseConnection dbConnection)
            {
                if (!Avatar.HasValue)
                {
                    dbConnection.Execute(
                        @"DELETE FROM LocalAvatar WHERE AppUserId = ?1 AND SubjectPanelistId = ?2;",
                        AppUserId, SubjPanelistId);
                }
                else if (!dbConnection.Insert(new LocalAvatar()
                {
                    AppUserId = AppUserId,
                    SubjectPanelistId = SubjPanelistId,
                    Avatar = Avatar.Value
                }).HasValue)
                {
                    dbConnection.Execute(@"UPDATE LocalAvatar
                        SET Avatar = ?3
                        WHERE AppUserId = ?1 AND SubjectPanelistId = ?2;",
                        AppUserId, SubjPanelistId, Avatar.Value);
                }

                return null;
            }
        }

        private sealed class GetPanelistLocalAvatarRequest : DatabaseRequest
        {
            private string AppUserId
            {
                get;
            }

            private string SubjPanelistId
            {
                get;
            }

            public GetPanelistLocalAvatarRequest(string appUserId, string subjPanelistId)
            {
                AppUserId = appUserId;
                SubjPanelistId = subjPanelistId;
            }

            /// <summary>
            /// Returns the stored avatar for the pair, or null when the pair has no row, which the
            /// caller receives as an Avatar? without a value.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection)
            {
                return (
                    from avv in dbConnection.Select<LocalAvatar>(
                        @"SELECT * FROM LocalAvatar WHERE AppUserId = ?1 AND SubjectPanelistId = ?2 LIMIT 1;",
                        AppUserId, SubjPanelistId
                    ) select avv
                ).FirstOrDefault()?.Avatar;
            }
        }


        /// <summary>
        /// A null notificationId asks for a new negative local ID; a given ID is stored unchanged.
        /// The localizations map each Language to its encrypted message and title bytes.
        /// </summary>
        public async Task AddNewNotification(long? notificationId, string recipientId,
                IDictionary<Language, (IEnumerable<byte> encryptedMessage, IEnumerable<byte> encryptedTitle)> localizations,
                DateTime receivedAt, DateTime? readAt)
        {
            await ExecuteRequestAsync<object>(new AddNewNotificationRequest(notificationId, recipientId,
                localizations, receivedAt, readAt));
        }

        /// <summary>
        /// Materializes the localizations into two dictionaries keyed by Language at construction,
        /// so the byte sequences are turned into arrays before the request runs.
        /// </summary>
        private sealed class AddNewNotificationRequest : DatabaseRequest
        {
            private long? NotificationId
            {
                get;
            }
            private string RecipientId
            {
                get;
            }
            private Dictionary<Language, byte[]> EncryptedLocalizedMessage
            {
                get;
            }
            private Dictionary<Language, byte[]> EncryptedLocalizedTitle
            {
                get;
            }
            private DateTime ReceivedAt
            {
                get;
            }
            private DateTime? ReadAt
            {
                get;
            }

            public AddNewNotificationRequest(
                    long? notificationId, string recipientId,
                    IDictionary<Language, (IEnumerable<byte> encryptedMessage, IEnumerable<byte> encryptedTitle)> localizations,
                    DateTime receivedAt, DateTime? readAt)
            {
                NotificationId = notificationId;
                RecipientId = recipientId;

                // Both dictionaries get an entry for every key even when a sequence is null,
                // because ?.ToArray() then stores a null array; so a localization without a title
                // still yields a locale row, with a NULL title.
                EncryptedLocalizedMessage = new Dictionary<Language, byte[]>();
                EncryptedLocalizedTitle = new Dictionary<Language, byte[]>();
                foreach (var localization in localizations)
                {
                    EncryptedLocalizedMessage.Add(localization.Key, localization.Value.encryptedMessage?.ToArray());
                    EncryptedLocalizedTitle.Add(localization.Key, localization.Value.encryptedTitle?.ToArray());
                }

                ReceivedAt = receivedAt;
                ReadAt = readAt;
            }

            public override object Execute(DatabaseConnection dbConnection) =>
                // avoid conflicts between bulk import and user import payloads
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    // Without a caller ID, the new ID is one below the smallest negative ID
                    // stored, or -1 when there is none: with -1 and -3 present, MIN gives -3 and
                    // the new ID is -4. Positive IDs never enter the MIN, and soft-deleted rows
                    // still count, so a deleted local ID is not handed out again.
                    var id = NotificationId ?? dbConnection.SelectScalar<long>(@"SELECT IFNULL(MIN(Id), 0) - 1
                            FROM Notification
                            WHERE Id < 0;"); // give all predefined messages negative Id's
                    var result = dbConnection.Insert(new Notification()
                            {
                                Id = id,
                                RecipientId = RecipientId,
                                ReceivedAt = ReceivedAt,
                                ReadAt = ReadAt,
                            });
                    // Locale rows are written only when the notification row was inserted; when
                    // Insert yields no value nothing else is added and that empty result is
                    // returned.
                    if (result.HasValue)
                    {
                        // Languages are walked in enum order, and each one present in the payload
                        // gets a NotificationLocale row whose Locale is the language's string
                        // attribute value; languages the payload lacks are skipped.
                        foreach (var language in Enum.GetValues(typeof(Language)).Cast<Language>())
                        {
                            if (EncryptedLocalizedMessage.TryGetValue(language, out var encryptedMessageBytes)
                                    && EncryptedLocalizedTitle.TryGetValue(language, out var encryptedTitleBytes))
                            {
                                dbConnection.Insert(new NotificationLocale()
                                {
                                    NotificationId = id,
                                    Locale = language.GetStringAttributeValue(),
                                    EncryptedMsg = encryptedMessageBytes,
                                    EncryptedTitle = encryptedTitleBytes
                                });
                            }
                        }
                    }
                    // The Insert result is what BeginNew and Execute return; the public method
                    // awaits it as object and discards it.
                    return result;
                }, true);
        }


        public async Task<bool> MarkNotificationAsRead(long notificationId, DateTime readAt)
        {
            return await ExecuteRequestAsync<bool>(new MarkNotificationAsReadRequest(notificationId, readAt));
        }

        private sealed class MarkNotificationAsReadRequest : DatabaseRequest
        {
            private long NotificationId
            {
                get;
            }
            private DateTime ReadAt
            {
                get;
            }

            public MarkNotificationAsReadRequest(long notificationId, DateTime readAt)
            {
                var id = notificationId;
                var dt = readAt;

                NotificationId = id;
                ReadAt = dt;
            }

            /// <summary>
            /// True only when a row changed: a notification that is already read, soft-deleted or
            /// absent updates nothing and gives false, so the first ReadAt is never overwritten.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (0 < dbConnection.Execute(
                    @"UPDATE Notification
                    SET ReadAt = ?2
                    WHERE Id = ?1 AND ReadAt IS NULL AND IsDeleted = 0;",
                    NotificationId, ReadAt));
        }


        /// <summary>
        /// With onlyPreloaded set, only locally made notifications, those with negative IDs, are
        /// counted.
        /// </summary>
        public async Task<int> GetUnreadNotificationsCount(string recipientId, bool onlyPreloaded = false,
                CancellationToken ct = default)
        {
            return await ExecuteRequestAsync<int>(new GetUnreadNotificationsCountRequest(recipientId, onlyPreloaded), ct);
        }

        private sealed class GetUnreadNotificationsCountRequest : DatabaseRequest
        {
            private string RecipientId
            {
                get;
            }
            private bool OnlyPreloaded
            {
                get;
            }

            public GetUnreadNotificationsCountRequest(string recipientId, bool onlyPreloaded)
            {
                var id = recipientId;
                var preloaded = onlyPreloaded;

                RecipientId = id;
                OnlyPreloaded = preloaded;
            }

            /// <summary>
            /// The filter is assembled by interpolation, and OnlyPreloaded adds AND Id &lt; 0 to
            /// it; RecipientId is the only bound value, so a single unnumbered ? is enough.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (dbConnection.SelectScalar<int>($@"SELECT COUNT(*)
                        FROM Notification
                        WHERE RecipientId = ?
                            AND ReadAt IS NULL
                            AND IsDeleted = 0{(OnlyPreloaded ? @"
                            AND Id < 0" : string.Empty)};",
                        RecipientId));
        }


        public async Task<bool> AreNotificationsPresent(string recipientId)
        {
            return await ExecuteRequestAsync<bool>(new AreNotificationsPresentRequest(recipientId));
        }

        private sealed class AreNotificationsPresentRequest : DatabaseRequest
        {
            private string RecipientId
            {
                get;
            }

            public AreNotificationsPresentRequest(string recipientId) => RecipientId = recipientId;

            /// <summary>
            /// EXISTS yields 1 or 0, read back as bool; read notifications count toward it,
            /// soft-deleted ones do not.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (dbConnection.SelectScalar<bool>(@"SELECT EXISTS (
                        SELECT 1
                        FROM Notification
                        WHERE RecipientId = ?
                            AND IsDeleted = 0
                        LIMIT 1
                    );",
                    RecipientId));
        }


        public async Task<bool> DeleteNotification(long notificationId)
        {
            return await ExecuteRequestAsync<bool>(new DeleteNotificationRequest(notificationId));
        }

        private sealed class DeleteNotificationRequest : DatabaseRequest
        {
            private long NotificationId
            {
                get;
            }

            public DeleteNotificationRequest(long notificationId) => NotificationId = notificationId;

            /// <summary>
            /// Removes the row itself, unlike MarkNotificationAsDeleted, which only sets IsDeleted;
            /// true when a row with that ID was deleted.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (0 < dbConnection.Execute(
                    @"DELETE FROM Notification WHERE Id = ?1;",
                    NotificationId));
        }


        public async Task<List<Notification>> GetPredefinedNotifications(string recipientId,
                CancellationToken ct = default)
        {
            return await ExecuteRequestAsync<List<Notification>>(new GetPredefinedNotificationsRequest(recipientId), ct);
        }

        private sealed class GetPredefinedNotificationsRequest : DatabaseRequest
        {
            private string RecipientId
            {
                get;
            }

            public GetPredefinedNotificationsRequest(string recipientId) => RecipientId = recipientId;

            /// <summary>
            /// Returns only negative, not soft-deleted notifications, newest ReceivedAt first;
            /// rowid DESC breaks ties, so of two received at the same instant the row with the
            /// higher rowid comes first.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (
                    from ntf in dbConnection.Select<Notification>(
                        @"SELECT *
                    FROM Notification
                    WHERE RecipientId = ?
                        AND Id < 0
                        AND IsDeleted = 0
                    ORDER BY ReceivedAt DESC, rowid DESC;",
                        RecipientId)
                    select ntf
                ).ToList();
        }


        public async Task<List<Notification>> GetAllNotifications(string recipientId, CancellationToken ct = default)
        {
            return await ExecuteRequestAsync<List<Notification>>(new GetAllNotificationsRequest(recipientId), ct);
        }

        private sealed class GetAllNotificationsRequest : DatabaseRequest
        {
            private string RecipientId
            {
                get;
            }

            public GetAllNotificationsRequest(string recipientId) => RecipientId = recipientId;

            /// <summary>
            /// Same order and soft-delete filter as the predefined list, but over both negative and
            /// positive IDs.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (
                    from ntf in dbConnection.Select<Notification>(
                        @"SELECT *
                    FROM Notification
                    WHERE RecipientId = ?
                        AND IsDeleted = 0
                    ORDER BY ReceivedAt DESC, rowid DESC;",
                        RecipientId)
                    select ntf
                ).ToList();
        }


        /// <summary>
        /// Loads the given notifications with all their localizations in one query; IDs that are
        /// not stored are simply absent from the list.
        /// </summary>
        public async Task<List<LocalizedNotification>> GetNotificationsPack(IEnumerable<long> msgIds, CancellationToken ct)
        {
            return await ExecuteRequestAsync<List<LocalizedNotification>>(new GetNotificationsPackRequest(msgIds), ct);
        }

        private sealed class GetNotificationsPackRequest : DatabaseRequest
        {
            private List<long> MessageIds
            {
                get;
            }

            /// <summary>
            /// The IDs are copied once so that the placeholder count and the bound arguments come
            /// from the same list.
            /// </summary>
            public GetNotificationsPackRequest(IEnumerable<long> msgIds) => MessageIds = msgIds.ToList();

            /// <summary>
            /// The IN list gets one ? per ID, so three IDs give IN (?, ?, ?), and the IDs are bound
            /// as objects in the same order. The left join returns one row per locale, or a single
            /// row with NULL locale columns when a notification has none. Rows are grouped by Id,
            /// and since the notification columns repeat across a group, they are read from its
            /// first row.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (
                    from g in dbConnection.Select<NotificationExt>(
                    @$"SELECT
                            n.Id AS Id,
                            n.RecipientId,
                            n.ReceivedAt,
                            n.ReadAt,
                            n.IsDeleted,
                            nl.Locale,
                            nl.EncryptedMsg,
                            nl.EncryptedTitle
                        FROM (
                            SELECT
                                ntf.*,
                                ntf.rowid AS RowId
                            FROM Notification ntf
                            WHERE Id IN ({string.Join(", ", Enumerable.Repeat("?", MessageIds.Count))})
                        ) n
                        LEFT OUTER JOIN NotificationLocale nl
                            ON n.Id = nl.NotificationId;",
                        MessageIds.ConvertAll(msgId => (object)msgId).ToArray()
                    ).GroupBy(
                        ntf => ntf.Id
                    ) select new LocalizedNotification()
                    {
                        // The list follows the order in which each Id first appears among the
                        // joined rows, not the order of msgIds; soft-deleted notifications are
                        // included, with IsDeleted carried over.
                        Notification = new Notification()
                        {
                            Id = g.Key,
                            RecipientId = g.First().RecipientId,
                            ReceivedAt = g.First().ReceivedAt,
                            ReadAt = g.First().ReadAt,
                            IsDeleted = g.First().IsDeleted
                        },
                        EncryptedLocalizations = g.SelectMany(ntf => {
                            // string.Equals compares ordinally and case-sensitively, so a Locale
                            // matching no Language's string attribute, including the NULL of a
                            // locale-less row, makes First throw InvalidOperationException; that
                            // row then adds nothing, and a notification can end with an empty
                            // dictionary.
                            try
                            {
                                return new[] { (
                                    Enum.GetValues(typeof(Language)).Cast<Language>().First(
                                        lang => string.Equals(lang.GetStringAttributeValue(), ntf.Locale)
                                    ),
                                    ntf.EncryptedMsg, ntf.EncryptedTitle
                                ) };
                            }
                            catch (InvalidOperationException)
                            {
                                return Array.Empty<(Language, byte[], byte[])>();
                            }
                        }).ToDictionary(obj => obj.Item1, obj => (obj.Item2, obj.Item3))
                    }
                ).ToList();

            /// <summary>
            /// Holds one joined row; its property names match the column names and aliases the
            /// query selects, and Locale, EncryptedMsg and EncryptedTitle are null for a
            /// notification without locale rows.
            /// </summary>
            private sealed class NotificationExt
            {
                public long Id
                {
                    get; set;
                }
                public string RecipientId
                {
                    get; set;
                }
                public DateTime ReceivedAt
                {
                    get; set;
                }
                public DateTime? ReadAt
                {
                    get; set;
                }
                public bool IsDeleted
                {
                    get; set;
                }
                public string Locale
                {
                    get; set;
                }
                public byte[] EncryptedMsg
                {
                    get; set;
                }
                public byte[] EncryptedTitle
                {
                    get; set;
                }
            }
        }


        /// <summary>
        /// Deletes the recipient's notifications with positive IDs that are not in exceptList; the
        /// request's count of deleted rows is discarded here.
        /// </summary>
        public async Task DeleteOtherServerNotifications(string recipientId, IEnumerable<long> exceptList)
        {
            await ExecuteRequestAsync<object>(new DeleteOtherServerNoticationsRequest(recipientId, exceptList));
        }

        private sealed class DeleteOtherServerNoticationsRequest : DatabaseRequest
        {
            private string RecipientId
            {
                get;
            }
            private List<long> ExceptList
            {
                get;
            }

            public DeleteOtherServerNoticationsRequest(string recipientId, IEnumerable<long> exceptList)
            {
                var id = recipientId;
                // The list is copied because Execute sorts it and adds the two boundary values in
                // place.
                var list = exceptList.ToList();

                RecipientId = id;
                ExceptList = list;
            }

            public override object Execute(DatabaseConnection dbConnection)
            {
                // Sorting and adding 0 and long.MaxValue turns the kept IDs into fence posts, so
                // every deletable ID lies strictly between two neighbours. For kept IDs 7 and 3
                // the list becomes 0, 3, 7, MaxValue, and one DELETE removes the recipient's IDs
                // between 0 and MaxValue other than those four.
                ExceptList.Sort();
                ExceptList.Insert(0, 0);
                ExceptList.Add(long.MaxValue);

                // do not exceed the limit for max host parameters
                IEnumerable<long> ids = ExceptList;

                return DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    int totalDeleted = 0;
                    while (ids.Any())
                    {
                        // Each pass takes up to 50 posts and deletes rows strictly between the
                        // first and last of them that are not among them, so a statement binds at
                        // most 53 parameters: RecipientId, two bounds and 50 IDs.
                        var subSetIds = ids.Take(50);

                        totalDeleted += dbConnection.Execute(
                            $@"DELETE FROM Notification
                                WHERE RecipientId = ?
                                    AND Id > ?
                                    AND Id < ?
                                    AND Id NOT IN ({string.Join(
                                        ", ", Enumerable.Repeat("?", subSetIds.Count())
                                    )});",
                            new List<object>() {
                                RecipientId,
                                subSetIds.First(),
                                subSetIds.Last()
                            }.Concat(subSetIds.Select(id => (object)id)).ToArray()
                        );

                        // Skipping 49 rather than 50 makes each window start at the previous
                        // window's last post, so no gap goes unchecked: 120 posts give windows 0
                        // to 49, 49 to 98 and 98 to 119. With exactly 50 posts the second window
                        // holds one post, whose equal bounds match no row.
                        ids = ids.Skip(49);
                    }
                    // The total comes from adding each DELETE's changed-row count.
                    return totalDeleted;
                }, false);
            }
        }


        public async Task<bool> MarkNotificationAsDeleted(long notificationId)
        {
            return await ExecuteRequestAsync<bool>(new MarkNotificationAsDeletedRequest(notificationId));
        }

        private sealed class MarkNotificationAsDeletedRequest : DatabaseRequest
        {
            private long NotificationId
            {
                get;
            }

            public MarkNotificationAsDeletedRequest(long notificationId) => NotificationId = notificationId;

            /// <summary>
            /// Sets only the flag, so the row and its ID stay stored; the listing, count and
            /// existence queries filter on IsDeleted = 0, while GetNotificationsPack returns the
            /// flag. True when a row with that ID exists.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (0 < dbConnection.Execute(
                    @"UPDATE Notification
                    SET IsDeleted = 1
                    WHERE Id = ?1;",
                    NotificationId));
        }


        public async Task<bool> AddFindMeterResult(string appUserId, string subjPanelistId, DateTime finderStartTime, DateTime finderEndTime, string status)
        {
            return await ExecuteRequestAsync<bool>(new AddFindMeterResultRequest(appUserId, subjPanelistId, finderStartTime,
                    finderEndTime, status));
        }

        /// <summary>
        /// Takes every field from an existing item and goes through the same request.
        /// </summary>
        public async Task<bool> AddFindMeterResult(FindMeterResult item)
        {
            return await AddFindMeterResult(item.AppUserId, item.SubjectPanelistId, item.StartTime, item.EndTime,
                    item.Status);
        }

        private sealed class AddFindMeterResultRequest : DatabaseRequest
        {
            private string AppUserId
            {
                get;
            }
            private string SubjPanelistId
            {
                get;
            }
            private DateTime StartTime
            {
                get;
            }
            private DateTime EndTime
            {
                get;
            }
            private string Status
            {
                get;
            }

            public AddFindMeterResultRequest(string appUserId, string subjPanelistId, DateTime finderStartTime, DateTime finderEndTime, string status)
            {
                var id = appUserId;
                var subjId = subjPanelistId;
                var start = finderStartTime;
                var end = finderEndTime;
                var sts = status;

                AppUserId = id;
                SubjPanelistId = subjId;
                StartTime = start;
                EndTime = end;
                Status = sts;
            }

            /// <summary>
            /// True when Insert yields a value; the StartTime primary key allows one stored result
            /// per start time.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (dbConnection.Insert(new FindMeterResult()
                {
                    AppUserId = AppUserId,
                    SubjectPanelistId = SubjPanelistId,
                    StartTime = StartTime,
                    EndTime = EndTime,
                    Status = Status
                }).HasValue);
        }


        public async Task<FindMeterResult> PurgeFindMeterResult(string appUserId, CancellationToken ct = default)
        {
            return await ExecuteRequestAsync<FindMeterResult>(new PurgeFindMeterResultRequest(appUserId), ct);
        }

        private sealed class PurgeFindMeterResultRequest : DatabaseRequest
        {
            private string AppUserId
            {
                get;
            }

            public PurgeFindMeterResultRequest(string appUserId) => AppUserId = appUserId;

            /// <summary>
            /// Hands back the user's oldest stored result and removes it, so repeated calls drain
            /// results in StartTime order; null when none remain. The read and the delete share one
            /// transaction, and the DELETE matches StartTime alone, the table's primary key.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    var result = dbConnection.Select<FindMeterResult>(@"SELECT *
                            FROM FindMeterResult
                            WHERE AppUserId = ?
                            ORDER BY StartTime ASC
                            LIMIT 1;", AppUserId).FirstOrDefault();
                    if (result != null)
                    {
                        dbConnection.Execute(@"DELETE FROM FindMeterResult
                                WHERE StartTime = ?;",
                                result.StartTime);
                    }
                    return result;
                }, false);
        }


        public async Task<List<WearReminder>> GetWearReminders(string appUserId)
        {
            return await ExecuteRequestAsync<List<WearReminder>>(new GetWearRemindersRequest(appUserId));
        }

        private sealed class GetWearRemindersRequest : DatabaseRequest
        {
            private string AppUserId
            {
                get;
            }

            public GetWearRemindersRequest(string appUserId) => AppUserId = appUserId;

            /// <summary>
            /// Sorting by the AUTOINCREMENT Id lists reminders in the order they were added.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                dbConnection.Select<WearReminder>(
                    @"SELECT *
                    FROM WearReminder
                    WHERE AppUserId = ?
                    ORDER BY Id ASC;",
                    AppUserId);
        }


        /// <summary>
        /// The nullable result of Insert is passed back unchanged.
        /// </summary>
        public async Task<int?> AddWearReminder(string appUserId, string reminderName, TimeSpan dayOffset,
                int daysEnabledMask)
        {
            return await ExecuteRequestAsync<int?>(new AddWearReminderRequest(appUserId, reminderName, dayOffset,
                    daysEnabledMask));
        }

        private sealed class AddWearReminderRequest : DatabaseRequest
        {
            private string AppUserId
            {
                get;
            }
            private string ReminderName
            {
                get;
            }
            private TimeSpan DayOffset
            {
                get;
            }
            private int DaysEnabledMask
            {
                get;
            }

            public AddWearReminderRequest(string appUserId, string reminderName, TimeSpan dayOffset, int daysEnabledMask)
            {
                var id = appUserId;
                var name = reminderName;
                var doffset = dayOffset;
                var mask = daysEnabledMask;

                AppUserId = id;
                ReminderName = name;
                DayOffset = doffset;
                DaysEnabledMask = mask;
            }

            /// <summary>
            /// The TimeSpan is handed to the WearReminder model as it is, with no range check here,
            /// unlike UpdateWearReminder.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                dbConnection.Insert(new WearReminder()
                {
                    AppUserId = AppUserId,
                    Name = ReminderName,
                    DayOffset = DayOffset,
                    DaysEnabledMask = DaysEnabledMask
                });
        }


        public async Task<bool> DeleteWearReminder(int reminderId)
        {
            return await ExecuteRequestAsync<bool>(new DeleteWearReminderRequest(reminderId));
        }

        private sealed class DeleteWearReminderRequest : DatabaseRequest
        {
            private int ReminderId
            {
                get;
            }

            public DeleteWearReminderRequest(int reminderId) => ReminderId = reminderId;

            /// <summary>
            /// True when a reminder with that ID was deleted.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (0 < dbConnection.Execute(
                    @"DELETE FROM WearReminder
                    WHERE Id = ?;",
                    ReminderId));
        }


        public async Task<bool> UpdateWearReminder(int reminderId, string reminderName, TimeSpan dayOffset,
                int daysEnabledMask)
        {
            return await ExecuteRequestAsync<bool>(new UpdateWearReminderRequest(reminderId, reminderName, dayOffset,
                    daysEnabledMask));
        }

        private sealed class UpdateWearReminderRequest : DatabaseRequest
        {
            private int ReminderId
            {
                get;
            }
            private string ReminderName
            {
                get;
            }
            private TimeSpan DayOffset
            {
                get;
            }
            private int DaysEnabledMask
            {
                get;
            }

            public UpdateWearReminderRequest(int reminderId, string reminderName, TimeSpan dayOffset, int daysEnabledMask)
            {
                var id = reminderId;
                var name = reminderName;
                var doffset = dayOffset;
                var mask = daysEnabledMask;

                ReminderId = id;
                ReminderName = name;
                DayOffset = doffset;
                DaysEnabledMask = mask;
            }

            /// <summary>
            /// Accepts a time of day from zero up to but not including 24 hours and stores it as
            /// minutes through Convert.ToInt32, which rounds to nearest with ties to even: 7 h 30
            /// min gives 450 and 90 seconds, 1.5 minutes, gives 2. Any other offset, such as -1
            /// minute or exactly one day, throws ArgumentOutOfRangeException before the database is
            /// touched. True when a reminder with that Id exists.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (DayOffset >= TimeSpan.Zero && DayOffset < TimeSpan.FromDays(1)) ?
                (0 < dbConnection.Execute(
                    @"UPDATE WearReminder
                        SET Name = ?2,
                            DayOffsetMins = ?3,
                            DaysEnabledMask = ?4
                        WHERE Id = ?1;",
                    ReminderId, ReminderName, Convert.ToInt32(DayOffset.TotalMinutes), DaysEnabledMask)) :
                throw new ArgumentOutOfRangeException();
        }


        public async Task<bool> AddReminderHistory(DateTime timestamp, string eventId, string data)
        {
            return await ExecuteRequestAsync<bool>(new AddReminderHistoryRequest(timestamp, eventId, data));
        }

        private sealed class AddReminderHistoryRequest : DatabaseRequest
        {
            private DateTime Timestamp
            {
                get;
            }
            private string EventId
            {
                get;
            }
            private string Data
            {
                get;
            }

            public AddReminderHistoryRequest(DateTime timestamp, string eventId, string data)
            {
                var dt = timestamp;
                var id = eventId;
                var payload = data;

                Timestamp = dt;
                EventId = id;
                Data = payload;
            }

            /// <summary>
            /// True when Insert yields a value; because Timestamp is the primary key, each event
            /// needs its own instant.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                (dbConnection.Insert(new ReminderHistory()
                {
                    Timestamp = Timestamp,
                    EventId = EventId,
                    Data = Data
                }).HasValue);
        }


        public async Task<ReminderHistory> PurgeReminderHistory(CancellationToken ct = default)
        {
            return await ExecuteRequestAsync<ReminderHistory>(new PurgeReminderHistoryRequest(), ct);
        }

        private sealed class PurgeReminderHistoryRequest : DatabaseRequest
        {
            /// <summary>
            /// Hands back the oldest history entry and removes it in one transaction, so repeated
            /// calls drain the table in Timestamp order; null once it is empty.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    var result = dbConnection.Select<ReminderHistory>(@"SELECT * FROM ReminderHistory
                            ORDER BY Timestamp ASC
                            LIMIT 1;").FirstOrDefault();
                    if (result != null)
                    {
                        dbConnection.Execute(@"DELETE FROM ReminderHistory
                                WHERE Timestamp = ?;",
                                result.Timestamp);
                    }
                    return result;
                }, false);
        }


        /// <summary>
        /// Reads the Id 1 row that SetLastConnectionAttemptTime maintains.
        /// </summary>
        public async Task<DateTime> GetLastConnectionAttemptTime()
        {
            return await ExecuteRequestAsync<DateTime>(new GetLastConnectionAttemptTimeRequest());
        }

        public async Task SetLastConnectionAttemptTime(DateTime when)
        {
            await ExecuteRequestAsync<object>(new SetLastConnectionAttemptTimeRequest(when));
        }

        private sealed class GetLastConnectionAttemptTimeRequest : DatabaseRequest
        {
            /// <summary>
            /// DateTime.MinValue when no attempt was recorded.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                dbConnection.Select<ConnectionAttempt>(
                    @"SELECT * FROM ConnectionAttempt WHERE Id = 1;"
                ).FirstOrDefault()?.AttemptedAt ?? DateTime.MinValue;
        }

        private sealed class SetLastConnectionAttemptTimeRequest : DatabaseRequest
        {
            private DateTime When
            {
                get;
            }

            public SetLastConnectionAttemptTimeRequest(DateTime when) => When = when;

            /// <summary>
            /// The table holds a single row, which each call replaces.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection)
            {
                // Any time is accepted, including one earlier than the stored one.
                dbConnection.Execute(@"INSERT OR REPLACE INTO ConnectionAttempt (Id, AttemptedAt) VALUES (1, ?1);", When);
                return null;
            }
        }


        /// <summary>
        /// The count of written records that the request returns is discarded here.
        /// </summary>
        public async Task StoreAwayFromHomeRecords(string panelistId, List<ReadOnlyAwayFromHomeRecord> records)
        {
            await ExecuteRequestAsync<object>(new StoreAwayFromHomeRecordsRequest(panelistId, records));
        }

        private sealed class StoreAwayFromHomeRecordsRequest : DatabaseRequest
        {
            private string OwnerPanelistId
            {
                get;
            }
            private List<ReadOnlyAwayFromHomeRecord> Records
            {
                get;
            }

            public StoreAwayFromHomeRecordsRequest(string ownerPanelistId, List<ReadOnlyAwayFromHomeRecord> records)
            {
                OwnerPanelistId = ownerPanelistId;
                // ToList copies the caller's list, so changes made to it after this call do not
                // alter what is written.
                Records = records.ToList();
            }

            /// <summary>
            /// Records arrive a page at a time, so each one is added or, when its ID is already
            /// kept, replaced; records of earlier pages stay.
            /// </summary>
            public override object Execute(DatabaseConnection dbConnection) =>
                DatabaseTransaction.BeginNew(dbConnection, () =>
                {
                    // Each record is written under the owner passed in, so a HistoryId stored for
                    // one owner is taken over by the next owner that sends it.
                    foreach (var record in Records)
                    {
                        dbConnection.Execute(@"INSERT OR REPLACE INTO AwayFromHomeRecord (
                                HistoryId, OwnerPanelistId, PanelistId, Version, StartDate, EndDate
                            ) VALUES (?1, ?2, ?3, ?4, ?5, ?6);",
                            record.HistoryId, OwnerPanelistId, record.PanelistId, record.Version,
                            record.StartDate, record.EndDate);
                    }
                    // Returns how many records were written, which is the length of the copied
                    // list.
                    return Records.Count;
                }, false);
        }
    }
}
