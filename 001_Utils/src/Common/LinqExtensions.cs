/*
 * Turns a null or empty sequence into null and returns a non-empty one unchanged, after Any has
 * begun enumerating it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Utils.Common
{
	public static class LinqExtensions
	{
		[SuppressMessage("ReSharper", "PossibleMultipleEnumeration")]
		public static IEnumerable<T> NullIfEmpty<T>(this IEnumerable<T> enumerable)
		{
			if (enumerable != null && enumerable.Any())
				return enumerable;
			return null;
		}
	}
}
