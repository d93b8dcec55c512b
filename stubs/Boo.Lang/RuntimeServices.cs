// Stand-in for the Boo runtime (Boo.Lang), which NuGet does not serve: the two calls that
// Enemy_Bullet.Shoot makes.
using System;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		// Numbers compare by value whatever their types; anything else by Equals.
		public static bool EqualityOperator(object lhs, object rhs) {
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDecimal(lhs) == Convert.ToDecimal(rhs);
			return lhs.Equals(rhs);
		}

		public static int UnboxInt32(object value) => Convert.ToInt32(value);

		private static bool IsNumber(object o) => Type.GetTypeCode(o.GetType()) is >= TypeCode.SByte and <= TypeCode.Decimal;
	}
}
