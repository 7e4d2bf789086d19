// preference class for sqlite3

using SQLite3.Common;

namespace Caltavia.Common {
   /// <summary>
   /// store preference depends on perference type
   /// </summary>
   public class Preference {

      /// <summary>
      /// Tells how Value's text is read back; member order sets the stored numbers, so new types go
      /// at the end.
      /// </summary>
      public enum PreferenceType {
         String,
         DateTime,
         Int,
         Bool,
         Long,
         Float,
         Double,
         ByteArray,
         IntArray,
         StringArray
      }

      [PrimaryKey]
      public string Key { get; set; }

      [NotNull]
      public PreferenceType? Type { get; set; }

      [NotNull]
      public string Value { get; set; }


   }
}
