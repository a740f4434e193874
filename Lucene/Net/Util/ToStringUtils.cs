using System;
using System.Globalization;

namespace Lucene.Net.Util
{
	/// <summary>Helper methods to ease implementing {@link Object#toString()}.</summary>
	public partial class ToStringUtils
	{
		/// <summary> for printing boost only if not 1.0 </summary>
		public static System.String Boost(float boost)
		{
			// Example: 1.0 gives "", 2.0 gives "^2", and 1.5 gives "^1.5" even where the culture
			// writes "1,5".
			if (boost != 1.0f)
			{
				float boostAsLong = (long) boost;
				
				if (boostAsLong == boost)
					return "^" + boostAsLong;
				return "^" + boost.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
			}
			return "";
		}
	}
}
