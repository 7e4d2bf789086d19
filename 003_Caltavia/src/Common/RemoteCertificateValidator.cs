/*
 * Decides whether a server certificate offered on a TLS connection is accepted, through a static
 * callback backed by a lazily created process-wide instance. The callback first requires no
 * platform policy errors and a leaf equal to the first extra-store certificate, then branches on
 * the host: hosts matching the protected-domain regex map must chain to a CA whose public-key
 * fingerprint is pinned for the certificate's subject CN, while other hosts need a CN matching the
 * host and a chain the provider does not reject. The pin map and trusted roots come from a
 * replaceable provider, and the map is cached until that provider changes. A base-check failure on
 * a protected host, or a failed host check, also starts a security echo call through the optional
 * validator implementation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Org.BouncyCastle.Security;
using Utils.Common;

namespace Caltavia.Common {
    /// <summary>
    /// Supplies the pin map as a native, null-terminated UTF-8 JSON string (regex key to
    /// fingerprint list) and looks up trusted roots; every pointer handed out must be returned
    /// through FreeProtectedDomainMap.
    /// </summary>
    public interface ITrustedCertificateAuthorityProvider {
        void GetProtectedDomainMap(out IntPtr jsonMap);
        void FreeProtectedDomainMap(IntPtr jsonMap);
        /// <summary>
        /// Default body reports NotAccessible with a null root, which both validators treat as a
        /// pass for the certificate being checked.
        /// </summary>
        CertificateAutorityRequestStatus GetTrustedRootCertificate(Org.BouncyCastle.Asn1.X509.X509Name caName, string caPubKeyFingerprint, out Org.BouncyCastle.X509.X509Certificate rootCertificate) {
            rootCertificate = null;
            return CertificateAutorityRequestStatus.NotAccessible;
        }
    }

    /// <summary>
    /// Stands in as the callback sender for WebSocket connections, carrying the host used for pin
    /// lookup and the URI reported in echo calls.
    /// </summary>
    public sealed class WssWebRequest {
        public string Host { get; }
        public Uri Uri { get; }

        public WssWebRequest(string host, Uri uri) {
            Host = host;
            Uri = uri;
        }
    }

    public sealed class RemoteCertificateValidator {
        static readonly object instanceLock = new object();
        static RemoteCertificateValidator instance;

        private ITrustedCertificateAuthorityProvider trustedCaProvider;
        private readonly object trustedCaProviderLock = new object();

        /// <summary>
        /// Cached parsed pin map; stays null until the provider first yields valid JSON, and is
        /// cleared whenever a different provider is assigned.
        /// </summary>
        private ReadOnlyDictionary<string, string[]> protectedDomainMap;

        private IRemoteCertificateValidatorImpl validatorImpl;
        private readonly object validatorImplLock = new object();

        public ITrustedCertificateAuthorityProvider TrustedCaProvider {
            set {
                lock (trustedCaProviderLock) {
                    // Only a different reference resets the cache, so assigning the same provider
                    // again keeps the parsed map.
                    if (trustedCaProvider != value) {
                        trustedCaProvider = value;
                        protectedDomainMap = null;
                    }
                }
            }
        }
        public IRemoteCertificateValidatorImpl ValidatorImpl {
            get {
                lock (validatorImplLock) {
                    return validatorImpl;
                }
            }
            set {
                lock (validatorImplLock) {
                    validatorImpl = value;
                }
            }
        }

        public static RemoteCertificateValidator Instance {
            get {
                lock (instanceLock) {
                    // Created under the lock so concurrent first callers all get the same
                    // instance.
                    return instance ?? (instance = new RemoteCertificateValidator());
                }
            }
        }

        private RemoteCertificateValidator() { }

        /// <summary>
        /// Static so it can serve as a certificate validation callback; the sender decides which
        /// host is checked and throws NotSupportedException for any other sender type.
        /// </summary>
        public static bool ValidateRemoteCertificateChain(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) {
            // Base check: no policy errors, a non-empty extra store, and a leaf whose raw data
            // equals ExtraStore[0]; the host checks below can only lower this result, never raise
            // it.
            var ret = sslPolicyErrors == SslPolicyErrors.None && chain.ChainPolicy.ExtraStore.Count > 0
                      && string.Equals(certificate.GetRawCertDataString(), chain.ChainPolicy.ExtraStore[0].GetRawCertDataString());

            switch (sender) {
                case HttpWebRequest webRequest:
                    if (Instance.IsProtectedDomain(webRequest.Host, out var protectedEntries)) {
                        // For protected hosts a failed base check skips the pin check entirely and
                        // only logs and places the echo call.
                        if (!ret) {
                            Log.Error("Trust failure for protected host {0}", webRequest.Host);

                            Instance.PlaceEchoCallOnPinnedHostTrustFailureIf(webRequest);
                        } else if (!Instance.ValidateProtectedHostCertificateChain(certificate, chain, protectedEntries)) {
                            Log.Error("Invalid certificate chain for protected host {0}", webRequest.Host);
                            ret = false;
                            Instance.PlaceEchoCallOnPinnedHostTrustFailureIf(webRequest);
                        }
                    } else if (!Instance.ValidateUnprotectedHostCertificateChain(certificate, chain, webRequest.Host)) {
                        ret = false;
                        Instance.PlaceEchoCallOnPinnedHostTrustFailureIf(webRequest);
                    }
                    break;
                // Same branching as the HttpWebRequest case, reusing the protectedEntries variable
                // declared there.
                case WssWebRequest webRequest:
                    if (Instance.IsProtectedDomain(webRequest.Host, out protectedEntries)) {
                        if (!ret) {
                            Log.Error("Trust failure for protected host {0}", webRequest.Host);

                            Instance.PlaceEchoCallOnPinnedHostTrustFailureIf(webRequest);
                        } else if (!Instance.ValidateProtectedHostCertificateChain(certificate, chain, protectedEntries)) {
                            Log.Error("Invalid certificate chain for protected host {0}", webRequest.Host);
                            ret = false;
                            Instance.PlaceEchoCallOnPinnedHostTrustFailureIf(webRequest);
                        }
                    } else if (!Instance.ValidateUnprotectedHostCertificateChain(certificate, chain, webRequest.Host)) {
                        ret = false;
                        Instance.PlaceEchoCallOnPinnedHostTrustFailureIf(webRequest);
                    }
                    break;
                default:
                    throw new NotSupportedException();
            }

            return ret;
        }

        public bool ValidateUnprotectedHostCertificateChain(X509Certificate certificate, X509Chain chain, string hostName) {
            var cn = Utils.Common.Certificates.GetSubjectCommonName(DotNetUtilities.FromX509Certificate(certificate));
            // Builds an anchored pattern from the subject CN, where '*' becomes one or more
            // non-whitespace characters and '.' is literal; for example, CN "*.example.com" gives
            // ^\S+\.example\.com$, which also matches "a.b.example.com".
            if (!Regex.IsMatch(hostName, "^" + cn.Replace("*", @"\S+").Replace(".", @"\.") + "$", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                return false;

            ITrustedCertificateAuthorityProvider trustedCaProvider;
            // The provider is read once under its lock so every certificate in the chain is judged
            // against the same provider.
            lock (trustedCaProviderLock) {
                trustedCaProvider = this.trustedCaProvider;
            }

            var certificates = GetCertificates(chain);
            // Passes as soon as one certificate in the chain is accepted: an inaccessible store
            // accepts it, an unknown issuer rejects it, and a known issuer requires the chain
            // rebuilt from that certificate to the leaf, headed by the returned root, to validate
            // at the current time.
            return certificates.Any(cert => {
                // Before a provider is assigned, no trusted CA can be asked for, as with a provider that cannot reach its store.
                Org.BouncyCastle.X509.X509Certificate tCertificate = null;
                var tcaStatus = trustedCaProvider?.GetTrustedRootCertificate(cert.IssuerDN, string.Empty, out tCertificate) ?? CertificateAutorityRequestStatus.NotAccessible;
                return tcaStatus switch {
                    CertificateAutorityRequestStatus.NotAccessible => true,
                    CertificateAutorityRequestStatus.NotExists => false,
                    CertificateAutorityRequestStatus.Exists => tCertificate != null && Utils.Common.Certificates.ValidateCertificateChain(certificates.SkipWhile(c => !ReferenceEquals(c, cert)).Prepend(tCertificate), DateTimeProvider.Now) != null,
                    _ => throw new NotSupportedException(),
                };
            });
        }

        /// <summary>
        /// The pin keys are regex patterns matched against the certificate's subject CN, and
        /// fingerprints from every matching key are pooled; the CN is computed lazily so it is only
        /// parsed when entries exist.
        /// </summary>
        public bool ValidateProtectedHostCertificateChain(X509Certificate certificate, X509Chain chain, ReadOnlyDictionary<string, string[]> protectedHostEntries) {
            var clientCn = new Lazy<string>(() => Utils.Common.Certificates.GetSubjectCommonName(DotNetUtilities.FromX509Certificate(certificate)));

            var allowedCaFingerprints = protectedHostEntries
                                        .Where(pinEntry => Regex.IsMatch(clientCn.Value, pinEntry.Key, RegexOptions.Singleline | RegexOptions.IgnoreCase))
                                        .SelectMany(pinEntry => pinEntry.Value)
                                        .ToList();

            // library misconfigured, fail-safe is to refuse connection to protected hosts
            if (!allowedCaFingerprints.Any())
                return false;

            // The provider is fetched under its lock on first use and then kept for all pairs
            // checked below.
            var trustedCaProvider = new Lazy<ITrustedCertificateAuthorityProvider>(() => {
                lock (trustedCaProviderLock) {
                    return this.trustedCaProvider;
                }
            });

            var certificates = GetCertificates(chain);
            // Tries every certificate against every pinned fingerprint and stops at the first
            // accepted pair; for example, two certificates and three fingerprints give up to six
            // provider lookups.
            return certificates.SelectMany(cert => allowedCaFingerprints, (cert, fp) => new { Certificate = cert, CaPubKeyFingerprint = fp })
                               .Any(item => {
                                    var tcaStatus = trustedCaProvider.Value.GetTrustedRootCertificate(item.Certificate.IssuerDN, item.CaPubKeyFingerprint, out var tCertificate);
                                    return tcaStatus switch {
                                        CertificateAutorityRequestStatus.NotAccessible => true,
                                        CertificateAutorityRequestStatus.NotExists => false,
                                        CertificateAutorityRequestStatus.Exists => tCertificate != null && Utils.Common.Certificates.ValidateCertificateChain(certificates.SkipWhile(c => !ReferenceEquals(c, item.Certificate)).Prepend(tCertificate), DateTimeProvider.Now) != null,
                                        _ => throw new NotSupportedException(),
                                    };
                                });
        }

        /// <summary>
        /// Reverses the extra-store order, so ExtraStore[0], the leaf in the base check, ends up
        /// last; an extra store of [leaf, intermediate] yields [intermediate, leaf], which
        /// SkipWhile plus Prepend turn into [root, intermediate, leaf].
        /// </summary>
        private static List<Org.BouncyCastle.X509.X509Certificate> GetCertificates(X509Chain chain) => Enumerable.Range(0, chain.ChainPolicy.ExtraStore.Count)
                                                                                            .Reverse()
                                                                                            .Select(idx => DotNetUtilities.FromX509Certificate(chain.ChainPolicy.ExtraStore[idx]))
                                                                                            .ToList();

        /// <summary>
        /// Reports the request address and host to the validator implementation; callers do not
        /// wait for the returned task, so the validation result never depends on it.
        /// </summary>
        async Task PlaceEchoCallOnPinnedHostTrustFailureIf(HttpWebRequest webRequest)
            => await ValidatorImpl?.PlaceSecurityEchoCallForAddress(webRequest.Address.ToString(), webRequest.Host);

        async Task PlaceEchoCallOnPinnedHostTrustFailureIf(WssWebRequest webRequest)
            => await ValidatorImpl?.PlaceSecurityEchoCallForAddress(webRequest.Uri.ToString(), webRequest.Host);

        /// <summary>
        /// Collects every map entry whose regex key matches the host; with no map, protectedEntries
        /// is null, and with no match it is an empty dictionary, and in both cases the host is
        /// treated as unprotected.
        /// </summary>
        private bool IsProtectedDomain(string host, out ReadOnlyDictionary<string, string[]> protectedEntries) {
            var protectedDomainMap = GetProtectedDomainMap();
            var entries = protectedDomainMap?.Where(pinEntry => Regex.IsMatch(host, pinEntry.Key, RegexOptions.Singleline | RegexOptions.IgnoreCase));
            var entriesDict = entries?.ToDictionary(pinEntry => pinEntry.Key, pinEntry => pinEntry.Value);

            protectedEntries = entriesDict != null ? new ReadOnlyDictionary<string, string[]>(entriesDict) : null;
            return protectedEntries?.Any() == true;
        }

        /// <summary>
        /// Runs under the provider lock so parsing happens once per provider and cannot interleave
        /// with a provider swap.
        /// </summary>
        private ReadOnlyDictionary<string, string[]> GetProtectedDomainMap() {
            lock (trustedCaProviderLock) {
                if (protectedDomainMap == null && trustedCaProvider != null) {
                    trustedCaProvider.GetProtectedDomainMap(out var jsonPtr);

                    var len = 0;
                    // Scans for the terminating zero byte to find the string length, since the
                    // provider only hands over a pointer.
                    while (Marshal.ReadByte(jsonPtr, len) != 0)
                        len++;

                    var bytes = new byte[len];
                    Marshal.Copy(jsonPtr, bytes, 0, len);
                    // The native buffer is freed right after copying, before decoding, so it is
                    // released even when the JSON is invalid.
                    trustedCaProvider.FreeProtectedDomainMap(jsonPtr);

                    string json = Encoding.UTF8.GetString(bytes);
                    try {
                        // On invalid JSON, or JSON "null", which makes the ReadOnlyDictionary
                        // constructor throw, the error is logged and the cache stays null, so the
                        // next call fetches and parses again.
                        protectedDomainMap = new ReadOnlyDictionary<string, string[]>(JsonConvert.DeserializeObject<Dictionary<string, string[]>>(json));
                    } catch (Exception ex) {
                        Log.Error("Cannot deserialize domain map for certificates: {0}", ex.Message);
                    }
                }

                return protectedDomainMap;
            }
        }
    }
}
