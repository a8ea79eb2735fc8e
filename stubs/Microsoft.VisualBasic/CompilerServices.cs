// Stand-in for the part of Microsoft.VisualBasic.CompilerServices that FREEWAY_111 calls:
// Conversions.ToDouble(string) and Operators.CompareString(string, string, bool).

using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
	public sealed class Conversions
	{
		private Conversions()
		{
		}

		// Text to number as VB does it: null is 0, otherwise the current culture's format
		// (the invariant one is tried too); anything else is an invalid cast.
		public static double ToDouble(string value)
		{
			if (value == null)
			{
				return 0.0;
			}
			double result;
			NumberStyles styles = NumberStyles.Float | NumberStyles.AllowThousands;
			if (double.TryParse(value, styles, CultureInfo.CurrentCulture, out result))
			{
				return result;
			}
			if (double.TryParse(value, styles, CultureInfo.InvariantCulture, out result))
			{
				return result;
			}
			throw new InvalidCastException("Conversion from string \"" + value + "\" to type 'Double' is not valid.");
		}
	}

	public sealed class Operators
	{
		private Operators()
		{
		}

		// Compares two strings: -1, 0 or 1. A null string counts as the empty string.
		// textCompare: ignore case (current culture); otherwise compare character codes.
		public static int CompareString(string left, string right, bool textCompare)
		{
			if (left == null)
			{
				left = "";
			}
			if (right == null)
			{
				right = "";
			}
			int result;
			if (textCompare)
			{
				result = CultureInfo.CurrentCulture.CompareInfo.Compare(left, right,
					CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth);
			}
			else
			{
				result = string.CompareOrdinal(left, right);
			}
			if (result < 0)
			{
				return -1;
			}
			if (result > 0)
			{
				return 1;
			}
			return 0;
		}
	}
}
