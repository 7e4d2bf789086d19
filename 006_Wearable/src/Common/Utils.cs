/*
 * Static helpers for the wearable app. Most of them turn per-day motion and charge records into
 * fixed arrays indexed by day, over a four-week window that starts on a Monday and ends with the
 * current week. GetHistoryStartDate anchors that window, and the points, charge and weekly-split
 * methods all index from its result. The rest builds away-from-home change requests from a draft
 * plan and an edited plan, decrypts and encrypts per-language notifications, lists which
 * properties differ between two gateway configurations, parses API timestamps, checks credentials
 * with regexes, and makes the network calls for reminder pings and equipment type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Utils.Common;

namespace Wearable.Common
{
	public static class Utils
	{
		public const int HistoryWeeksCount = 4;
		/// <summary>
		/// WeekDaysCount is 7, the number of DayOfWeek names, so HistorySize is 28. Every four-week
		/// array below has index 0 on the Monday of the oldest week, and index 21 on the Monday of
		/// the current week.
		/// </summary>
		public static readonly int WeekDaysCount = Enum.GetNames(typeof(System.DayOfWeek)).Length;
		private static readonly int HistorySize = HistoryWeeksCount * WeekDaysCount;


		/// <summary>
		/// Groups records by their exact start and end pair, giving one read-only plan per distinct
		/// date range. Within a plan, members are ordered by the supplied comparer; the plans are
		/// ordered by start date, then end date. HistoryId and Version become nullable inside each
		/// member tuple. A null input returns null, not an empty list.
		/// </summary>
		public static List<ReadOnlyTravelPlan> ConvertTravelPlanList(IEnumerable<GetAwayFromHomeRecord> travelPlanList, IComparer<string> panelistIdComparer)
		{
			return travelPlanList
				?.GroupBy(p => new { start = p.ParsedStartDate, end = p.ParsedEndDate })
				.Select(afhOnetripRecords => new ReadOnlyTravelPlan(afhOnetripRecords.Key.start,
					afhOnetripRecords.Key.end,
					afhOnetripRecords
						.Select(tp => new { id = tp.PanelistId, hid = (long?) tp.HistoryId, ver = (int?) tp.Version })
						.OrderBy(m => m.id, panelistIdComparer)
						.Select(m => (m.id, m.hid, m.ver))))
				.OrderBy(tp => tp.StartDate)
				.ThenBy(tp => tp.EndDate)
				.ToList();
		}

		/// <summary>
		/// Key of a field's saved state, e.g. "WearableAppActivity.SignInTimeLeft".
		/// </summary>
		public static string ComposeClassFieldName(string className, string fieldName) => $"{className}.{fieldName}";

		/// <summary>
		/// Key of the saved state of a field of type T that belongs to no particular class.
		/// </summary>
		public static string ComposeClasslessFieldName<T>(string fieldName) => ComposeClassFieldName(typeof(T).FullName, fieldName);

		/// <summary>
		/// An unknown (null) age is treated like an adult. Ages 18 and over, or null, give 400;
		/// under 18 gives 300.
		/// </summary>
		public static int GetWeekBonusPoints(int? age)
		{
			return age is null or >= 18 ? 400 : 300;
		}

		/// <summary>
		/// Same age rule as the bonus points: 600 for null or 18 and over, 500 otherwise.
		/// </summary>
		public static int GetWeekSweepsPoints(int? age)
		{
			return age is null or >= 18 ? 600 : 500;
		}

		/// <summary>
		/// Gets the first day of the in-home watch history that contains 4 weeks.
		/// </summary>
		public static DateTime GetHistoryStartDate(TimeSpan householdUtcOffset)
		{
			var currentMediaDay = MediaDayExtensions.CurrentMediaDay(householdUtcOffset);
			// (DayOfWeek + 6) % 7 is the number of days since Monday, since Sunday is 0 and Monday
			// is 1. Unary minus binds before %, and C# keeps the sign of a negative dividend, so
			// the first AddDays steps back to this week's Monday. Adding 7 - 28 = -21 then moves
			// to the Monday three weeks earlier. Example: on a Wednesday, (3 + 6) % 7 = 2, so the
			// window starts 2 + 21 = 23 days back.
			return currentMediaDay
				.AddDays(-Convert.ToInt32((int) currentMediaDay.DayOfWeek + WeekDaysCount - 1) % WeekDaysCount)
				.AddDays(WeekDaysCount - HistorySize);
		}

		/// <summary>
		/// Builds a 28-slot array of daily motion totals for the window. Null means either no data
		/// yet before the first record, or a day after today. Zero means a day with no record that
		/// falls between the earliest record and today.
		/// </summary>
		public static int?[] GetPointsHistory(ReadOnlyCollection<ReadOnlyProfileMotionPoint> motionPoints, TimeSpan householdUtcOffset)
		{
			var pointsHistory = new int?[HistorySize];

			if (motionPoints != null)
			{
				var historyStartDate = GetHistoryStartDate(householdUtcOffset);
				var historyEndDate = MediaDayExtensions.CurrentMediaDay(householdUtcOffset);
				// Today's index in the window, from 21 to 27. It only moves down as records are
				// processed, so each slot is zero-filled at most once.
				var historyEndOffset = (int)historyEndDate.Subtract(historyStartDate).TotalDays;

				foreach (var point in motionPoints)
				{
					if (point.ParsedMediaDay >= historyStartDate && point.ParsedMediaDay <= historyEndDate)
					{
						var pointOffset = (int) point.ParsedMediaDay.Subtract(historyStartDate).TotalDays;
						// When two records share a media day, the later one in the collection
						// wins.
						pointsHistory[pointOffset] = point.MotionTotal;

						// Fills unset slots with 0 from the current end down to this record, and
						// leaves each filled value alone. Record order does not matter. Example:
						// today is index 16 and records fall at 14 and 10. Slots 10 to 16 end up
						// set, 15, 13 and 11 to 12 become 0, 0 to 9 stay null, and 17 to 27 stay
						// null.
						while (historyEndOffset >= pointOffset)
						{
							if (!pointsHistory[historyEndOffset].HasValue)
								pointsHistory[historyEndOffset] = 0;
							historyEndOffset--;
						}
					}
				}
			}

			return pointsHistory;
		}

		/// <summary>
		/// Same zero-fill idea as GetPointsHistory, limited to the seven days from this week's
		/// Monday. Records from earlier weeks also take part.
		/// </summary>
		public static int?[] GetCurrentWeekPoints(this ReadOnlyCollection<ReadOnlyProfileMotionPoint> motionPoints, TimeSpan householdUtcOffset)
		{
			var pointsHistory = new int?[WeekDaysCount];

			if (motionPoints != null)
			{
				var historyEndDate = MediaDayExtensions.CurrentMediaDay(householdUtcOffset);
				var historyStartDate = historyEndDate
					.AddDays(-Convert.ToInt32((int) historyEndDate.DayOfWeek + WeekDaysCount - 1) % WeekDaysCount);
				var historyEndOffset = (int) historyEndDate.Subtract(historyStartDate).TotalDays;

				foreach (var point in motionPoints)
				{
					if (point.ParsedMediaDay <= historyEndDate)
					{
						// A record from before this Monday gives a negative offset. Its value is
						// not stored, but it still drives the zero-fill below.
						var pointOffset = (int)point.ParsedMediaDay.Subtract(historyStartDate).TotalDays;
						if (pointOffset >= 0)
						{
							pointsHistory[pointOffset] = point.MotionTotal;
						}

						// Since pointOffset can be negative, any older record zero-fills every day
						// from Monday to today. The check on historyEndOffset >= 0 stops the index
						// from going below 0. Example: today is Thursday (index 3) and there is
						// one record from last week. Slots 0 to 3 become 0, and 4 to 6 stay null.
						while (pointOffset <= historyEndOffset && historyEndOffset >= 0)
						{
							if (!pointsHistory[historyEndOffset].HasValue)
								pointsHistory[historyEndOffset] = 0;
							historyEndOffset--;
						}
					}
				}
			}

			return pointsHistory;
		}

		public static int GetPreviousWeekPointsSum(ReadOnlyCollection<ReadOnlyProfileMotionPoint> motionPoints, TimeSpan householdUtcOffset)
		{
			var currentMediaDay = MediaDayExtensions.CurrentMediaDay(householdUtcOffset);
			// lastWeekEnd is the Sunday before this week's Monday, and lastWeekBegin is 6 days
			// before that, so the range is the previous Monday to Sunday inclusive.
			var lastWeekEnd = currentMediaDay.AddDays(-Convert.ToInt32((int) currentMediaDay.DayOfWeek + WeekDaysCount - 1) % WeekDaysCount)
				.AddDays(-1);
			var lastWeekBegin = lastWeekEnd.AddDays(1 - WeekDaysCount);

			// A null collection gives 0, and so does a week with no records.
			return motionPoints?
				.Where(point => point.ParsedMediaDay >= lastWeekBegin && point.ParsedMediaDay <= lastWeekEnd)
				.Sum(point => point.MotionTotal) ?? default;
		}

		/// <summary>
		/// Returns one list per week, oldest first (four lists when there are members). Each list
		/// holds one (panelistId, usedName, seven daily values) entry per member, in hhMembers
		/// order. The per-day values follow the GetPointsHistory rules.
		/// </summary>
		public static List<List<(string panelistId, string usedName, int?[])>> GetWeeklySeparatedPointsNullable(
			ReadOnlyCollection<ReadOnlyHouseholdPanelistProfile> hhMembers, TimeSpan householdUtcOffset)
		{
			// One buffer is reused for every member. That works only because each week's slice is
			// copied out before the next member's turn.
			var weeklySeparatedUserPoints = new int?[HistorySize];
			var historyStartDate = GetHistoryStartDate(householdUtcOffset);
			var historyEndDate = MediaDayExtensions.CurrentMediaDay(householdUtcOffset);
			var historyEndOffset = (int) historyEndDate.Subtract(historyStartDate).TotalDays;

			var weeksPoints = hhMembers?.SelectMany(hhM =>
			{
				// Clearing resets every slot to null, so nothing from the previous member shows
				// through. A member with null MotionPoints therefore gets all-null weeks.
				Array.Clear(weeklySeparatedUserPoints, 0, HistorySize);
				if (hhM.MotionPoints != null)
				{
					historyEndOffset = (int)historyEndDate.Subtract(historyStartDate).TotalDays;
					foreach (var point in hhM.MotionPoints)
					{
						if (point.ParsedMediaDay >= historyStartDate && point.ParsedMediaDay <= historyEndDate)
						{
							var pointOffset = (int)point.ParsedMediaDay.Subtract(historyStartDate).TotalDays;
							weeklySeparatedUserPoints[pointOffset] = point.MotionTotal;

							while (historyEndOffset >= pointOffset)
							{
								if (!weeklySeparatedUserPoints[historyEndOffset].HasValue)
									weeklySeparatedUserPoints[historyEndOffset] = 0;
								historyEndOffset--;
							}
						}
					}
				}

				// Splits the 28 slots into four groups of seven; index / 7 gives the week number.
				// g.First().index is the week's first slot (0, 7, 14 or 21) and serves as the
				// grouping key later. SelectMany consumes these groups fully, and ToArray copies
				// the values, before the lambda runs for the next member and clears the buffer.
				return weeklySeparatedUserPoints
					.Select((point, index) => new {index, point})
					.GroupBy(pair => pair.index / WeekDaysCount)
					.Select(g => (hhM.PanelistId, hhM.UsedName, g.First().index, g.Select(pair => pair.point).ToArray()));
			}).GroupBy(item => item.Item3).OrderBy(item => item.First().Item3)
				.Select(g => g.Select(item => (item.Item1, item.Item2, item.Item4)).ToList()).ToList();

			// A null hhMembers gives an empty list, not null.
			return weeksPoints ?? new List<List<(string panelistId, string usedName, int?[])>>();
		}

		/// <summary>
		/// Maps each day of the same four-week window to a charge status. Days without a record
		/// stay NoData. Records outside the window are ignored. When two records share a day, the
		/// last one wins.
		/// </summary>
		public static ChargeStatus[] ParseChargeData(ReadOnlyProfileMeterChargeData meterChargeData, TimeSpan householdUtcOffset)
		{
			// 4 * 7 equals HistorySize. It is written out here, but the window it covers is the
			// same one.
			var historyLength = 4 * 7;
			var chargeData = Enumerable.Repeat(ChargeStatus.NoData, historyLength).ToArray();

			if (meterChargeData?.History != null)
			{
				var historyStartDate = GetHistoryStartDate(householdUtcOffset);
				// The window end is the Sunday of the current week, so future days this week can
				// also be filled if records exist for them.
				var historyEndDate = historyStartDate.AddDays(historyLength - 1);

				foreach (var chargePoint in meterChargeData.History)
				{
					if (chargePoint.ParsedMediaDay < historyStartDate || chargePoint.ParsedMediaDay > historyEndDate)
						continue;
					// The threshold is checked before zero, so 0 minutes with a threshold of 0
					// counts as Good. Days with no record stay NoData.
					var chargeValue = chargePoint.MinutesCharged >= chargePoint.Threshold ? ChargeStatus.Good :
						chargePoint.MinutesCharged == 0 ? ChargeStatus.Bad : ChargeStatus.Moderate;
					var offset = (int) chargePoint.ParsedMediaDay.Subtract(historyStartDate).TotalDays;

					chargeData[offset] = chargeValue;
				}
			}

			return chargeData;
		}

		/// <summary>
		/// Skipping 21 slots and taking 7 gives Monday to Sunday of the current week, with later
		/// days usually NoData.
		/// </summary>
		public static List<ChargeStatus> GetCurrentWeekChargeData(this ReadOnlyProfileMeterChargeData meterChargeData, TimeSpan householdUtcOffset)
		{
			return ParseChargeData(meterChargeData, householdUtcOffset).Skip(WeekDaysCount * 3).Take(WeekDaysCount)
				.ToList();
		}

		/// <summary>
		/// Tries every local and every UTC format. A failed attempt yields DateTime.MinValue, so
		/// the latest successful parse wins. Null, empty or unparseable input returns
		/// DateTime.MinValue.
		/// </summary>
		public static DateTime ParseApiDateTime(string s)
		{
			if (string.IsNullOrEmpty(s))
				return DateTime.MinValue;

			// AssumeLocal tags a string that has no offset as local time.
			var localDateTime = DateFormats.ApiValidLocalFormats
				.Select(fmt => DateTime.TryParseExact(s, fmt, CultureInfo.InvariantCulture,
					DateTimeStyles.AssumeLocal | DateTimeStyles.AllowWhiteSpaces, out var dt)
					? dt   // dt.Kind = Local
					: DateTime.MinValue)
				.Max();

			// AssumeUniversal with AdjustToUniversal reads a string without an offset as UTC and
			// converts any stated offset to UTC. SpecifyKind then marks the result as Utc.
			var utcDateTime = DateFormats.ApiValidUtcFormats
				.Select(fmt => DateTime.TryParseExact(s, fmt, CultureInfo.InvariantCulture,
					DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal,
					out var dt)
					? DateTime.SpecifyKind(dt, DateTimeKind.Utc)
					: DateTime.MinValue)
				.Max();

			// DateTime comparison looks only at ticks, not Kind. So when both kinds parse, the
			// larger clock value is returned, whichever kind it has.
			return localDateTime > utcDateTime ? localDateTime : utcDateTime;
		}

		/// <summary>
		/// Null or empty input returns false before the regex runs; the other validators below do
		/// the same.
		/// </summary>
		public static bool IsValidPhoneNumber(string phoneNumber)
		{
			return !string.IsNullOrEmpty(phoneNumber) && Auth.PhoneRegex.Match(phoneNumber).Success;
		}

		public static bool IsValidEmailAddress(string emailAddr)
		{
			return !string.IsNullOrEmpty(emailAddr) && Auth.EmailRegex.Match(emailAddr).Success;
		}

		/// <summary>
		/// Locked-account is checked before session-expired, so a message matching both reports the
		/// account as locked. Null, empty or unmatched messages give the default code.
		/// </summary>
		public static Auth.AuthErrorCode GetErrorCode(string error)
		{
			if (!string.IsNullOrEmpty(error))
			{
				if (Auth.AccountLockedRegex.Match(error).Success)
				{
					return Auth.AuthErrorCode.AuthAccountLockedError;
				}
				else if (Auth.SessionExpiredRegex.Match(error).Success)
				{
					return Auth.AuthErrorCode.AuthSessionExpiredError;
				}
			}

			return Auth.AuthErrorCode.AuthDefaultError;
		}

		public static bool IsValidUserName(string name)
		{
			return !string.IsNullOrEmpty(name) && Auth.ValidUserNameRegex.Match(name).Success;
		}

		/// <summary>
		/// Tries the requested language, then falls back to English. The loop runs at most twice.
		/// Results are cached on the notification under the language actually found, so a fallback
		/// is cached under English, and the requested language is looked up again on each call. If
		/// nothing is found it returns (null, null). A null message or title stays null; the title
		/// is what the message list shows as the sender.
		/// </summary>
		public static (string Text, string Sender) GetDecryptedLocalizedNotification(LocalizedNotification notification, Settings.Language language, byte[] secretKey)
		{
			(string, string) retValue;

			do
			{
				// The cache dictionary is created lazily on the notification object itself, so
				// later calls for the same notification reuse what was decrypted before.
				notification.DecryptedLocalizations ??= new Dictionary<Settings.Language, (string, string)>();

				if (notification.DecryptedLocalizations.TryGetValue(language, out retValue))
					break;

				// A language counts as present if it has an entry, even one whose message and
				// title are both null.
				if (notification.EncryptedLocalizations != null &&
				    notification.EncryptedLocalizations.TryGetValue(language, out var encryptedNotification))
				{
					var message = encryptedNotification.Item1 != null
						? Encoding.UTF8.GetString(SymmetricCrypto.DecryptWithRijndael(secretKey,
							encryptedNotification.Item1, 0, encryptedNotification.Item1.Length))
						: null;
					var title = encryptedNotification.Item2 != null
						? Encoding.UTF8.GetString(SymmetricCrypto.DecryptWithRijndael(secretKey,
							encryptedNotification.Item2, 0, encryptedNotification.Item2.Length))
						: null;

					retValue = (message, title);
					// Add cannot hit a duplicate key here, because TryGetValue just reported the
					// key as absent.
					notification.DecryptedLocalizations.Add(language, retValue);
					break;
				}

				// On a miss for English, whether it was requested or reached as the fallback, the
				// loop ends and the default tuple set by TryGetValue is returned.
				if (language == Settings.Language.English)
					break;

				language = Settings.Language.English;
			} while (true);

			return retValue;
		}

		/// <summary>
		/// Encrypts each language's (message, title) pair with the given key and stores them
		/// through the database. It returns the same per-language map of ciphertexts, keeping
		/// message as the first element and title as the second, as in the input.
		/// </summary>
		public static async Task<Dictionary<Settings.Language, (IEnumerable<byte> Message, IEnumerable<byte> Title)>> AddNewNotification(OfflineCacheDatabase db,
			long? notificationId,
			string recipientPanelistId,
			IDictionary<Settings.Language, (string, string)> localizations,
			byte[] encryptionKey,
			DateTime receivedAt,
			DateTime? readAt = null)
		{
			// All languages are encrypted concurrently. A null message or title is stored as null,
			// not encrypted.
			var encryptedLocalizations = (await Task.WhenAll(localizations.Select(async kvp =>
				{
					var encryptedTitle = kvp.Value.Item2 == null
						? null
						: await SymmetricCrypto.EncryptWithRijndaelAsync(encryptionKey,
							Encoding.UTF8.GetBytes(kvp.Value.Item2), 0, Encoding.UTF8.GetBytes(kvp.Value.Item2).Length)
							.ConfigureAwait(false);
					var encryptedMessage = kvp.Value.Item1 == null
						? null
						: await SymmetricCrypto.EncryptWithRijndaelAsync(encryptionKey,
							Encoding.UTF8.GetBytes(kvp.Value.Item1), 0, Encoding.UTF8.GetBytes(kvp.Value.Item1).Length)
							.ConfigureAwait(false);
					return new KeyValuePair<Settings.Language, (IEnumerable<byte>, IEnumerable<byte>)>(kvp.Key,
						(encryptedMessage?.AsEnumerable(), encryptedTitle?.AsEnumerable()));
				})))
				.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
			// The database write happens only after every language is encrypted. If any encryption
			// fails, Task.WhenAll throws and nothing is stored.
			await db.AddNewNotification(notificationId, recipientPanelistId, encryptedLocalizations,
				receivedAt, readAt);

			return encryptedLocalizations;
		}

		/// <summary>
		/// Produces "Month d1 - d2, endYear". A different end month inserts its name before d2. A
		/// different year adds ", startYear" after d1. Both month names are title-cased and days
		/// and years use invariant digits. Years are compared on their own, so a range with the
		/// same month number in different years shows only one month name.
		/// </summary>
		public static string FormatHistoryDatesRange(DateTime startDate, DateTime endDate)
		{
			// Month names and title casing follow the app-wide default thread culture, not the
			// calling thread's culture.
			var textInfo = CultureInfo.DefaultThreadCurrentCulture.TextInfo;
			return string.Format("{0} {1}{2} -{3} {4}, {5}",
				textInfo.ToTitleCase(startDate.ToString("MMMM", CultureInfo.DefaultThreadCurrentCulture)),
				startDate.Day.ToString(CultureInfo.InvariantCulture),
				startDate.Year == endDate.Year ? string.Empty : ", " + startDate.Year.ToString(CultureInfo.InvariantCulture),
				startDate.Month == endDate.Month ? string.Empty : " " + textInfo.ToTitleCase(endDate.ToString("MMMM", CultureInfo.DefaultThreadCurrentCulture)),
				endDate.Day.ToString(CultureInfo.InvariantCulture),
				endDate.Year.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Gets panelist user name for the display purposes based on the login
		/// (app owner) user name and panelist ID.
		/// </summary>
		/// <param name="panelistId">Panelist ID.</param>
		/// <param name="appOwnerPanelistId">App owner panelist ID.</param>
		/// <param name="token">ID token.</param>
		/// <returns>User name based on the logged in user name, app owner panelist
		/// ID and the provided <paramref name="panelistId"/>.</returns>
		public static async Task<string> GetPanelistIdUserName(string panelistId, string appOwnerPanelistId, string token)
		{
			var tokenInfo = string.IsNullOrEmpty(token)
				? null
				: await AuthUtils.DecodeTokenAsync(token);

			// Both IDs must be non-blank and the token's user name must contain the app owner ID.
			// In that case every occurrence of the owner ID in the user name is replaced with
			// panelistId. In every other case, including a missing or empty token, panelistId is
			// returned unchanged.
			return !string.IsNullOrWhiteSpace(panelistId) && !string.IsNullOrWhiteSpace(appOwnerPanelistId)
					&& tokenInfo?.UserName?.Contains(appOwnerPanelistId) == true
				? tokenInfo.UserName.Replace(appOwnerPanelistId, panelistId)
				: panelistId;
		}

		/// <summary>
		/// Compares the draft plan with the plan being edited, which is null for a new plan, and
		/// emits at most one New, one Update and one Remove request. New and Update appear in the
		/// order their first member is met, and Remove always comes last. An unchanged plan yields
		/// an empty ChangeRequests list.
		/// </summary>
		public static SendAwayFromHomeRequest CreateSendTravelPlanRequest(DraftTravelPlan draftTravelPlan,
			ReadOnlyTravelPlan editedTravelPlan)
		{
			var request = new SendAwayFromHomeRequest
			{
				ChangeRequests = new List<ChangeAwayFromHomeRequest>()
			};

			// Each request is created on first need and added to the list, so a kind of change
			// with no members produces no request.
			NewAwayFromHomeRequest addedPanelistsRequest = null;
			UpdateAwayFromHomeRequest editedPanelistsRequest = null;
			draftTravelPlan.Members.ForEach(panelistId =>
			{
				// Members are matched by ordinal panelist ID. A draft member absent from the
				// edited plan is new. A present member is updated only when the plan's dates
				// changed; otherwise it is skipped.
				var member = editedTravelPlan?.Members?.FirstOrDefault(m => string.Equals(m.PanelistId, panelistId));
				if (member == null)
				{
					if (addedPanelistsRequest == null)
					{
						addedPanelistsRequest = new NewAwayFromHomeRequest {ChangeInfo = new List<NewAwayFromHomeRequestData>()};
						request.ChangeRequests.Add(addedPanelistsRequest);
					}

					addedPanelistsRequest.ChangeInfo.Add(new NewAwayFromHomeRequestData
					{
						PanelistId = panelistId,
						StartDate = draftTravelPlan.StartDate,
						EndDate = draftTravelPlan.EndDate
					});
				}
				else if (draftTravelPlan.StartDate != editedTravelPlan.StartDate
						|| draftTravelPlan.EndDate != editedTravelPlan.EndDate)
				{
					if (editedPanelistsRequest == null)
					{
						editedPanelistsRequest = new UpdateAwayFromHomeRequest {ChangeInfo = new List<UpdateAwayFromHomeRequestData>()};
						request.ChangeRequests.Add(editedPanelistsRequest);
					}
					// The update names the record by its old start date plus HistoryId and
					// Version. A missing HistoryId or Version is sent as 0.
					editedPanelistsRequest.ChangeInfo.Add(new UpdateAwayFromHomeRequestData
					{
						PanelistId = panelistId,
						StartDate = editedTravelPlan.StartDate,
						HistoryId = member.HistoryId ?? default,
						Version = member.Version ?? default,
						NewStartDate = draftTravelPlan.StartDate,
						NewReturnDate = draftTravelPlan.EndDate
					});
				}
			});

			// Only edited members that have both a HistoryId and a Version can be removed. Members
			// lacking them are left out even when they were dropped from the draft.
			var removedPanelists = editedTravelPlan
				?.Members?.Where(m => m.HistoryId.HasValue && m.Version.HasValue &&
				                      !draftTravelPlan.Members.Any(pid => string.Equals(pid, m.PanelistId)))
				.Select(m => new RemoveAwayFromHomeRequestData
				{
					PanelistId = m.PanelistId,
					HistoryId = m.HistoryId.Value,
					Version = m.Version.Value,
					StartDate = editedTravelPlan.StartDate
				})
				.NullIfEmpty()
				?.ToList();
			// The chain yields null when the edited plan or its member list is null, and then no
			// Remove request is sent.
			if (removedPanelists != null)
			{
				request.ChangeRequests.Add(new RemoveAwayFromHomeRequest {ChangeInfo = removedPanelists});
			}

			return request;
		}

		/// <summary>
		/// Returns a comma-separated list of the property names that differ, or an empty string
		/// when none do. Nested differences appear as "Devices (...)", and Data differences are
		/// listed directly.
		/// </summary>
		public static string FindDiff(ReadOnlyGatewayConfiguration config1, ReadOnlyGatewayConfiguration config2)
		{
			// A different household returns only that one name, and none of the other fields are
			// compared.
			if (!string.Equals(config1.HouseholdId, config2.HouseholdId))
			{
				return Reflection.GetPropertyName<ReadOnlyGatewayConfiguration>(obj => obj.HouseholdId);
			}

			var result = new List<string>();

			if (!string.Equals(config1.PanelistId, config2.PanelistId))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyGatewayConfiguration>(obj => obj.PanelistId));
			}

			// XOR is true when exactly one side is null. That is reported as a difference in Data
			// itself; when both are non-null, the field-by-field diff runs.
			if (config1.Data == null ^ config2.Data == null)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyGatewayConfiguration>(obj => obj.Data));
			}
			else if (config1.Data != null)
			{
				var diffStr = FindDiff(config1.Data, config2.Data);
				if (!string.IsNullOrEmpty(diffStr)) result.Add(diffStr);
			}

			if (config1.Devices == null ^ config2.Devices == null)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyGatewayConfiguration>(obj => obj.Devices));
			}
			else if (config1.Devices != null)
			{
				// Devices are paired by Id. Each pair whose fields differ shows as "Id=<id>
				// (<fields>)". Duplicate Ids on either side would produce every pairing.
				var diffInChanged = (from dev1 in config1.Devices
						join dev2 in config2.Devices on dev1.Id equals dev2.Id
						select (dev1, dev2))
					.Select(d => (d.dev1.Id, diff: FindDiff(d.dev1, d.Item2))).Where(diff => !string.IsNullOrEmpty(diff.diff))
					.Select(diff => $"{Reflection.GetPropertyName<ReadOnlyGatewayDeviceConfig>(obj => obj.Id)}={diff.Item1} ({diff.diff})");
				// Devices whose Id appears on only one side show as "Id=<id>", with no indication
				// of which side it came from.
				var diffInAddRemove = config1.Devices.Where(dev1 => config2.Devices.All(dev2 => !string.Equals(dev1.Id, dev2.Id)))
					.Concat(config2.Devices.Where(dev2 => config1.Devices.All(dev1 => !string.Equals(dev1.Id, dev2.Id))))
					.Select(dev => $"{Reflection.GetPropertyName<ReadOnlyGatewayDeviceConfig>(obj => obj.Id)}={dev.Id}");
				var allDiffs = diffInChanged.Concat(diffInAddRemove).ToArray();
				if (allDiffs.Any())
				{
					result.Add($"{Reflection.GetPropertyName<ReadOnlyGatewayConfiguration>(obj => obj.Devices)} ({string.Join(", ", allDiffs)})");
				}
			}

			return string.Join(", ", result);
		}

		/// <summary>
		/// Lists the names of differing device fields. When called through the Id join above, the
		/// Id check never fires.
		/// </summary>
		private static string FindDiff(ReadOnlyGatewayDeviceConfig config1, ReadOnlyGatewayDeviceConfig config2)
		{
			var result = new List<string>();

			if (!string.Equals(config1.Id, config2.Id))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyGatewayDeviceConfig>(obj => obj.Id));
			}

			if (config1.Address != config2.Address)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyGatewayDeviceConfig>(obj => obj.Address));
			}

			if (!string.Equals(config1.Key, config2.Key))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyGatewayDeviceConfig>(obj => obj.Key));
			}

			if (config1.KeyTime != config2.KeyTime)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyGatewayDeviceConfig>(obj => obj.KeyTime));
			}

			return string.Join(", ", result);
		}

		/// <summary>
		/// Compares every install field by value and lists the names of those that differ, in
		/// declaration order.
		/// </summary>
		private static string FindDiff(ReadOnlyAppInstallInfoResponseData data1,
			ReadOnlyAppInstallInfoResponseData data2)
		{
			var result = new List<string>();

			if (!string.Equals(data1.Id, data2.Id))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.Id));
			}
			if (!string.Equals(data1.Name, data2.Name))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.Name));
			}
			if (!string.Equals(data1.RootCertificate, data2.RootCertificate))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.RootCertificate));
			}
			if (!string.Equals(data1.RootCertPath, data2.RootCertPath))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.RootCertPath));
			}
			if (!string.Equals(data1.CertificatesFile, data2.CertificatesFile))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.CertificatesFile));
			}
			if (!string.Equals(data1.PrivateKey, data2.PrivateKey))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.PrivateKey));
			}
			if (!string.Equals(data1.Login, data2.Login))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.Login));
			}
			if (!string.Equals(data1.Password, data2.Password))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.Password));
			}
			if (!string.Equals(data1.BrokerURL, data2.BrokerURL))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.BrokerURL));
			}
			if (data1.BrokerPort != data2.BrokerPort)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.BrokerPort));
			}
			if (data1.KeepAlive != data2.KeepAlive)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.KeepAlive));
			}
			if (!string.Equals(data1.GatewayId, data2.GatewayId))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.GatewayId));
			}
			if (data1.GatewayAddress != data2.GatewayAddress)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.GatewayAddress));
			}
			if (!string.Equals(data1.NetworkKey, data2.NetworkKey))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.NetworkKey));
			}
			// AppKeys is reported by name when exactly one side is null. When both exist, the keys
			// that differ are listed themselves, not only the property name.
			if (data1.AppKeys == null ^ data2.AppKeys == null)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.AppKeys));
			}
			else if (data1.AppKeys != null)
			{
				var allDiffs = new List<string>();
				// Except compares as sets in both directions, so order and duplicates are ignored.
				// Example: {a, b} against {b, c} lists a, then c.
				allDiffs.AddRange(data1.AppKeys.Except(data2.AppKeys));
				allDiffs.AddRange(data2.AppKeys.Except(data1.AppKeys));
				if (allDiffs.Any())
				{
					result.Add($"{Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.AppKeys)} ({string.Join(", ", allDiffs)})");
				}
			}
			if (!string.Equals(data1.OrganizationalUnitName, data2.OrganizationalUnitName))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.OrganizationalUnitName));
			}
			if (!string.Equals(data1.HTTPHost, data2.HTTPHost))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.HTTPHost));
			}
			if (data1.HTTPHostPort != data2.HTTPHostPort)
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.HTTPHostPort));
			}
			if (!string.Equals(data1.InstallAPIVersion, data2.InstallAPIVersion))
			{
				result.Add(Reflection.GetPropertyName<ReadOnlyAppInstallInfoResponseData>(obj => obj.InstallAPIVersion));
			}

			return string.Join(", ", result);
		}

		/// <summary>
		/// The caller supplies native memory holding a zero-terminated URL, and must release it
		/// through FreeDataCollectionUrl once it has been read.
		/// </summary>
		public interface IDcrObstructionHelper
		{
			void GetDataCollectionUrl(out IntPtr salt);

			void FreeDataCollectionUrl(IntPtr salt);
		}

		/// <summary>
		/// Reads the data collection URL from native memory, then posts a reminder ping. The ping
		/// carries the event ID, the ping data as Base64-encoded JSON, and the current ticks as
		/// Randomizer.
		/// </summary>
		public static async Task<NestingHttpResponse> SendDcrReminderPingRequest
			(HttpClient httpClient, IDcrObstructionHelper helper, string eventId, DcrReminderAbstractData pingData)
		{
			//url for data collection
			helper.GetDataCollectionUrl(out var urlNative);
			var urlByteCount = 0;
			// Counts bytes up to the first zero byte, which is the string terminator and is not
			// copied.
			while (System.Runtime.InteropServices.Marshal.ReadByte(urlNative, urlByteCount) != default(byte))
				urlByteCount++;
			var bytes = new byte[urlByteCount];
			// The bytes are copied into managed memory before the native buffer is freed, so the
			// pointer is never read after release.
			System.Runtime.InteropServices.Marshal.Copy(urlNative, bytes, 0, urlByteCount);
			helper.FreeDataCollectionUrl(urlNative);
			var url = Encoding.UTF8.GetString(bytes);

			// Null ping data becomes an empty payload, which Base64 encodes to an empty string.
			var eventPayload = pingData != null ? JsonConvert.SerializeObject(pingData) : string.Empty;
			var eventParam = Convert.ToBase64String(Encoding.UTF8.GetBytes(eventPayload));

			var request = new DcrReminderPingRequest
			{
				EventId = eventId,
				EventParam = eventParam,
				Randomizer = DateTimeProvider.Now.Ticks
			};

			return await httpClient.SendReminderPingRequest(url, request);
		}

		/// <summary>
		/// Login is allowed when nobody has signed in on this device before, or when the new user
		/// belongs to the same household as the last one.
		/// </summary>
		public static async Task<bool> IsPanelistAllowedToLogin(string panelistUserId, OfflineCacheDatabase cacheDb)
		{
			var lastUserId = await cacheDb.GetLastSignedInPanelistUserId().ConfigureAwait(false);
			return string.IsNullOrEmpty(lastUserId) || ArePanelistsFromSameHousehold(lastUserId, panelistUserId);
		}

		/// <summary>
		/// Both IDs must match the panelist ID format, and their "env" and "hhid" groups must be
		/// equal. An ID that does not match the format makes the result false.
		/// </summary>
		public static bool ArePanelistsFromSameHousehold(string panelistUserId1, string panelistUserId2)
		{
			var match1 = Miscellaneous.PanelistIdFormatRegex.Match(panelistUserId1);
			var match2 = Miscellaneous.PanelistIdFormatRegex.Match(panelistUserId2);

			return match1.Success && match2.Success
						&& string.Equals(match1.Groups["env"].Value, match2.Groups["env"].Value)
						&& string.Equals(match1.Groups["hhid"].Value, match2.Groups["hhid"].Value);
		}

		/// <summary>
		/// Resolves the equipment type from the ID token. No token, or an "Admin" group, gives
		/// None. A failed URL lookup gives Unidentified. Otherwise the type comes from the remote
		/// call.
		/// </summary>
		public static async Task<PanelistEquipmentType> GetPanelistEquipmentType(string idToken,
			Func<string, string, Func<string, string, Uri>, CancellationToken, Task<(EnvironmentLookupResponse, Uri)>> lookupFuncApiDelegate,
			HttpClient httpClient, CancellationToken ct = default)
		{
			var tokenInfo = string.IsNullOrEmpty(idToken) ? null : await AuthUtils.DecodeTokenAsync(idToken);

			// Cancellation is checked only after the token is decoded; the later calls get the
			// token passed in.
			ct.ThrowIfCancellationRequested();

			if (tokenInfo == null || tokenInfo.Groups?.Contains("Admin") == true)
			{
				return PanelistEquipmentType.None;
			}

			var eqTypeUrlTemplateResp =
				await lookupFuncApiDelegate(tokenInfo.UserName, tokenInfo.ApiHostName, AuthUtils.GetEquipmentTypeUrl, ct);
			var eqTypeUrlTemplate = eqTypeUrlTemplateResp.Item2?.ToString();
			if (string.IsNullOrEmpty(eqTypeUrlTemplate))
			{
				return PanelistEquipmentType.Unidentified;
			}

			var response = await httpClient.GetEquipmentType(eqTypeUrlTemplate, idToken, ct);
			// Any status other than OK, or a null response, leaves data null.
			var data = response?.StatusCode == HttpStatusCode.OK ? response.Body : null;

			// Missing data is cast from 0, so the result is the enum value whose number is 0.
			return (PanelistEquipmentType)(data?.EquipmentType ?? 0);
		}
	}
}
