// Stand-in of Microsoft.AppCenter (not served by the package registry): App Center's analytics and
// crash reporting, which send nothing anywhere here. Start records the services it was asked for.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static IReadOnlyList<Type> StartedServices { get; private set; } = Array.Empty<Type>();

        public static string UserId { get; private set; }

        public static void Start(string appSecret, params Type[] services) => StartedServices = services;

        public static void SetUserId(string userId) => UserId = userId;
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
    }
}
