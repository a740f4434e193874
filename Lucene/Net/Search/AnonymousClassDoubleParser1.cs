using System;
namespace Lucene.Net.Search
{
	using NumericUtils = Lucene.Net.Util.NumericUtils;
	using DefaultFieldCache = Localization.DefaultFieldCache;

	/// <summary>
	/// Parses double values indexed with NumericUtils (as sortable longs); it stops the fill at the
	/// first reduced-precision term.
	/// </summary>
	[Serializable]
	internal sealed class AnonymousClassDoubleParser1 : DoubleParser, Parser
	{
		public double ParseDouble(string value)
		{
			int shift = value[0] - NumericUtils.SHIFT_START_LONG;
			if (shift > 0 && shift <= 63)
				throw new DefaultFieldCache.StopFillCacheException();
			return NumericUtils.SortableLongToDouble(NumericUtils.PrefixCodedToLong(value));
		}
	}
}
