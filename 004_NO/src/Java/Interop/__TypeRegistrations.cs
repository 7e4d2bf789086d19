/*
 * Registers one Java package with TypeManager so that Java class names under
 * "no/obnodor/android/log" can be resolved to managed types. The package's lookup builds its
 * mapping table on first use and finds the managed name for the Java name. It then resolves that
 * name with Type.GetType.
 */
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new []{
						"no/obnodor/android/log"
					},
					new System.Converter<string, global::System.Type?>[]{
						new (lookup_no_obnodor_android_log_package),
					}
			);
		}

		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			var type = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (type is null) {
				return null;
			}
			// Mapping names use '/' between outer and nested type; reflection expects '+', so
			// "NO.Obnodor.Android.Log.LogContract/Level" becomes
			// "NO.Obnodor.Android.Log.LogContract+Level".
			return global::System.Type.GetType (type.Replace ('/', '+'));
		}

		static global::System.Type? lookup_no_obnodor_android_log_package (string klass)
		{
			if (package_no_obnodor_android_log_mappings is null) {
				package_no_obnodor_android_log_mappings = new string[]{
					"no/obnodor/android/log/LogContract$Log$Level:NO.Obnodor.Android.Log.LogContract/Level",
				};
			}
			return Lookup (package_no_obnodor_android_log_mappings, klass);
		}
		static string[]? package_no_obnodor_android_log_mappings;
	}
}
