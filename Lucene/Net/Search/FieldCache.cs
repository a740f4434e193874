using System;
using Lucene.Net.Support;
namespace Lucene.Net.Search
{
	using Lucene.Net.Index;
	using Lucene.Net.Support;
	using DefaultFieldCache = Localization.DefaultFieldCache;
	
	/// <summary>
	/// Pairs Order with a Lookup table sorted from index 1 on. Position 0 of Lookup stands for the
	/// null key and is never searched.
	/// </summary>
	public class StringIndex
	{
		public int[] Order;
		public System.String[] Lookup;
		
		// Binary search for the given key in this StringIndex
		// (returns the position in this.Lookup array).
		public virtual int BinarySearchLookup(System.String key)
		{
			// this special case is the reason that Arrays.binarySearch() isn't useful.
			if (key == null)
				return 0;
			
			// Starts at 1 to skip the null slot. A null key has already been answered with 0
			// above.
			int low = 1;
			int high = Lookup.Length - 1;
			
			while (low <= high)
			{
				// The unsigned shift keeps mid correct even if low + high overflows int.
				int mid = Number.URShift((low + high), 1);
				// This is an ordinal compare, so Lookup from index 1 must be sorted ordinally or
				// present keys are missed.
				int cmp = String.CompareOrdinal(Lookup[mid], key);
				
				if (cmp < 0)
					low = mid + 1;
				else if (cmp > 0)
					high = mid - 1;
				else
					return mid; // key found
			}
			// A miss returns -(insertion point + 1). With Lookup {null, "b", "d"} and key "c", low
			// ends at 2 and -3 is returned. Because low is at least 1, a miss is always -2 or
			// less.
			return -(low + 1); // key not found.
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="values">While construnction from a sequence,
		///  you ain't gonna know the maximum id number.
		///  You better send a memory hungry arrray rather than call
		///  an emtimathing method.
		/// </param>
		/// <param name="lookup"></param>
		public StringIndex(int[] values, System.String[] lookup)
		{
			// Both arrays are kept by reference, so later changes made by the caller show through
			// here.
			this.Order = values;
			this.Lookup = lookup;
		}
	}

	/// <summary>
	/// Holds one shared default cache and one shared parser instance per encoding.
	/// </summary>
	public struct FieldCache_Fields
	{
		/// <summary>Indicator for StringIndex values in the cache. </summary>
		// NOTE: the value assigned to this constant must not be 
		// the same as any of those in SortField!!
		public static readonly int STRING_INDEX = - 1;
		
		
		/// <summary>Expert: The cache used internally by sorting and range query classes. </summary>
		public static readonly FieldCache DEFAULT = new DefaultFieldCache();
		
		/// <summary>The default parser for byte values, which are encoded by <see cref="Byte.ToString()" /> </summary>
		public static readonly ByteParser DEFAULT_BYTE_PARSER = new AnonymousClassByteParser();
		
		/// <summary>The default parser for short values, which are encoded by <see cref="Int16.ToString()"/> </summary>
		public static readonly ShortParser DEFAULT_SHORT_PARSER = new AnonymousClassShortParser();
		
		/// <summary>The default parser for int values, which are encoded by <see cref="Int32.ToString()"/> </summary>
		public static readonly IntParser DEFAULT_INT_PARSER = new AnonymousClassIntParser();
		
		/// <summary>The default parser for float values, which are encoded by <see cref="Single.ToString()"/> </summary>
		public static readonly FloatParser DEFAULT_FLOAT_PARSER = new AnonymousClassFloatParser();
		
		/// <summary>The default parser for long values, which are encoded by <see cref="Int64.ToString()"/> </summary>
		public static readonly LongParser DEFAULT_LONG_PARSER = new AnonymousClassLongParser();
		
		/// <summary>The default parser for double values, which are encoded by <see cref="Double.ToString()"/> </summary>
		public static readonly DoubleParser DEFAULT_DOUBLE_PARSER = new AnonymousClassDoubleParser();
		
		/// <summary> A parser instance for int values encoded by <see cref="NumericUtils.IntToPrefixCoded(int)" />, e.g. when indexed
		/// via <see cref="Documents.NumericField" />/<see cref="Analysis.NumericTokenStream" />.
		/// 
		/// </summary>
		public static readonly IntParser NUMERIC_UTILS_INT_PARSER = new AnonymousClassIntParser1();
		
		/// <summary> A parser instance for float values encoded with <see cref="NumericUtils" />, e.g. when indexed
		/// via <see cref="Documents.NumericField" />/<see cref="Analysis.NumericTokenStream" />.
		/// </summary>
		public static readonly FloatParser NUMERIC_UTILS_FLOAT_PARSER = new AnonymousClassFloatParser1();
		
		/// <summary> A parser instance for long values encoded by <see cref="NumericUtils.LongToPrefixCoded(long)" />, e.g. when indexed
		/// via <see cref="Documents.NumericField" />/<see cref="Analysis.NumericTokenStream" />.
		/// </summary>
		public static readonly LongParser NUMERIC_UTILS_LONG_PARSER = new AnonymousClassLongParser1();
		
		/// <summary> A parser instance for double values encoded with <see cref="NumericUtils" />, e.g. when indexed
		/// via <see cref="Documents.NumericField" />/<see cref="Analysis.NumericTokenStream" />.
		/// </summary>
		public static readonly DoubleParser NUMERIC_UTILS_DOUBLE_PARSER = new AnonymousClassDoubleParser1();
	}
}
