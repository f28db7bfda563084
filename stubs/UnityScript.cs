// Stand-in for UnityScript's runtime (Boo.Lang.Runtime and UnityScript.Lang), which NuGet does not
// serve: the members that MainCtr calls, in the invariant culture.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// UnityScript's +: text joins when either side is a string, numbers add.
		/// </summary>
		public static object op_Addition(object left, object right)
		{
			if (left is string || right is string)
			{
				return Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
			}
			return Convert.ToDouble(left, CultureInfo.InvariantCulture) + Convert.ToDouble(right, CultureInfo.InvariantCulture);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value)
		{
			return int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static int parseInt(float value)
		{
			return (int)value;
		}

		public static float parseFloat(string value)
		{
			return float.Parse(value, CultureInfo.InvariantCulture);
		}

		public static float parseFloat(int value)
		{
			return value;
		}
	}
}
