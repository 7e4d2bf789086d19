/*
 * Obtains a client certificate for a gateway and builds an extended configuration from it,
 * computes salted hashes and daily tokens from salts held in native memory, and orders panelist
 * ids. ExtendGatewayConfiguration fetches the authority certificates while it generates a key
 * pair, then SendCsrForGatewayConfiguration submits a signing request and
 * ValidateGatewayConfiguration checks the returned certificate before the configuration is
 * assembled. Each native getter hands back a pointer to zero-terminated bytes, which is scanned,
 * copied into managed memory and then passed back to its matching free method. The two comparers
 * sort the current panelist first, and LeaderboardComparer puts win counts ahead of that ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Utils.Common;
using Org.BouncyCastle.Crypto.Digests;
using System.Collections.ObjectModel;

namespace Wearable.Common
{
	public static class EncryptionUtils
	{
		/// <summary>
		/// Supplies a salt as a pointer to zero-terminated bytes; every pointer from GetSalt must
		/// be handed back to FreeSalt once its bytes are copied.
		/// </summary>
		public interface IUserNameIdSaltHelper
		{
			void GetSalt(out IntPtr salt);
			void FreeSalt(IntPtr salt);
		}

		/// <summary>
		/// Each getter is paired with its own free method, and the caller frees the pointer after
		/// copying it; by default SetDateTimeFromLookupResponse does nothing and returns false.
		/// </summary>
		public interface IEnvLookupApiHelper
		{
			void GetSalt(out IntPtr salt);
			void FreeSalt(IntPtr salt);
			void GetDefaultPrsPhoneNumber(out IntPtr phoneNo);
			void FreePrsPhoneNumber(IntPtr phoneNo);
			void GetEnvLookupApiUrl(out IntPtr url);
			void FreeEnvLookupApiUrl(IntPtr url);

			/// Set the date from the HTTP response to the lookup request if it differs from the current date/time
			bool SetDateTimeFromLookupResponse(PanelHttpResponse response) => false;
		}

		public enum ExtendGatewayConfigStatus
		{
			Undefined,
			Success,
			ConnectionError,
			BadRequest,
			Unauthorized,
			ClientError,
			GenericFailure
		}

		/// <summary>
		/// Matches one PEM certificate block: dash runs around BEGIN and END CERTIFICATE, enclosing
		/// base64 characters and line breaks with up to two '=' padding characters.
		/// </summary>
		public static readonly Regex CertificateRegex = new Regex(@"-+BEGIN CERTIFICATE-+\s*[a-zA-Z0-9+/\r\n]+={0,2}\s*-+END CERTIFICATE-+");

		/// <summary>
		/// Starts the certificate fetch, RSA key generation and token decoding together, then maps
		/// the HTTP result to a status; only the OK path goes on to the signing request.
		/// </summary>
		public static async Task<(ExtendGatewayConfigStatus status, GatewayExtendedConfiguration extConfig)> ExtendGatewayConfiguration(GatewayConfiguration config, string idToken,
			Uri certificateUri, HttpClient httpClient)
		{
			// First make sure we get the authorized certificates
			var getCaChainTask = httpClient.GetAuthorityCertificates(certificateUri.ToString(), idToken,
					new GetAuthorityCertificatesRequest { GatewayId = config.Data.GatewayId });
			var generateKeysTask = AsymmetricCrypto.GenerateRsaKeyPairAsync();
			var parseTokenTask = AuthUtils.DecodeTokenAsync(idToken);

			// If any of the three tasks faults, the exception propagates from here and no status
			// is returned.
			await Task.WhenAll(getCaChainTask, generateKeysTask, parseTokenTask);

			var resp = getCaChainTask.Result;
			// A missing response counts as non-OK here too, so a connection failure is reported
			// through the echo call before the null check below.
			if (resp?.StatusCode != HttpStatusCode.OK)
				httpClient.PlaceEchoCall(HttpClient.EchoEvent.Certificates, $"Failed to get the CA certificate chain from {certificateUri}");
			if (resp?.StatusCode == null)
				return (ExtendGatewayConfigStatus.ConnectionError, null);

			HttpStatusCode status = resp.StatusCode.Value;

			switch (status)
			{
				case HttpStatusCode.OK:
				{
					var conf = await SendCsrForGatewayConfiguration(resp.Body, generateKeysTask.Result.privateKey,
							generateKeysTask.Result.publicKey, config, idToken, certificateUri, httpClient);
					return conf;
				}
				case HttpStatusCode.BadRequest:
					return (ExtendGatewayConfigStatus.BadRequest, null);
				case HttpStatusCode.Forbidden:
				case HttpStatusCode.Unauthorized:
					return (ExtendGatewayConfigStatus.Unauthorized, null);
				default:
				{
					// Leftover 4xx codes become ClientError: 404 lies strictly between 400 and
					// 500, while codes such as 201, 302 or 500 reach GenericFailure.
					if (status > HttpStatusCode.BadRequest && status < HttpStatusCode.InternalServerError)
						return (ExtendGatewayConfigStatus.ClientError, null);
					break;
				}
			}

			return (ExtendGatewayConfigStatus.GenericFailure, null);
		}

		/// <summary>
		/// Puts the gateway id into the CSR twice along with the household and panelist ids, and
		/// sends it with the token from the authority response; statuses are mapped the same way as
		/// in ExtendGatewayConfiguration.
		/// </summary>
		private static async Task<(ExtendGatewayConfigStatus status, GatewayExtendedConfiguration extConfig)> SendCsrForGatewayConfiguration(
			GetAuthorityCertificatesResponseData data, string privateKey, string publicKey, GatewayConfiguration config, string idToken, Uri certificateUri, HttpClient httpClient)
		{
			// A successful response without a body cannot provide the token or the chain.
			if (data == null)
				return (ExtendGatewayConfigStatus.GenericFailure, null);

			// generate the CSR
			string csr = await Certificates.GenerateCsrAsync(privateKey, publicKey,
				config.Data.GatewayId,
				config.Data.GatewayId, config.HouseholdId, config.PanelistId);

			// send the CSR
			ClientCertificateResponse resp = await httpClient.RequestClientCertificate(certificateUri.ToString(), idToken, new ClientCertificateRequest
			{
				Token = data.Token,
				GatewayId = config.Data.GatewayId,
				CSR = csr
			});

			if (resp?.StatusCode != HttpStatusCode.OK)
				httpClient.PlaceEchoCall(HttpClient.EchoEvent.Certificates, $"Failed to send a CSR to {certificateUri}");
			if (resp?.StatusCode == null)
				return (ExtendGatewayConfigStatus.ConnectionError, null);

			HttpStatusCode status = resp.StatusCode.Value;

			switch (status)
			{
				case HttpStatusCode.OK:
					{
						var conf = await ValidateGatewayConfiguration(resp, data, privateKey, publicKey, config);
						return conf;
					}
				case HttpStatusCode.BadRequest:
					return (ExtendGatewayConfigStatus.BadRequest, null);
				case HttpStatusCode.Forbidden:
				case HttpStatusCode.Unauthorized:
					return (ExtendGatewayConfigStatus.Unauthorized, null);
				default:
				{
					if (status > HttpStatusCode.BadRequest && status < HttpStatusCode.InternalServerError)
						return (ExtendGatewayConfigStatus.ClientError, null);
					break;
				}
			}

			return (ExtendGatewayConfigStatus.GenericFailure, null);
		}

		/// <summary>
		/// Accepts the issued certificate only if it matches the generated public key and forms a
		/// valid chain with the root and intermediate certificates.
		/// </summary>
		private static async Task<(ExtendGatewayConfigStatus status, GatewayExtendedConfiguration extConfig)> ValidateGatewayConfiguration(ClientCertificateResponse certResponse,
			GetAuthorityCertificatesResponseData data, string privateKey, string publicKey, GatewayConfiguration config)
		{
			var certData = certResponse.Body;
			if (certData == null)
				return (ExtendGatewayConfigStatus.GenericFailure, null);

			// A certificate bound to a different key is reported as Unauthorized instead of
			// GenericFailure.
			if (!await Certificates.IsCertificateIssuedForKeyAsync(certData.ClientCertificate, publicKey))
			{
				Log.Error("Certificate issued for wrong key pair!");
				return (ExtendGatewayConfigStatus.Unauthorized, null);
			}

			// Add three minutes of clock skew tolerance
			DateTime validationTime = (certResponse.Headers != null &&
					   certResponse.Headers.TryGetValue("Date", out string dateStr) &&
					   DateTime.TryParse(dateStr, out DateTime headerTime) ? headerTime : DateTimeProvider.Now).AddMinutes(3);

			// Validation uses the server's Date header when present and parseable, or the local
			// clock, plus three minutes; a null result means the chain failed and is otherwise the
			// expiry date that gets stored.
			DateTime? expDate = await Certificates.ValidateCertificateChainAsync(
				new[] { data.RootCertificate, data.IntermediateCertificate, certData.ClientCertificate },
				validationTime);

			if (expDate == null)
				return (ExtendGatewayConfigStatus.GenericFailure, null);

			// Carries the original configuration fields across and adds the certificates, the
			// private key as returned by key generation, the expiry and the renewal window.
			var gwConfig = new GatewayExtendedConfiguration
			{
				Data = config.Data,
				PanelistId = config.PanelistId,
				HouseholdId = config.HouseholdId,
				Devices = config.Devices,
				ClientCertificate = certData.ClientCertificate,
				RootCertificate = data.RootCertificate,
				IntermediateCertificate = data.IntermediateCertificate,
				PrivateKey = privateKey,
				ExpirationDateTime = expDate.Value,
				RenewDaysWindow = certData.RenewDaysWindow
			};

			return (ExtendGatewayConfigStatus.Success, gwConfig);
		}

		/// <summary>
		/// Hashes the ASCII bytes of the name followed by the salt bytes with SHA-256 and returns
		/// 64 lowercase hex characters; for example, a 2-character name and a 3-byte salt give a
		/// 5-byte buffer with the salt at offset 2.
		/// </summary>
		public static string GetUserNameIdHash(string userNameId, IUserNameIdSaltHelper saltHelper)
		{
			int userAsciiLen		= Encoding.ASCII.GetByteCount(userNameId);

			saltHelper.GetSalt		(out IntPtr saltPtr);

			int saltLength			= 0;
			while (Marshal.ReadByte(saltPtr,saltLength) != 0) saltLength++; 

			byte[] saltedUserName	= new byte[userAsciiLen+saltLength];
			Encoding.ASCII.GetBytes	(userNameId,0,userNameId.Length,saltedUserName,0);
			Marshal.Copy			(saltPtr,saltedUserName,userAsciiLen,saltLength);

			// The salt bytes have already been copied into the managed buffer, so the native
			// memory can be released before hashing.
			saltHelper.FreeSalt (saltPtr);
			saltPtr = IntPtr.Zero;

			using var hash			= new SHA256Managed();
			var bytesHashedUserName	= hash.ComputeHash(saltedUserName);

			return string.Join(string.Empty, bytesHashedUserName.Select(b => $"{b:x2}"));
		}

        /// <summary>
        /// Copies the zero-terminated URL bytes, frees the native buffer and decodes them as UTF-8;
        /// a leading zero byte yields an empty string.
        /// </summary>
        public static string GetEnvLookupApiUrl(IEnvLookupApiHelper helper)
        {
			helper.GetEnvLookupApiUrl(out IntPtr urlPtr);

			int urlLength = 0;
			while (Marshal.ReadByte(urlPtr, urlLength) != 0) ++urlLength;

			byte[] urlBytes = new byte[urlLength];
			Marshal.Copy(urlPtr, urlBytes, 0, urlLength);
			helper.FreeEnvLookupApiUrl(urlPtr);

			return Encoding.UTF8.GetString(urlBytes);
		}

		/// <summary>
		/// Uses the UTC date, so the token changes at UTC midnight.
		/// </summary>
		public static string GetEnvLookupApiToken(string userNameIdOrSn, IEnvLookupApiHelper saltHelper)
			=> GetEnvLookupApiToken(userNameIdOrSn, DateTimeProvider.UtcToday, saltHelper);

		/// <summary>
		/// Hashes the id, then the salt, then the date as six MMddyy characters with SHA3-256, and
		/// returns 64 lowercase hex characters; for example, an 8-byte id and a 4-byte salt give an
		/// 18-byte buffer with the date at offset 12.
		/// </summary>
		public static string GetEnvLookupApiToken(string userNameIdOrSn, DateTime date, IEnvLookupApiHelper saltHelper)
		{
			string mmddyy           = date.ToString("MMddyy");
			int    dateLength       = Encoding.ASCII.GetByteCount(mmddyy);
			int    userIdOrSnLength = Encoding.ASCII.GetByteCount(userNameIdOrSn);

			saltHelper.GetSalt(out IntPtr saltPtr);

			int saltLength = 0;
			while (Marshal.ReadByte(saltPtr, saltLength) != 0) ++saltLength;

			byte[] hashBytes = new byte[userIdOrSnLength + saltLength + dateLength];
			Encoding.ASCII.GetBytes(userNameIdOrSn, 0, userNameIdOrSn.Length, hashBytes, 0);
			Marshal.Copy(saltPtr, hashBytes, userIdOrSnLength, saltLength);

			saltHelper.FreeSalt(saltPtr);
			saltPtr = IntPtr.Zero;

			// The date goes after the salt, so its offset is the id length plus the salt length.
			Encoding.ASCII.GetBytes(mmddyy, 0, mmddyy.Length, hashBytes, userIdOrSnLength + saltLength);

			var hash = new Sha3Digest(256);
			hash.BlockUpdate(hashBytes, 0, hashBytes.Length);
			byte[] hashResult = new byte[32];
			hash.DoFinal(hashResult, 0);

			return string.Join(string.Empty, hashResult.Select(b => $"{b:x2}"));
		}
	}

	/// <summary>
	/// Sorts panelists based on whether they are the current panelist.
	/// Current panelist gets sorted to the top. Then the order is determined by the default method of string comparison.
	/// </summary>
	public class HouseholdPanelistComparer : IComparer<string>
	{
		private readonly string curPanelistId;

		public HouseholdPanelistComparer(string currentPanelistId)
		{
			curPanelistId = currentPanelistId;
		}

		int IComparer<string>.Compare(string panelistId1, string panelistId2)
			=> Compare(panelistId1, panelistId2);

		/// <summary>
		/// With no current panelist this is a plain case-insensitive ordinal comparison; otherwise
		/// the current id sorts before every other id, and callers should rely only on the sign of
		/// the int.MinValue or int.MaxValue returned.
		/// </summary>
		protected int Compare(string panelistId1, string panelistId2)
		{
			if (string.IsNullOrEmpty(curPanelistId))
				return string.Compare(panelistId1, panelistId2, StringComparison.OrdinalIgnoreCase);

			if (string.Equals(panelistId1, curPanelistId, StringComparison.OrdinalIgnoreCase) &&
				!string.Equals(panelistId2, curPanelistId, StringComparison.OrdinalIgnoreCase))
			{
				return int.MinValue;
			}

			if (string.Equals(panelistId2, curPanelistId, StringComparison.OrdinalIgnoreCase) &&
				!string.Equals(panelistId1, curPanelistId, StringComparison.OrdinalIgnoreCase))
			{
				return int.MaxValue;
			}

			// Reached when neither id or both ids match the current panelist; two ids that differ
			// only in case compare as 0.
			return string.Compare(panelistId1, panelistId2, StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>
	/// Sorts by descending win count, and ties fall back to the base ordering; re-declaring
	/// IComparer&lt;string&gt; makes calls through the interface use this class's Compare.
	/// </summary>
	public sealed class LeaderboardComparer : HouseholdPanelistComparer, IComparer<string>
	{
		private readonly ReadOnlyDictionary<string, int> leaderboard;

		public LeaderboardComparer(string currentPanelistId, ReadOnlyHouseholdProfile hhProfile)
			: base(currentPanelistId)
		{
			// A null profile leaves the leaderboard null, so every win count is 0 and the base
			// ordering decides.
			leaderboard = hhProfile?.Leaderboard;
		}

        public int GetWinCount(string panelistId)
		{
			// An id missing from the leaderboard counts as 0 wins.
			return leaderboard != null && leaderboard.TryGetValue(panelistId, out int winCount) ? winCount : 0;
		}

		int IComparer<string>.Compare(string panelistId1, string panelistId2)
			=> Compare(panelistId1, panelistId2);

		private int Compare(string panelistId1, string panelistId2)
		{
			// The operands are swapped for descending order: with 5 wins for the first id and 3
			// for the second, 3.CompareTo(5) is negative, so the first id sorts first.
			int leaderboardCmp = GetWinCount(panelistId2).CompareTo(GetWinCount(panelistId1));
			return leaderboardCmp == 0 ? base.Compare(panelistId1, panelistId2) : leaderboardCmp;
		}
	}
}
