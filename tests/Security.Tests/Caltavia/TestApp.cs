using System;
using System.IO;
using Android.App;
using Android.Runtime;
using Caltavia.Android;
using Caltavia.Common;

namespace Security.Tests.Caltavia
{
    /// <summary>
    /// The application the tests run on the Android host stand-in, started once per test run with
    /// its data in a folder of its own.
    /// </summary>
    public sealed class TestApp : CaltaviaApp
    {
        private static readonly Lazy<TestApp> instance = new Lazy<TestApp>(() =>
        {
            DataFolder = Directory.CreateTempSubdirectory("security-app-").FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", DataFolder);
            var app = ActivityThread.Start<TestApp>();
            global::Utils.Common.Log.logImpl = null;
            return app;
        });

        public TestApp(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public static TestApp Instance => instance.Value;

        public static string DataFolder { get; private set; }

        protected override string AppCenterApplicationSecret => "00000000-0000-0000-0000-000000000000";

        protected override AndroidLogImpl CreateLogImpl(ITraceLogDatabase traceDB) => new TestLog(traceDB);

        private sealed class TestLog : AndroidLogImpl
        {
            public TestLog(ITraceLogDatabase db) : base(db)
            {
            }

            protected override string Tag => "SecurityTests";
        }
    }
}
