// Stand-in for UnityScript's runtime (Boo.Lang is not served by NuGet here): the few helpers
// that scripts converted from UnityScript call, doing the real work.
using System;
using System.Globalization;

namespace Boo.Lang { }

namespace UnityScript { }

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's + on a string: the other side is appended as text.</summary>
		public static string op_Addition (string a, string b)
		{
			return a + b;
		}

		public static string op_Addition (string a, object b)
		{
			return a + ToText (b);
		}

		public static string op_Addition (object a, string b)
		{
			return ToText (a) + b;
		}

		/// <summary>UnityScript's truth of a value: null, false, zero and "" are false.</summary>
		public static bool ToBool (object value)
		{
			if (value == null) return false;
			if (value is bool b) return b;
			if (value is string s) return s.Length > 0;
			if (value is IConvertible c) return c.ToDouble (CultureInfo.InvariantCulture) != 0;
			return true;
		}

		static string ToText (object value)
		{
			return value is IFormattable f ? f.ToString (null, CultureInfo.InvariantCulture) : Convert.ToString (value);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>The leading whole number of a text (as JavaScript's parseInt); 0 when there is none.</summary>
		public static int parseInt (string value)
		{
			string s = (value ?? "").Trim ();
			int end = 0;
			if (end < s.Length && (s [end] == '-' || s [end] == '+')) end++;
			while (end < s.Length && char.IsDigit (s [end])) end++;
			int result;
			return int.TryParse (s.Substring (0, end), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		/// <summary>The leading number of a text (as JavaScript's parseFloat); 0 when there is none.</summary>
		public static float parseFloat (string value)
		{
			string s = (value ?? "").Trim ();
			for (int end = s.Length; end > 0; end--) {
				float result;
				if (float.TryParse (s.Substring (0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out result)) return result;
			}
			return 0;
		}
	}
}
