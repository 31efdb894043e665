// Stand-in for the Boo runtime's helpers that UnityScript compiles to (Boo.Lang.Runtime.RuntimeServices):
// unboxing of numbers, string concatenation and equality of boxed values.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Any boxed number (or numeric text, read as the game wrote it) as an int, as Boo converts it.</summary>
		public static int UnboxInt32(object value) { return Convert.ToInt32(value); }

		public static float UnboxSingle(object value) { return Convert.ToSingle(value); }

		public static string op_Addition(string left, string right) { return left + right; }

		public static string op_Addition(string left, object right) { return left + right; }

		/// <summary>Numbers compare by value whatever their boxed type; anything else by Equals.</summary>
		public static bool EqualityOperator(object left, object right)
		{
			if (left == null || right == null) return left == right;
			if (left is IConvertible && right is IConvertible && !(left is string) && !(right is string))
				return Convert.ToDouble(left, CultureInfo.InvariantCulture) == Convert.ToDouble(right, CultureInfo.InvariantCulture);
			return left.Equals(right);
		}
	}
}
