using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Java.Security;
using Java.Security.Cert;
using Java.Util;
using Caltavia.Common;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.X509;
using Utils.Common;
using Exception = Java.Lang.Exception;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace Caltavia.Android
{
    /// <summary>
    /// This class is used for caching trusted certificate root authority certificates. It is not thread safe!
    /// User should call <see cref="Init"/> method defore any use and <see cref="IDisposable.Dispose"/> before releasing.
    /// </summary>
    public abstract partial class AbstractTrustedCertificateAuthorityHelper : BroadcastReceiver, ITrustedCertificateAuthorityProvider, IDisposable
    {
        #region Inner classes

        /// <summary>
        /// Certificate request wrapper
        /// </summary>
        private sealed class CertificateRequest
        {
            /// <summary>
            /// Name of request CA
            /// </summary>
            public X509Name CaName { get; }
            /// <summary>
            /// SHA256 public key fingerprint of request CA
            /// </summary>
            public string CaPubKeyFingerprint { get; }
            /// <summary>
            /// True if this request had been checked against trusted CA store at least once.
            /// </summary>
            public bool PreChecked { get; set; }

            /// <summary>
            /// Task is set when root certificate is either found or not in trusted CA store. Result is <c>null</c> if
            /// certificate doesn't exist.
            /// </summary>
            public TaskCompletionSource<X509Certificate> RequestTcs { get; }

            /// <summary>
            /// Prepares certificate request
            /// </summary>
            public CertificateRequest(X509Name caName, string caPubKeyFingerprint)
            {
                CaName = caName;
                CaPubKeyFingerprint = caPubKeyFingerprint;
                RequestTcs = new TaskCompletionSource<X509Certificate>();
            }
        }

        /// <summary>
        /// Class representing all cached CAs. It would be nice to be implemented as struct,
        /// but collection modification is involved.
        /// </summary>
        private sealed class CertificateCacheEntry
        {
            /// <summary>
            /// Managed certificate as defined in Java.Security.Cert.X509Certificate
            /// </summary>
            public Java.Security.Cert.X509Certificate Ca { get; set; }
            /// <summary>
            /// BouncyCastle representation of the certificate
            /// </summary>
            public X509Certificate Certificate { get; set; }
            /// <summary>
            /// SHA256 of public key fingerprint
            /// </summary>
            public string PublicKeyFingerprint { get; set; }
        }

        #endregion

        /// <summary>
        /// Broadcast intent action name to refresh credentials.
        /// 
        /// <para>Please note that full name is required because PendingIntent cannot fire to a run-time
        /// registered receiver for API level 21 or higher.</para>
        /// </summary>
        private static readonly string RefreshTrustedCaCredentialsAction =
            $"{typeof(CaltaviaApp).FullName}.ACTION_REFRESH_TRUSTED_CA_CREDENTIALS";

        /// <summary>
        /// Validity interval of the trusted CA cache
        /// </summary>
        private static readonly TimeSpan TrustedCacheValidityInterval = TimeSpan.FromMinutes(90);

        /// <summary>
        /// Requested code for remain ID
        /// </summary>
        private const int RefreshTrustedCaCredentialsRequestCode = 5017; // Should be unique

        private readonly Context context;
        private readonly PendingIntent pIntent;
        private readonly Handler cacheHandler;

        /// <summary>
        /// Saves the flag that trusted roots retrieval in progress
        /// </summary>
        private bool cacheRefreshInProgress;

        /// <summary>
        /// List of pending requests that we will need as soon as trusted root certificate retrieved
        /// </summary>
        private readonly List<CertificateRequest> pendingCertRequests = new List<CertificateRequest>();

        /// <summary>
        /// Trusted CA cache.
        /// </summary>
        private readonly List<CertificateCacheEntry> cachedTrustedRootCertificates =
            new List<CertificateCacheEntry>();

        private readonly ITraceLogDatabase traceDb;

        /// <summary>
        /// Constructs instance of certificate helper
        /// </summary>
        protected AbstractTrustedCertificateAuthorityHelper(Context ctx, ITraceLogDatabase traceDb)
        {
            context = ctx;
            // CancelCurrent replaces any earlier intent with this request code, so the alarm and
            // its cancellation always use this pIntent. The package is set so only this app
            // receives the broadcast.
            pIntent = PendingIntent.GetBroadcast(ctx, RefreshTrustedCaCredentialsRequestCode,
                new Intent(RefreshTrustedCaCredentialsAction).SetPackage(ctx.PackageName),
                PendingIntentFlags.CancelCurrent);
            // The handler posts to the main looper, where all cache and request-list access
            // happens.
            cacheHandler = new Handler(Looper.MainLooper);
            this.traceDb = traceDb;
        }

        /// <summary>
        /// Trusted root certificate provider is initialized, register self receiver and start manager
        /// </summary>
        public void Init()
        {
            CaltaviaApp.CheckUIThread();

            var intentFilter = new IntentFilter(RefreshTrustedCaCredentialsAction);
            // The receiver is registered before the first refresh, so a refresh broadcast arriving
            // during start-up is not lost.
            context.RegisterReceiver(this, intentFilter);

            // Retrieve trusted root CAs, it is done here, because we need to start
            // process as soon as possible
            RefreshTrustedCredentials();
        }

        /// <summary>
        /// Called from Trusted roots management to clean up the object
        /// </summary>
        void IDisposable.Dispose()
        {
            // Dispose must run on the main thread after Init; unregistering a receiver that was
            // never registered throws.
            context.UnregisterReceiver(this);
            CancelRefreshAlarm();
        }

        /// <summary>
        /// Refreshes trusted credentials by caching the trusted root CA certificates of the device store
        /// </summary>
        private async Task RefreshTrustedCredentials()
        {
            CaltaviaApp.CheckUIThread();

            if (!cacheRefreshInProgress)
            {
                Log.Info("CA Helper: Start caching trusted CAs");
                traceDb.AddSystemTrace(CaltaviaAppTrace.SystemEvent.Diagnostic, "trusted ca cache start");

                cacheRefreshInProgress = true;

                // The cache is rebuilt from scratch, so requests during the refresh go to
                // pendingCertRequests rather than reading a partial cache.
                cachedTrustedRootCertificates.Clear();

                KeyStore store = null;
                try
                {
                    store = KeyStore.GetInstance("AndroidCAStore");
                    store.Load(null);
                    var aliases = store.Aliases();

                    // The loop interleaves three jobs on the main thread: matching pending
                    // requests, converting already cached entries, and reading one more store
                    // alias per pass. The awaits yield to the looper, so new requests can be added
                    // to pendingCertRequests between passes.
                    while (true)
                    {
                        // Each request is checked against the cache once when first seen
                        // (PreChecked); after that it is only resolved by newly read aliases, or
                        // with null once the store has no more aliases.
                        for (var i = 0; i < pendingCertRequests.Count; i++)
                        {
                            if (!pendingCertRequests[i].PreChecked)
                            {
                                pendingCertRequests[i].PreChecked = true;
                                var authorityName = pendingCertRequests[i].CaName;
                                var fingerprint = pendingCertRequests[i].CaPubKeyFingerprint;
                                // A converted entry serves the request when its issuer name and,
                                // if the request pins one, its key fingerprint match.
                                var cached = cachedTrustedRootCertificates.FirstOrDefault(cacheEntry =>
                                    authorityName.Equals(cacheEntry?.Certificate?.IssuerDN) &&
                                    (string.IsNullOrEmpty(fingerprint) || string.Equals(fingerprint, cacheEntry.PublicKeyFingerprint)));
                                if (cached != null)
                                {
                                    pendingCertRequests[i].RequestTcs.SetResult(cached.Certificate);
                                    // The i-- keeps the index on the element that moved into the
                                    // removed slot.
                                    pendingCertRequests.RemoveAt(i--);
                                }
                                else
                                {
                                    // Only unconverted entries whose issuer text contains the
                                    // requested organization are converted here; commas are
                                    // escaped to match the escaped form used in the Java
                                    // distinguished name string.
                                    var unsetCaList = cachedTrustedRootCertificates.Where(cacheEntry =>
                                            cacheEntry.Certificate == null && cacheEntry.Ca.IssuerDN.Name.Contains(authorityName.GetOrganization().Replace(",", "\\,")))
                                        .ToList();
                                    for (var j = 0; j < unsetCaList.Count; j++)
                                    {
                                        var (certificate, publicKeyFingerprint) = await ConvertRootCertificateAsync(unsetCaList[j].Ca);
                                        if( certificate == null )
                                            cachedTrustedRootCertificates.Remove(unsetCaList[j]);
                                        else
                                        {
                                            unsetCaList[j].Certificate = certificate;
                                            unsetCaList[j].PublicKeyFingerprint = publicKeyFingerprint;
                                            if (authorityName.Equals(certificate.IssuerDN) &&
                                                (string.IsNullOrEmpty(fingerprint) ||
                                                 string.Equals(fingerprint, publicKeyFingerprint))
                                            )
                                            {
                                                pendingCertRequests[i].RequestTcs.SetResult(certificate);
                                                pendingCertRequests.RemoveAt(i--);
                                                // The request is removed, so no further entries are
                                                // converted for it; the remaining unconverted
                                                // entries are left for the idle conversion loop.
                                                break;
                                            }
                                        }
                                    }

                                    unsetCaList = null;
                                }
                            }
                            else if (!aliases.HasMoreElements)
                            {
                                // Whole store has been checked: the root certificate doesn't exist
                                pendingCertRequests[i].RequestTcs.SetResult(null);
                                pendingCertRequests.RemoveAt(i--);
                            }
                        }

                        // Without pending requests convert cached certificates that are not converted yet
                        while (pendingCertRequests.Count == 0)
                        {
                            var unsetCa = cachedTrustedRootCertificates.FirstOrDefault(cacheEntry => cacheEntry.Certificate == null);
                            if (unsetCa == null)
                                break;

                            var (certificate, publicKeyFingerprint) = await ConvertRootCertificateAsync(unsetCa.Ca);
                            if (certificate == null)
                                cachedTrustedRootCertificates.Remove(unsetCa);
                            else
                            {
                                unsetCa.Certificate = certificate;
                                unsetCa.PublicKeyFingerprint = publicKeyFingerprint;
                            }
                        }

                        // Don't proceed until we've checked at least one request against pending
                        // certificates.
                        if (pendingCertRequests.LastOrDefault()?.PreChecked ?? true)
                        {

                            if (aliases.HasMoreElements)
                            {
                                var alias = aliases.NextElement().ToString();
                                Java.Security.Cert.Certificate cert;
                                // Only system-store aliases are cached; user-installed entries are
                                // skipped.
                                if (alias.Contains("system")
                                    && (cert = store.GetCertificate(alias)) is Java.Security.Cert.X509Certificate)
                                {
                                    var ca = (Java.Security.Cert.X509Certificate)cert;
                                    var cacheEntry = new CertificateCacheEntry {Ca = ca};
                                    cachedTrustedRootCertificates.Add(cacheEntry);

                                    // Have pending requests for root certificate or don't proceed if we don't have anymore pending requests
                                    if (pendingCertRequests.Count == 0 ||
                                        pendingCertRequests.Any(request => ca.IssuerDN.Name.Contains(request.CaName.GetOrganization().Replace(",", "\\,"))) )
                                    {
                                        var (certificate, publicKeyFingerprint) = await ConvertRootCertificateAsync(ca);
                                        if ( certificate == null )
                                            cachedTrustedRootCertificates.Remove(cacheEntry);
                                        else
                                        {
                                            cacheEntry.Certificate = certificate;
                                            cacheEntry.PublicKeyFingerprint = publicKeyFingerprint;
                                            for(int i=0; i < pendingCertRequests.Count; i++)
                                            {
                                                if( pendingCertRequests[i].CaName.Equals(certificate.IssuerDN) &&
                                                    ( string.Equals(pendingCertRequests[i].CaPubKeyFingerprint, publicKeyFingerprint) ||
                                                      string.IsNullOrEmpty(pendingCertRequests[i].CaPubKeyFingerprint) )
                                                )
                                                {
                                                    pendingCertRequests[i].RequestTcs.SetResult(certificate);
                                                    pendingCertRequests.RemoveAt(i--);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Edge case: if one of the requests came at the same time as refresh was done
                                // by running SetResult continuation code before we exit the cycle we need to
                                // check that there are any pending requests left.
                                if (pendingCertRequests.Count > 0)
                                    continue;

                                break;
                            }
                        }
                    }
                }
                catch (KeyStoreException kstex)
                {
                    // After a store error, requests still in pendingCertRequests are not completed
                    // here.
                    Log.Error("CA Helper: Cannot open trusted root certificates: {0}", kstex.Message);
                }

                store?.Dispose();

                // Cleared before the alarm is set, so later requests are answered directly from
                // the cache.
                cacheRefreshInProgress = false;

                Log.Info("CA Helper: End caching trusted CAs");
                traceDb.AddSystemTrace(CaltaviaAppTrace.SystemEvent.Diagnostic, "trusted ca cache end");

                SetupRefreshAlarm();
            }
        }

        /// <summary>
        /// The conversion runs on a worker thread; the await continues on the main looper context,
        /// so the lists are still only touched from the main thread.
        /// </summary>
        private async Task<(X509Certificate, string)> ConvertRootCertificateAsync(Java.Security.Cert.X509Certificate ca) => await Task.Factory.StartNew(() => ConvertRootCertificate(ca));

        private (X509Certificate, string) ConvertRootCertificate(Java.Security.Cert.X509Certificate ca)
        {
            try
            {
                // The DER encoding is wrapped as PEM text with a BEGIN and END line so the shared
                // PEM parser can read it.
                string rootCastr = new StringBuilder()
                    .AppendLine("-----BEGIN CERTIFICATE-----")
                    .AppendLine(Convert.ToBase64String(ca.GetEncoded()))
                    .AppendLine("-----END CERTIFICATE-----")
                    .ToString();
                var cert = global::Utils.Common.Certificates.FromPemString(rootCastr);

                // Only self-signed CA certificates are kept; any other certificate returns nulls
                // and its cache entry is removed by the caller.
                if (
                    cert != null &&
                    cert.IsSelfSignedCertificate() &&
                    cert.IsCACertificate()
                )
                {
                    // This is root self-signed CA certificate
                    return (cert, AsymmetricCrypto.GetSha256Fingerprint(cert.GetPublicKey()));
                }

                return (null, null);
            }
            catch (CertificateEncodingException cex)
            {
                Log.Warning("CA Helper: Cannot decode trusted root certificate: {0}", cex.Message);
                return (null, null);
            }
        }

        /// <summary>
        /// Cancels refresh alarm
        /// </summary>
        private void CancelRefreshAlarm()
        {
            CaltaviaApp.CheckUIThread();
            if (context.GetSystemService("alarm") is AlarmManager alarmManager)
                alarmManager.Cancel(pIntent);
        }

        /// <summary>
        /// Implementation of this method would be different for services and applications. For applications
        /// there would be no need to watch CA store and use AlarmManager, but for services it is required.
        /// </summary>
        public abstract void GetProtectedDomainMap(out nint jsonMap);

        /// <summary>
        /// Free resources acquired from <see cref="GetProtectedDomainMap"/>
        /// </summary>
        public abstract void FreeProtectedDomainMap(nint jsonMap);

        /// <summary>
        /// Handler for refresh intent
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            // Any other action is ignored. A refresh arriving while one is running does nothing,
            // because RefreshTrustedCredentials checks cacheRefreshInProgress.
            if (string.Equals(intent.Action, RefreshTrustedCaCredentialsAction))
                RefreshTrustedCredentials();
        }

        /// <summary>
        /// Gets trusted root certificate in the provided context.
        /// 
        /// Currently we don't have the possibility to fetch CA certificate from network,
        /// because first it has to present in one of store (chaining algorithm), and second
        /// certificate will be inaccessible yet. Thus we just return certificate, or null
        /// if it is not exists.
        /// 
        /// This function is not thread safe now, because we assume we are locked to
        /// our service and asking cache only in main thread.
        /// </summary>
        /// <param name="caPubKeyFingerprint">Optional (can be <c>null</c>) SHA-256 fingerprint of CA public key</param>
        CertificateAutorityRequestStatus ITrustedCertificateAuthorityProvider.GetTrustedRootCertificate(X509Name caName,
            string caPubKeyFingerprint, out X509Certificate rootCertificate)
        {
            Log.Info("CA Helper: Start certificate request: {0} ({1})", caName.GetOrganization().Replace(",", "\\,"), caPubKeyFingerprint);
            var certRequest = new CertificateRequest(caName, caPubKeyFingerprint);
            cacheHandler.Post(() => RequestTrustedRootCertificate(certRequest));
            // The calling thread blocks here until the main-looper callback completes the request;
            // calling this method from the main thread would wait on a callback that can never
            // run.
            certRequest.RequestTcs.Task.Wait();
            rootCertificate = certRequest.RequestTcs.Task.Result;
            Log.Info("CA Helper: End certificate request ({1}): {0} ({2})", caName.GetOrganization().Replace(",", "\\,"), rootCertificate != null ? "succeeded" : "not exists", caPubKeyFingerprint);
            return (rootCertificate != null) ? CertificateAutorityRequestStatus.Exists : CertificateAutorityRequestStatus.NotExists;
        }

        /// <summary>
        /// Request callback is started soon as refresh has done
        /// </summary>
        private void RequestTrustedRootCertificate(CertificateRequest request)
        {
            CaltaviaApp.CheckUIThread();
            // A request arriving during a refresh is queued and completed by the refresh loop;
            // otherwise it is answered at once from the cache.
            if( cacheRefreshInProgress )
                pendingCertRequests.Add(request);
            else
            {
                // A null or empty fingerprint in the request matches any entry with the same
                // issuer name. Entries not yet converted have a null Certificate and never match,
                // and no match completes the task with null.
                request.RequestTcs.SetResult(cachedTrustedRootCertificates.FirstOrDefault(
                    (CertificateCacheEntry cacheEntry) => 
                        request.CaName.Equals(cacheEntry.Certificate?.IssuerDN) &&
                        (    string.Equals(cacheEntry.PublicKeyFingerprint, request.CaPubKeyFingerprint) ||
                             string.IsNullOrEmpty(request.CaPubKeyFingerprint)
                        )
                )?.Certificate);
            }
        }
    }
}
