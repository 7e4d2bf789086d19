/*
 * Turns request objects into URL-encoded query strings, masks secret-looking values in JSON or
 * query text, Base64-encodes bytes into a caller's buffer, and finds or strips HTML tags.
 * GetUrlEncodedString uses GetSerializationName to decide which properties are written and under
 * what name. The other methods stand alone and share only the precompiled tag regex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;

namespace Caltavia.Common {
   public static class NetUtils {
      /// <summary>
      /// Masks the value of a JSON string property whose name ends in token, password or key (but
      /// not publickey or public_key), or contains private or secret. For example, "apiKey":"abc"
      /// becomes "apiKey":"******". Numeric values are not quoted, so they are left unmasked.
      /// </summary>
      private const string ObfuscateJsonPattern = "(?<beforeprivate>\"\\w*(?:[tT]oken|[pP]assword|(?<![pP]ublic_?)[kK]ey|[pP]rivate\\w*|[sS]ecret\\w*)\"\\s*:\\s*\")[^\"]+(?<afterprivate>\")";
      /// <summary>
      /// Needs a non-word character before the name and masks up to the next &amp; or /, so
      /// "?access_token=xyz&amp;a=1" becomes "?access_token=******&amp;a=1".
      /// </summary>
      private const string ObfuscateGetQueryPattern = "(?<beforeprivate>\\W\\w*(?:[tT]oken|[pP]assword|(?<![pP]ublic_?)[kK]ey|[pP]rivate\\w*|[sS]ecret\\w*)\\s*=\\s*)[^&/]+(?<afterprivate>)";
      private const string ObfuscateReplacePattern = "${beforeprivate}******${afterprivate}";

      /// <summary>
      /// Properties come from the static type TRequest. A property is written only when it has a
      /// serialization name and a non-null value, converted with ToString. A repeated name
      /// overwrites the earlier value.
      /// </summary>
      public static string GetUrlEncodedString<TRequest>(TRequest request) {
         var query = HttpUtility.ParseQueryString(string.Empty);
         foreach (var pi in typeof( TRequest ).GetProperties()) {
            var val = pi.GetValue( request );

            if (val != null) {
               var name = GetSerializationName( pi );

               if (!String.IsNullOrEmpty( name ))
                  query[name] = val.ToString();
            }
         }
         
         return query.ToString();
      }

      /// <summary>
      /// JsonProperty wins over DataMember. An attribute with an empty name falls back to the
      /// property name. The empty result tells callers to skip the property.
      /// </summary>
      public static string GetSerializationName(PropertyInfo pi) {
         var jpa = pi.GetCustomAttribute<JsonPropertyAttribute>( );

         if (jpa != null)
            return String.IsNullOrEmpty( jpa.PropertyName ) ? pi.Name : jpa.PropertyName;

         var dma = pi.GetCustomAttribute<DataMemberAttribute>( );

         if (dma != null)
            return String.IsNullOrEmpty( dma.Name ) ? pi.Name : dma.Name;

         return String.Empty;
      }

      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static string Obfuscate(string source) {
         // The JSON pass runs first, and the query pass then runs on its output.
         return Regex.Replace( Regex.Replace( source, ObfuscateJsonPattern, ObfuscateReplacePattern, RegexOptions.IgnoreCase ),
            ObfuscateGetQueryPattern, ObfuscateReplacePattern, RegexOptions.IgnoreCase );
      }

      /// <summary>
      /// destSize is the whole buffer length, not the room left. The result is bytes written, four
      /// per group of up to three input bytes. Running out of room throws only after the earlier
      /// groups are already written.
      /// </summary>
      public static int ConvertToBase64(IEnumerable<byte> src, int srcOffset, int srcCount, byte[] dest, int destOffset, int destSize) {
         src = src.Skip( srcOffset );
         var spaceLeft = destSize - destOffset;
         var bytesWritten = 0;

         while (srcCount > 0) {
            if (spaceLeft < 4)
               throw new IndexOutOfRangeException();

            // Bytes missing from a short final group are read as zero, and the characters they
            // would fill become '='. For example, 5 bytes give 8 output bytes, ending in a single
            // '='.
            var n = srcCount > 3 ? 3 : srcCount;
            srcCount -= n;
            spaceLeft -= 4;
            bytesWritten += 4;
            var uc = src.ElementAt( 0 );
            var num = n == 1 ? (byte) 0 : src.ElementAt( 1 );
            var c = n == 3 ? src.ElementAt( 2 ) : (byte) 0;
            src = src.Skip( n );
            // For 77, 97, 110: 77>>2=19 gives T, 1<<4|6=22 gives W, 1<<2|1=5 gives F and 110&63=46
            // gives u, so the output is "TWFu".
            char key1 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/"[uc >> 2];
            char key2 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/"[(uc & 3) << 4 | num >> 4];
            char key3 = n == 1 ? '=' : "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/"[(num & 15) << 2 | c >> 6];
            char key4 = n == 3 ? "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/"[c & 63] : '=';
            dest[destOffset++] = (byte) key1;
            dest[destOffset++] = (byte) key2;
            dest[destOffset++] = (byte) key3;
            dest[destOffset++] = (byte) key4;
         }
         return bytesWritten;
      }
      /// <summary>
      /// Includes the whitespace around a tag, and lets quoted attribute values contain '&gt;'. For
      /// example, RemoveHtmlTags turns "&lt;b&gt;Hi&lt;/b&gt; there" into "Hi there".
      /// </summary>
      private static readonly Regex HtmlTagRegex = new Regex( @"\s*<(?:""[^""]+""|'[^']+'|[^'"">])+>\s*" );
      /// <summary>
      ///   Determines whether a string contains html tags.
      /// </summary>
      public static bool IsHtml(this string str) => HtmlTagRegex.IsMatch( str );

      /// <summary>
      ///   Removes html tags from a string.
      /// </summary>
      public static string RemoveHtmlTags(this string str) => HtmlTagRegex.Replace( str, " " ).Trim( );
   }
}
