/*
 * Defines the serializable parser classes behind the default parser instances held in
 * FieldCache_Fields. Six of them parse plain text with .NET or Lucene.Net.Support parse calls, and
 * their errors reach the caller, except float overflow, which becomes an infinity. The two numeric
 * classes read NumericUtils prefix-coded terms and throw StopFillCacheException at lower-precision
 * terms. Each class also has a Resolve method that returns the shared static instance of its kind,
 * and a ToString that joins FieldCache's full name with a suffix from DecodeString4.
 */
using System;
using Lucene.Net.Support;
namespace Lucene.Net.Search
{
	using IndexReader = Lucene.Net.Index.IndexReader;
	using Term = Lucene.Net.Index.Term;
	using NumericUtils = Lucene.Net.Util.NumericUtils;
	using DefaultFieldCache = Localization.DefaultFieldCache;
    using Lucene.Net.Support;
	
	[Serializable]
	internal sealed class AnonymousClassByteParser : ByteParser, Parser
	{
        /// <summary>
        /// Convert.ToSByte gives 0 for a null string and throws OverflowException for text outside
        /// -128..127, such as "200".
        /// </summary>
        public sbyte ParseByte(System.String value)
		{
			return System.Convert.ToSByte(value);
		}


        /// <summary>
        /// Returns the shared instance from FieldCache_Fields rather than this object, so any copy
        /// of this class resolves to that one instance.
        /// </summary>
        protected internal object ResolveByteParser()
        {
            return Search.FieldCache_Fields.DEFAULT_BYTE_PARSER;
        }

        public override System.String ToString()
        {
            // The number passed to DecodeString4 is the only thing that differs between the
            // classes' ToString methods.
            return typeof(FieldCache).FullName + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169476643);
        }
    }
    [Serializable]
	internal sealed class AnonymousClassShortParser : ShortParser, Parser
	{
        public short ParseShort(string value)
		{
			return System.Int16.Parse(value);
		}


        protected internal object ResolveShortParser()
        {
            return Search.FieldCache_Fields.DEFAULT_SHORT_PARSER;
        }

        public override System.String ToString()
        {
            return typeof(FieldCache).FullName + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169476640);
        }
    }
    [Serializable]
	internal sealed partial class AnonymousClassIntParser : IntParser, Parser
	{
        public int ParseInt(string value)
		{
			return System.Int32.Parse(value);
		}


        protected internal object ResolveIntParser()
        {
            return Search.FieldCache_Fields.DEFAULT_INT_PARSER;
        }

        public override System.String ToString()
        {
            return typeof(FieldCache).FullName + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169476641);
        }
    }
    [Serializable]
	internal sealed class AnonymousClassFloatParser : FloatParser, Parser
	{
        /// <summary>
        /// A value too large for a float, such as "1e50", overflows; the catch then returns
        /// positive infinity if the text starts with the string from DecodeString, and negative
        /// infinity otherwise.
        /// </summary>
        public float ParseFloat(string value)
		{
			try
			{
				return Lucene.Net.Support.Single.Parse(value);
			}
			catch (System.OverflowException oe)
			{
                return value.StartsWith(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167407)) ? System.Single.PositiveInfinity : System.Single.NegativeInfinity;
			}
		}


        protected internal object ResolveFloatParser()
        {
            return Search.FieldCache_Fields.DEFAULT_FLOAT_PARSER;
        }

		public override System.String ToString()
		{
			return typeof(FieldCache).FullName + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169476646);
        }
    }
    [Serializable]
	internal sealed class AnonymousClassLongParser : LongParser, Parser
	{
        public long ParseLong(string value)
		{
			return System.Int64.Parse(value);
		}


        protected internal object ResolveLongParser()
        {
            return Search.FieldCache_Fields.DEFAULT_LONG_PARSER;
        }

        public override System.String ToString()
        {
            return typeof(FieldCache).FullName + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169476647);
        }
    }
    [Serializable]
	internal sealed class AnonymousClassDoubleParser : DoubleParser, Parser
	{
        public double ParseDouble(string value)
		{
			return Lucene.Net.Support.Double.Parse(value);
		}


        protected internal object ResolveDoubleParser()
        {
            return Search.FieldCache_Fields.DEFAULT_DOUBLE_PARSER;
        }

        public override System.String ToString()
        {
            return typeof(FieldCache).FullName + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169476644);
        }
    }
    /// <summary>
    /// Parses the first character of a prefix-coded term, so an empty string throws
    /// IndexOutOfRangeException before any parsing.
    /// </summary>
    [Serializable]
	internal sealed class AnonymousClassIntParser1 : IntParser, Parser
	{
        public int ParseInt(string value)
		{
			// The shift is how many low bits the term drops; a first character equal to
			// SHIFT_START_INT gives shift 0.
			int shift = value[0] - NumericUtils.SHIFT_START_INT;
			// Shifts 1 to 31 mark lower-precision terms, so filling stops at the first one rather
			// than caching a rounded value; for example, SHIFT_START_INT + 8 gives shift 8 and
			// throws.
			if (shift > 0 && shift <= 31)
				throw new DefaultFieldCache.StopFillCacheException();
			return NumericUtils.PrefixCodedToInt(value);
		}


        protected internal object ResolveNumericIntParser()
        {
            return Search.FieldCache_Fields.NUMERIC_UTILS_INT_PARSER;
        }

        public override System.String ToString()
        {
            return typeof(FieldCache).FullName + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169476645);
        }
    }
    [Serializable]
	internal sealed partial class AnonymousClassFloatParser1 : FloatParser, Parser
	{
        public float ParseFloat(string value)
		{
			// Same shift check as the int parser, because float terms are stored as sortable ints.
			int shift = value[0] - NumericUtils.SHIFT_START_INT;
			if (shift > 0 && shift <= 31)
				throw new DefaultFieldCache.StopFillCacheException();
			// SortableIntToFloat turns the decoded sortable int back into the float that was
			// indexed.
			return NumericUtils.SortableIntToFloat(NumericUtils.PrefixCodedToInt(value));
		}


        protected internal object ResolveNumericFloatParser()
        {
            return Search.FieldCache_Fields.NUMERIC_UTILS_FLOAT_PARSER;
        }

        public override System.String ToString()
        {
            return typeof(FieldCache).FullName + Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169476650);
        }
    }
}
