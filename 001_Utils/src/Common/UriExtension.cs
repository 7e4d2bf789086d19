/*
 * Joins a path onto a URI with exactly one slash between them.
 */
using System;

namespace Utils.Common
{
	public static class UriExtension
	{
		public static Uri Append(this Uri uri, string path)
		{
			return new Uri($"{uri.AbsoluteUri.TrimEnd('/')}/{path.TrimStart('/')}");
		}
	}
}
