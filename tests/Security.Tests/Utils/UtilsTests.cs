using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Utils.Common;
using Xunit;

namespace Security.Tests.Utils
{
    public sealed class RecordingLog : ILogImpl
    {
        public List<string> Lines { get; } = new List<string>();
        public void Info(string log, params object[] args) => Lines.Add("I " + string.Format(log, args));
        public void Warning(string log, params object[] args) => Lines.Add("W " + string.Format(log, args));
        public void Error(string log, params object[] args) => Lines.Add("E " + string.Format(log, args));
    }

    public sealed class FixedClock : IDateTimeProviderImpl
    {
        public DateTime Now { get; set; }
    }

    public class UtilsTests : IDisposable
    {
        private readonly IDateTimeProviderImpl savedClock = DateTimeProvider.DateTimeProviderImpl;

        public void Dispose()
        {
            DateTimeProvider.DateTimeProviderImpl = savedClock;
            Log.logImpl = null;
        }

        [Fact]
        public void LogReachesTheSinkAndIsSilentWithoutOne()
        {
            Log.logImpl = null;
            Log.Error("nobody listens {0}", 1);

            var sink = new RecordingLog();
            Log.logImpl = sink;
            Log.Info("a {0}", 1);
            Log.Warning("b {0}", 2);
            Log.Error("c {0}", 3);
            Log.Debug("d {0}", 4);

            Assert.Equal(new[] { "I a 1", "W b 2", "E c 3", "I d 4" }, sink.Lines);
        }

        [Fact]
        public void ClockProviderCanBeReplaced()
        {
            var clock = new FixedClock { Now = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Local) }; // a Wednesday
            DateTimeProvider.DateTimeProviderImpl = clock;
            var stopwatch = DateTimeProvider.StartStopwatch();

            clock.Now = clock.Now.AddMinutes(5);

            Assert.Equal(new DateTime(2024, 5, 1), DateTimeProvider.Today);
            Assert.Equal(new DateTime(2024, 4, 29), DateTimeProvider.ThisWeekStart(DayOfWeek.Monday));
            Assert.Equal(new DateTime(2024, 4, 28), DateTimeProvider.ThisWeekStart(DayOfWeek.Sunday));
            Assert.Equal(TimeSpan.FromMinutes(5), stopwatch.Elapsed);
        }

        [Fact]
        public void RealShiftKeepsServerTimeOnTheBootClock()
        {
            var serverTime = new DateTime(2030, 1, 1, 12, 0, 0, DateTimeKind.Utc);
            DateTimeProvider.DateTimeProviderImpl = new global::Utils.Android.RealShiftDateTimeProviderImpl(serverTime);
            Thread.Sleep(50);

            var now = DateTimeProvider.UtcNow;
            Assert.InRange(now, serverTime.AddMilliseconds(50), serverTime.AddSeconds(5));
            Assert.Equal(now.ToLocalTime().Date, DateTimeProvider.Now.Date);
        }

        [Fact]
        public void AesRoundTripsAndAWrongKeyFails()
        {
            var key = SymmetricCrypto.GenerateRijndaelKey();
            var data = Encoding.UTF8.GetBytes("panel meter data, longer than one block");

            var encrypted = SymmetricCrypto.EncryptWithRijndael(key, data, 0, data.Length);
            Assert.NotEqual(encrypted, SymmetricCrypto.EncryptWithRijndael(key, data, 0, data.Length));
            Assert.Equal(data, SymmetricCrypto.DecryptWithRijndael(key, encrypted, 0, encrypted.Length));
            Assert.Equal(data, SymmetricCrypto.DecryptWithRijndaelAsync(key, encrypted, 0, encrypted.Length).Result);

            var wrongKey = SymmetricCrypto.GenerateRijndaelKey();
            byte[] decrypted = null;
            try
            {
                decrypted = SymmetricCrypto.DecryptWithRijndael(wrongKey, encrypted, 0, encrypted.Length);
            }
            catch (CryptographicException)
            {
            }
            Assert.NotEqual(data, decrypted);
        }

        [Fact]
        public async Task RsaPemKeysEncryptAndDecryptHybridData()
        {
            var (publicKey, privateKey) = await AsymmetricCrypto.GenerateRsaKeyPairAsync();
            Assert.StartsWith("-----BEGIN PUBLIC KEY-----", publicKey);
            Assert.StartsWith("-----BEGIN RSA PRIVATE KEY-----", privateKey);
            var data = Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray();

            var encrypted = AsymmetricCrypto.EncryptData(AsymmetricCrypto.CryptMode.DataSecuring, publicKey, data, 10, 500);
            Assert.Equal(256, (encrypted[0] << 24) | (encrypted[1] << 16) | (encrypted[2] << 8) | encrypted[3]);
            Assert.Equal(data.Skip(10).Take(500), AsymmetricCrypto.DecryptData(AsymmetricCrypto.CryptMode.DataSecuring, privateKey, encrypted, 0, encrypted.Length));

            var keyObj = await AsymmetricCrypto.DeserializePublicKeyAsync(publicKey);
            var encryptedAsync = await AsymmetricCrypto.EncryptDataAsync(keyObj, data, 0, data.Length);
            Assert.Equal(data, await AsymmetricCrypto.DecryptDataAsync(AsymmetricCrypto.CryptMode.DataSecuring, privateKey, encryptedAsync, 0, encryptedAsync.Length));
            Assert.Equal(44, keyObj.GetSha256Fingerprint().Length);
        }

        [Fact]
        public void RsaRefusesAPrivateKeyForAFingerprintAndAPublicKeyToDecrypt()
        {
            var (publicKey, privateKey) = AsymmetricCrypto.GenerateRsaKeyPair();
            var privateObj = AsymmetricCrypto.DeserializePrivateKeyAsync(privateKey).Result;
            Assert.Throws<ArgumentException>(() => privateObj.GetSha256Fingerprint());

            var encrypted = AsymmetricCrypto.EncryptData(AsymmetricCrypto.CryptMode.DataSecuring, publicKey, new byte[] { 1 }, 0, 1);
            Assert.Throws<ArgumentException>(() => AsymmetricCrypto.DecryptData(AsymmetricCrypto.CryptMode.DataSecuring, publicKey, encrypted, 0, encrypted.Length));
        }

        [Fact]
        public void RingBufferOverwritesItsOldestItem()
        {
            var ring = new RingBuffer<int>(3, new[] { 1, 2, 3, 4 });

            Assert.Equal(3, ring.Count);
            Assert.Equal(new[] { 2, 3, 4 }, ring);
            Assert.Equal(2, ring[0]);
            ring.PopBack();
            Assert.Equal(new[] { 3, 4 }, ring);
            ring.PopBack(2);
            Assert.True(ring.IsEmpty);
            Assert.Throws<InvalidOperationException>(() => ring.PopBack());
            Assert.Throws<IndexOutOfRangeException>(() => ring[0]);
        }

        [Fact]
        public void TryWaitReportsATaskThatDoesNotEndOrFails()
        {
            var sink = new RecordingLog();
            Log.logImpl = sink;

            Assert.False(new TaskCompletionSource<object>().Task.TryWait(TimeSpan.FromMilliseconds(50)));
            Assert.True(Task.CompletedTask.TryWait(TimeSpan.FromSeconds(1)));
            Assert.False(Task.FromException(new InvalidOperationException("broken")).TryWait(TimeSpan.FromSeconds(1)));
            Assert.Contains(sink.Lines, l => l.StartsWith("E Task was not finished: ") && l.Contains("broken"));

            using var cts = new CancellationTokenSource(50);
            Assert.Throws<OperationCanceledException>(() => new TaskCompletionSource<object>().Task.TryWait(TimeSpan.FromSeconds(5), cts.Token));
        }

        [Fact]
        public void IoServiceRunsPostedActionsInOrderUntilStopped()
        {
            var io = new IoService();
            var order = new List<int>();
            io.Post(() => order.Add(1));
            io.Post(() => order.Add(2));
            io.Purge();
            Assert.Equal(new[] { 1, 2 }, order);

            var runner = Task.Factory.StartNew(io.Run, TaskCreationOptions.LongRunning);
            var ran = new ManualResetEventSlim();
            Assert.True(io.Post(() => order.Add(3)));
            Assert.True(io.Post(() => { order.Add(4); ran.Set(); }));
            Assert.True(ran.Wait(5000));
            Assert.Throws<InvalidOperationException>(() => io.Run());

            io.Stop();
            Assert.True(runner.Wait(5000));
            Assert.False(io.Post(() => order.Add(5)));
            Assert.Equal(new[] { 1, 2, 3, 4 }, order);
        }

        [Fact]
        public void ReflectionAndSmallHelpers()
        {
            var holder = new Holder();
            Assert.Equal("Name", Reflection.GetPropertyName<Holder>(h => h.Name));
            Assert.Equal("Count", Reflection.GetPropertyName(() => holder.Count));
            Assert.True(holder.SetPropertyValue(h => h.Name, "x"));
            Assert.False(holder.SetPropertyValue(h => h.ReadOnly, "y"));
            Assert.Equal("x", holder.GetPropertyValue(h => h.Name));
            Assert.True(typeof(int?).IsNullable());
            Assert.False(typeof(int).IsNullable());

            Assert.Null(new int[0].NullIfEmpty());
            Assert.Equal("http://127.0.0.1/api/v1/profile", new Uri("http://127.0.0.1/api/").Append("/v1/profile").ToString());
        }

        private sealed class Holder
        {
            public string Name { get; set; }
            public int Count { get; set; }
            public string ReadOnly => "r";
        }
    }
}
