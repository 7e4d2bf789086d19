/*
 * Reads property names, values and attributes by inspecting lambda expressions and PropertyInfo
 * metadata. Every expression-based helper goes through GetPropertyBase. It unwraps one conversion
 * node, as when a value-type property is boxed to object, and accepts only a member access that
 * names a property. Fields and method calls yield null, so callers return an empty string, false
 * or a default instead of throwing.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace Utils.Common
{
	public static class Reflection
	{
		public static string GetPropertyName(this Expression<Func<object>> exp)
		{
			if (exp == null)
				return string.Empty;
			var prop = GetPropertyBase(exp.Body);
			if (prop != null)
				return prop.Name;
			return string.Empty;
		}

		public static string GetPropertyName<T>(this Expression<Func<T, object>> exp)
		{
			if (exp == null)
				return string.Empty;
			var prop = GetPropertyBase(exp.Body);
			if (prop != null)
				return prop.Name;
			return string.Empty;
		}

		private static PropertyInfo GetPropertyBase(this Expression exp)
		{
			var unaryExpression = exp as UnaryExpression;
			if (unaryExpression != null)
				exp = unaryExpression.Operand;
			if (!(exp is MemberExpression))
				return null;
			return ((MemberExpression)exp).Member as PropertyInfo;
		}
		
		public static bool SetPropertyValue<T>(this T obj, Expression<Func<T, object>> exp, object value)
		{
			if (exp == null)
				return false;
			var prop = GetPropertyBase(exp.Body);
			if (prop == null || !prop.CanWrite)
				return false;
			// A value of the wrong type makes SetValue throw rather than return false.
			prop.SetValue(obj, value);
			return true;
		}
		
		public static TType GetPropertyValue<T, TType>(this T obj, Expression<Func<T, TType>> exp)
		{
			var prop = exp?.Body?.GetPropertyBase();
			// The type check rejects, for example, a string property read as int. The later value
			// check also turns a null value into the default.
			if (prop == null || !prop.CanRead || !typeof(TType).IsAssignableFrom(prop.PropertyType))
				return default(TType);
			var value = prop.GetValue(obj);
			if (!(value is TType))
				return default(TType);
			return (TType)value;
		}


		public static bool HasAttribute<TAttr>(this PropertyInfo pi) where TAttr : Attribute
		{
			return pi.GetCustomAttributes(typeof(TAttr), false).Length > 0;
		}

		public static IEnumerable<TAttr> GetAttributes<TAttr>(this PropertyInfo pi) where TAttr : Attribute
		{
			return pi.GetCustomAttributes(typeof(TAttr), false).OfType<TAttr>().ToList();
		}

		public static TAttr FirstAttributeOrNull<TAttr>(this PropertyInfo pi) where TAttr : Attribute
		{
			var attrs = pi.GetCustomAttributes(typeof(TAttr), false);
			if (attrs.Length == 0)
				return null;
			return attrs[0] as TAttr;
		}

		public static bool IsNullable<T>()
		{
			return IsNullable(typeof(T));
		}

		public static bool IsNullable(this Type t)
		{
			// Example: string and int? give true, while int gives false.
			return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
		}
	}
}
