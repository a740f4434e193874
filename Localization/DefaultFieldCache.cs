namespace Localization
{
	/// <summary>
	/// The default FieldCache (Lucene.Net.Search.FieldCache_Fields.DEFAULT). Its numeric parsers
	/// throw StopFillCacheException at the first lower-precision term, which ends the fill.
	/// </summary>
	internal class DefaultFieldCache : Lucene.Net.Search.FieldCache
	{
		/// <summary>Thrown by a parser to end the filling of the cache early.</summary>
		[System.Serializable]
		internal sealed class StopFillCacheException : System.SystemException
		{
		}
	}
}
