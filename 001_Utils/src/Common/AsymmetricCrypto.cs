using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;


namespace Utils.Common
{
    /// <remarks>
    /// <para>
    /// This class requires BouncyCastle library (all methods and overloads).
    /// BouncyCastle is used to create and read PEM files by the OpenSSL class.
    /// .NET isn't capable of doing so.
    /// </para>
    /// <para>
    /// This class should use the nonblocking <see cref="PemWriter"/> and 
    /// <see cref="PemReader"/> classes to create/read PEM files, however the 
    /// methods provided by OpenSsl classes are well enough for contemporary 
    /// mobile platforms.
    /// </para>
    /// </remarks>
    public static class AsymmetricCrypto
    {
        #region Key pair creation and I/O

        // RSA methods of .NET use 2048 bits key size. For better 
        // compatibility 2048 bit key size was also chosen for BouncyCastle
        // and used for every RSA operation. Key is always given by a PEM
        // formatted string.
        private const int RsaKeySize = 2048;

        /// <summary>
        /// One shared generator seeded from the platform crypto API. It is used for every key pair
        /// generated here.
        /// </summary>
        private static readonly SecureRandom RndGen = 
            new SecureRandom(new CryptoApiRandomGenerator());

        public static (string publicKey, string privateKey) GenerateRsaKeyPair()
        {
            RsaKeyPairGenerator gen = new RsaKeyPairGenerator();
            // Every key pair is RsaKeySize bits, and the 245-byte RSA block limit follows from
            // that size.
            gen.Init(new KeyGenerationParameters(RndGen, RsaKeySize));
            AsymmetricCipherKeyPair pair = gen.GenerateKeyPair();
            // The tuple order is public then private, matching the named elements.
            return (Serialize(pair.Public), Serialize(pair.Private));
        }

        /// <summary>
        /// Returns PEM text. A private key parameter is written as a private key PEM, a public one
        /// as a public key PEM.
        /// </summary>
        private static string Serialize(this AsymmetricKeyParameter key)
        {
            // PemWriter (in OpenSsl) can also use a file stream as the
            // destination.
            using (StringWriter wrt = new StringWriter())
            {
                var pemWriter = new PemWriter(wrt);
                pemWriter.WriteObject(key);
                // Flush so everything PemWriter wrote has reached the StringWriter before ToString
                // reads it.
                pemWriter.Writer.Flush();
                return wrt.ToString();
            }
        }

        public static string GetSha256Fingerprint(
            this AsymmetricKeyParameter publicKey)
        {
            // Only public keys are fingerprinted. A private key throws ArgumentException before
            // any hashing.
            if (publicKey.IsPrivate)
                throw new ArgumentException("publicKey");
            SubjectPublicKeyInfo pubKeyInfo = 
                SubjectPublicKeyInfoFactory
                    .CreateSubjectPublicKeyInfo(publicKey);
            using (var sha256 = new SHA256Managed())
            {
                // The hash covers the DER encoding of SubjectPublicKeyInfo, so the same key gives
                // the same fingerprint whatever PEM text it came from. The 32-byte digest becomes
                // a 44-character Base64 string.
                byte[] fingerprint = 
                    sha256.ComputeHash(
                        pubKeyInfo.ToAsn1Object().GetEncoded());
                return Convert.ToBase64String(fingerprint);
            }
        }

        public static async Task<(string publicKey, string privateKey)> 
            GenerateRsaKeyPairAsync()
        {
            // Runs the CPU-bound generation on a thread-pool task, so the caller's thread is not
            // blocked while primes are searched.
            var result =
                await Task.Factory.StartNew(GenerateRsaKeyPair);
            return result;
        }

        #endregion
        #region Asymmetric encryption

        /// <summary>
        /// Picks which half of the key pair encrypts. The key string passed must be the matching
        /// PEM: public for DataSecuring encryption, private for Signature encryption.
        /// </summary>
        public enum CryptMode
        {
            /// <summary>
            /// Cyphers the data with a public key to ensure only who knows the
            /// corresponding private key will be able to decypher it. This
            /// mode ensures the data confidentiality.
            /// </summary>
            DataSecuring,
            /// <summary>
            /// Cyphers the data with a private key which both parts know. This
            /// mode ensures the data isn't modified by anyone except who has
            /// the private key (spoofing).
            /// </summary>
            Signature,
        }

        /// <summary>
        /// DataSecuring encrypts with the public key and Signature with the private key.
        /// DecryptWithRsa uses the mirrored mapping, so the two must be changed together. Any other
        /// enum value throws NotSupportedException.
        /// </summary>
        private static byte[] 
            EncryptWithRsa(
            CryptMode mode, string key, byte[] data, int dataOffset,
            int dataLength)
        {
            AsymmetricKeyParameter keyObj = (AsymmetricKeyParameter)
                (mode == CryptMode.DataSecuring ? 
                    DeserializePublicKey(key) :
                 mode == CryptMode.Signature ?
                    DeserializePrivateKey(key) :
                 throw new NotSupportedException());
            return 
                EncryptWithRsa(keyObj, data, dataOffset, dataLength);
        }

        private static byte[]
            EncryptWithRsa(
            AsymmetricKeyParameter keyObj, byte[] data, int dataOffset,
            int dataLength)
        {
            // PKCS#1 v1.5 processes a single block only. A 2048-bit key takes at most 256 - 11 =
            // 245 input bytes and always outputs 256, which is why only the symmetric key goes
            // through RSA.
            var cipher = new Pkcs1Encoding(new RsaEngine());
            cipher.Init(true, keyObj);
            return cipher.ProcessBlock(data, dataOffset, dataLength);
        }

        private static async Task<byte[]> 
            EncryptWithRsaAsync(
            CryptMode mode, string key, byte[] data, int dataOffset,
            int dataLength)
        {
            // The work still runs synchronously inside the task, and deserializing the key happens
            // on that task too.
            var result =
                await Task.Factory.StartNew(
                    () => EncryptWithRsa(mode, key, data, dataOffset, 
                                         dataLength));
            return result;
        }

        private static async Task<byte[]>
            EncryptWithRsaAsync(
            AsymmetricKeyParameter keyObj, byte[] data, int dataOffset,
            int dataLength)
        {
            var result =
                await Task.Factory.StartNew(
                    () => EncryptWithRsa(keyObj, data, dataOffset, 
                                         dataLength));
            return result;
        }

        /// <summary>
        /// Encrypt data with a hybrid method combining both asymmetric and
        /// symmetric encryptions which is necessary because asymmetric 
        /// encryption doesn't support data as large as what we need to encrypt
        /// here.
        /// </summary>
        public static byte[]
            EncryptData(
            CryptMode mode, string key, byte[] data, int dataOffset,
            int dataLength)
        {
            return EncryptData(
                (symmetricKey, offset, len) =>
                    EncryptWithRsa(mode, key, symmetricKey, offset, len),
                data, dataOffset, dataLength);
        }

        /// <param name="key">
        /// It is recommended to use <see cref="CryptMode.Signature"/> mode
        /// whenever possible and use mode <see cref="CryptMode.DataSecuring"/>
        /// only to verify the signature.
        /// </param>
        public static byte[]
            EncryptData(
            AsymmetricKeyParameter key, byte[] data, int dataOffset,
            int dataLength)
        {
            return EncryptData(
                (symmetricKey, offset, len) =>
                    EncryptWithRsa(key, symmetricKey, offset, len),
                data, dataOffset, dataLength);
        }

        // For both overloads of EncryptData, we have to do a hybrid encryption
        // because asymmetric encryption doesn't support data as big as what
        // we need to encrypt here. Except for the key encryption part for
        // which we must use different keys to encrypt depending on the 
        // overload, encryption method is the same and only implemented once.
        private static byte[] 
            EncryptData(
            Func<byte[], int, int, byte[]> encryptKey, byte[] data, 
            int dataOffset, int dataLength)
        {
            // A fresh symmetric key on each call, so two encryptions of the same data differ.
            byte[] symmetricKey = 
                SymmetricCrypto.GenerateRijndaelKey();
            byte[] encodedData = 
                SymmetricCrypto.EncryptWithRijndael(symmetricKey, data,
                                                    dataOffset, dataLength);
            // The whole symmetric key is RSA-encrypted in one block, so its length must stay
            // within the RSA block limit.
            byte[] encryptedKey = 
                encryptKey(symmetricKey, 0, symmetricKey.Length);
            // Output layout: 4-byte key length, RSA-encrypted symmetric key, then symmetric
            // ciphertext. With the 2048-bit keys made here, PKCS#1 output is 256 bytes, so the
            // prefix is 00 00 01 00 and the total is 260 + encodedData.Length. The capacity is
            // exactly that size.
            using (var ms = new MemoryStream(encodedData.Length + 
                                             encryptedKey.Length + 4))
            {
                // BitConverter follows machine byte order. Reversing on little-endian machines
                // writes the length big-endian on every platform, and DecryptData reverses it back
                // the same way. Change both sides together or not at all.
                byte[] len = BitConverter.GetBytes(encryptedKey.Length);
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(len);
                // Copy key length.
                ms.Write(len, 0, len.Length);
                // Copy encrypted symmetric key.
                ms.Write(encryptedKey, 0, encryptedKey.Length);
                // Copy the encrypted data.
                ms.Write(encodedData, 0, encodedData.Length);
                return ms.ToArray();
            }
        }

        /// <inheritdoc cref="EncryptData(CryptMode, string, byte[], int, int)" />
        public static async Task<byte[]>
            EncryptDataAsync(
            CryptMode mode, string key, byte[] data, int dataOffset,
            int dataLength)
        {
            // The key encryption is awaited after the Rijndael step, so a bad key string only
            // fails once the data is already encrypted.
            var result =
                await EncryptDataAsync(
                    async (symmetricKey, offset, len) =>
                        await EncryptWithRsaAsync(
                            mode, key, symmetricKey, offset, len),
                    data, dataOffset, dataLength);
            return result;
        }

        /// <inheritdoc cref="EncryptData(AsymmetricKeyParameter, byte[], int, int)" />
        public static async Task<byte[]>
            EncryptDataAsync(
            AsymmetricKeyParameter key, byte[] data, int dataOffset,
            int dataLength)
        {
            var result =
                await EncryptDataAsync(
                    async (symmetricKey, offset, len) =>
                        await EncryptWithRsaAsync(
                            key, symmetricKey, offset, len),
                    data, dataOffset, dataLength);
            return result;
        }

        private static async Task<byte[]> 
            EncryptDataAsync(
            Func<byte[], int, int, Task<byte[]>> encryptKeyTask, byte[] data, 
            int dataOffset, int dataLength)
        {
            // Same steps and layout as the synchronous EncryptData. Output from either can be read
            // by either DecryptData variant.
            byte[] symmetricKey =
                await SymmetricCrypto.GenerateRijndaelKeyAsync();
            byte[] encodedData =
                await SymmetricCrypto.EncryptWithRijndaelAsync(
                    symmetricKey, data,
                    dataOffset, dataLength);
            byte[] encryptedKey =
                await encryptKeyTask(symmetricKey, 0, symmetricKey.Length);
            using (var ms = new MemoryStream(encodedData.Length +
                                             encryptedKey.Length + 4))
            {
                byte[] len = BitConverter.GetBytes(encryptedKey.Length);
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(len);
                // Copy key length.
                await ms.WriteAsync(len, 0, len.Length);
                // Copy encrypted symmetric key.
                await ms.WriteAsync(encryptedKey, 0, encryptedKey.Length);
                // Copy the encrypted data.
                await ms.WriteAsync(encodedData, 0, encodedData.Length);
                return ms.ToArray();
            }
        }

        private static AsymmetricKeyParameter 
            DeserializePublicKey(string pubKey)
        {
            using (var reader = new StringReader(pubKey))
            {
                var pemReader = new PemReader(reader);
                object obj = pemReader.ReadObject();
                // A PEM private key is read as a full key pair. Passing a private key string here
                // therefore yields its public half instead of failing.
                if (obj is AsymmetricCipherKeyPair pair)
                    return pair.Public;
                // A bare key object is accepted only if it is public. Anything else, including a
                // null read from empty or non-PEM text, ends in ArgumentException.
                if (obj is AsymmetricKeyParameter keyParam &&
                    !keyParam.IsPrivate)
                    return keyParam;
                throw new ArgumentException("Invalid public key string");
            }
        }

        // Important note : these "Async" methods are in fact wrappers that
        // launch a synchronous long-running task without any async process.
        // This kind of method exists for turnkey API usage as people who uses
        // TAP/TPL generally expects methods to be called with "await" or to
        // return a Task. Here, there isn't any Task structure or any real 
        // asynchronous operation and execution will take place in a sync
        // manner one way or another.

        public static async Task<AsymmetricKeyParameter> 
            DeserializePublicKeyAsync(
            string pubKey)
        {
            // PEM parsing runs on a pool task. Exceptions from invalid key text surface when the
            // task is awaited.
            var result =
                await Task.Factory.StartNew(
                    () => DeserializePublicKey(pubKey));
            return result;
        }

        private static AsymmetricKeyParameter
            DeserializePrivateKey(string privKey)
        {
            using (var reader = new StringReader(privKey))
            {
                var pemReader = new PemReader(reader);
                object obj = pemReader.ReadObject();
                // A bare public key is rejected here, since only the pair or a private key
                // parameter carries the private half.
                if (obj is AsymmetricCipherKeyPair pair)
                    return pair.Private;
                if (obj is AsymmetricKeyParameter keyParam &&
                    keyParam.IsPrivate)
                    return keyParam;
                throw new ArgumentException("Invalid private key string");
            }
        }

        public static async Task<AsymmetricKeyParameter> 
            DeserializePrivateKeyAsync(
            string privKey)
        {
            var result =
                await Task.Factory.StartNew(
                    () => DeserializePrivateKey(privKey));
            return result;
        }

        private static byte[] 
            DecryptWithRsa(
            AsymmetricKeyParameter keyObj, byte[] encodedData,
            int encodedDataOffset, int encodedDataLength)
        {
            // Must use the same PKCS#1 padding as EncryptWithRsa, or unpadding fails on every
            // block.
            var cipher = new Pkcs1Encoding(new RsaEngine());
            cipher.Init(false, keyObj);
            return cipher.ProcessBlock(encodedData, encodedDataOffset,
                                       encodedDataLength);
        }

        private static byte[] 
            DecryptWithRsa(
            CryptMode mode, string key, byte[] encodedData,
            int encodedDataOffset, int encodedDataLength)
        {
            // Mirror of EncryptWithRsa. DataSecuring data is opened with the private key,
            // Signature data with the public key.
            AsymmetricKeyParameter keyObj = (AsymmetricKeyParameter)
                (mode == CryptMode.DataSecuring ?
                    DeserializePrivateKey(key) :
                 mode == CryptMode.Signature ?
                    DeserializePublicKey(key) :
                 throw new NotSupportedException());
            return
                DecryptWithRsa(keyObj, encodedData, encodedDataOffset,
                               encodedDataLength);
        }

        // Async wrappers which doesn't use async paradigm but tasks.
        private static async Task<byte[]> 
            DecryptWithRsaAsync(
            CryptMode mode, string key, byte[] encodedData, 
            int encodedDataOffset, int encodedDataLength)
        {
            var result =
                await Task.Factory.StartNew(
                    () => DecryptWithRsa(mode, key, encodedData, 
                                         encodedDataOffset, 
                                         encodedDataLength));
            return result;
        }

        // Async wrappers which doesn't use async paradigm but tasks.
        private static async Task<byte[]>
            DecryptWithRsaAsync(
            AsymmetricKeyParameter keyObj, byte[] encodedData, 
            int encodedDataOffset, int encodedDataLength)
        {
            var result =
                await Task.Factory.StartNew(
                    () => DecryptWithRsa(keyObj, encodedData,
                                         encodedDataOffset,
                                         encodedDataLength));
            return result;
        }

        /// <inheritdoc cref="EncryptData(CryptMode, string, byte[], int, int)" />
        public static byte[]
            DecryptData(
            CryptMode mode, string key, byte[] encodedData,
            int encodedDataOffset, int encodedDataLength)
        {
            return DecryptData(
                (encryptedSymmetricKey, offset, len) =>
                    DecryptWithRsa(mode, key, encryptedSymmetricKey, offset,
                                   len),
                encodedData, encodedDataOffset, encodedDataLength);
        }

        /// <inheritdoc cref="EncryptData(AsymmetricKeyParameter, byte[], int, int)" />
        public static byte[]
            DecryptData(
            AsymmetricKeyParameter key, byte[] encodedData, 
            int encodedDataOffset, int encodedDataLength)
        {
            return DecryptData(
                (encryptedSymmetricKey, offset, len) =>
                    DecryptWithRsa(key, encryptedSymmetricKey, offset, 
                                   len),
                encodedData, encodedDataOffset, encodedDataLength);
        }

        /// <summary>
        /// Reverses the layout written by EncryptData. The range must start on the 4-byte prefix,
        /// and fewer than 4 bytes makes BlockCopy throw. The key length is taken from the data
        /// itself, so the decryptKey call is what checks that the range holds a real key block.
        /// </summary>
        private static byte[] 
            DecryptData(
            Func<byte[], int, int, byte[]> decryptKey, byte[] encodedData, 
            int encodedDataOffset, int encodedDataLength)
        {
            // Get symmetric key length.
            byte[] len = new byte[4];
            Buffer.BlockCopy(encodedData, encodedDataOffset, len, 0, 4);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(len);
            // Read back into machine order. 00 00 01 00 gives 256.
            int encryptedKeyLength = BitConverter.ToInt32(len, 0);
            // Offset and length move together, so the remaining range always ends where the
            // caller's range ended.
            encodedDataOffset += 4;
            encodedDataLength -= 4;
            // Copy encrypted symmetric key.
            byte[] symmetricKey = 
                decryptKey(encodedData, encodedDataOffset, 
                           encryptedKeyLength);
            // Everything after the encrypted key, up to the end of the caller's range, is the
            // symmetric ciphertext.
            encodedDataOffset += encryptedKeyLength;
            encodedDataLength -= encryptedKeyLength;
            return SymmetricCrypto.DecryptWithRijndael(
                       symmetricKey, encodedData, encodedDataOffset, 
                       encodedDataLength);
        }

        public static async Task<byte[]> 
            DecryptDataAsync(
            CryptMode mode, string key, byte[] encodedData,
            int encodedDataOffset, int encodedDataLength)
        {
            var result =
                await DecryptDataAsync(
                    async (encryptedSymmetricKey, offset, len) => 
                        await DecryptWithRsaAsync(
                            mode, key, encryptedSymmetricKey, offset, len),
                    encodedData, encodedDataOffset, encodedDataLength);
            return result;
        }

        public static async Task<byte[]> 
            DecryptDataAsync(
            AsymmetricKeyParameter key, byte[] encodedData,
            int encodedDataOffset, int encodedDataLength)
        {
            var result =
                await DecryptDataAsync(
                    async (encryptedSymmetricKey, offset, len) =>
                        await DecryptWithRsaAsync(
                            key, encryptedSymmetricKey, offset, len),
                    encodedData, encodedDataOffset, encodedDataLength);
            return result;
        }

        /// <summary>
        /// Same parsing as the synchronous DecryptData. It is public, so callers may supply their
        /// own key decryption. The delegate must return the plain symmetric key produced by
        /// SymmetricCrypto.
        /// </summary>
        public static async Task<byte[]> 
            DecryptDataAsync(
            Func<byte[], int, int, Task<byte[]>> decryptKeyTask, 
            byte[] encodedData, int encodedDataOffset, 
            int encodedDataLength)
        {
            // Get symmetric key length.
            byte[] len = new byte[4];
            // Big-endian length prefix, as written by EncryptDataAsync.
            Buffer.BlockCopy(encodedData, encodedDataOffset, len, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(len);
            }

            int encryptedKeyLength = BitConverter.ToInt32(len, 0);
            encodedDataOffset += 4;
            encodedDataLength -= 4;
            // Copy encrypted symmetric key.
            byte[] symmetricKey = await decryptKeyTask(encodedData,
                                                       encodedDataOffset,
                                                       encryptedKeyLength);
            // Skip the encrypted key. The remainder of the range is passed whole to the Rijndael
            // decryption.
            encodedDataOffset += encryptedKeyLength;
            encodedDataLength -= encryptedKeyLength;
            return await SymmetricCrypto.DecryptWithRijndaelAsync(
                       symmetricKey, encodedData, encodedDataOffset,
                       encodedDataLength);
        }

        #endregion
    }
}
