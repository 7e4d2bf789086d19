using System;
using System.Reflection;
using MQTTSNGateway.Android;
using NO.Obnodor.Android.Log;
using Org.Eclipse.Paho.Mqttsn.Gateway.Core;
using Xunit;

namespace Security.Tests.Bindings
{
    /// <summary>
    /// Each binding assembly's generated Java.Interop.__TypeRegistrations (internal) registers its
    /// Java packages with the type manager, which the runtime asks for the managed type of a Java
    /// class crossing into managed code.
    /// </summary>
    public class TypeRegistrationsTests
    {
        static TypeRegistrationsTests()
        {
            foreach (var part in new[] { typeof(GatewayControlService), typeof(LogContract) })
                part.Assembly.GetType("Java.Interop.__TypeRegistrations", true).GetMethod("RegisterPackages").Invoke(null, null);
        }

        private static Type JavaToManaged(string javaClass) =>
            (Type)typeof(Java.Interop.TypeManager)
                .GetMethod("GetJavaToManagedType", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { javaClass });

        [Theory]
        [InlineData("org/eclipse/paho/mqttsn/gateway/GatewayControlService", typeof(GatewayControlService))]
        [InlineData("org/eclipse/paho/mqttsn/gateway/core/OnHandlerEventListener$ActivityEvent", typeof(OnHandlerEventListenerActivityEvent))]
        [InlineData("no/obnodor/android/log/LogContract$Log$Level", typeof(LogContract.Level))]
        public void AJavaClassOfEachPackageMapsToItsBinding(string javaClass, Type binding) =>
            Assert.Equal(binding, JavaToManaged(javaClass));

        [Theory]
        [InlineData("org/eclipse/paho/mqttsn/gateway/GatewayService")]
        [InlineData("no/obnodor/android/log/LogSessionX")]
        public void AnUnknownJavaClassMapsToNull(string javaClass) =>
            Assert.Null(JavaToManaged(javaClass));
    }
}
