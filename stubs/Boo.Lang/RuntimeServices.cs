// Stand-in for the Boo runtime's Boo.Lang.Runtime.RuntimeServices (not served by NuGet): only the two
// operators the scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}
	}
}
