using System;
namespace Lucene.Net.Search
{
	using NumericUtils = Lucene.Net.Util.NumericUtils;
	using DefaultFieldCache = Localization.DefaultFieldCache;

	/// <summary>
	/// Parses long values indexed with NumericUtils' prefix coding; it stops the fill at the first
	/// reduced-precision term.
	/// </summary>
	[Serializable]
	internal sealed class AnonymousClassLongParser1 : LongParser, Parser
	{
		public long ParseLong(string value)
		{
			int shift = value[0] - NumericUtils.SHIFT_START_LONG;
			if (shift > 0 && shift <= 63)
				throw new DefaultFieldCache.StopFillCacheException();
			return NumericUtils.PrefixCodedToLong(value);
		}
	}
}
