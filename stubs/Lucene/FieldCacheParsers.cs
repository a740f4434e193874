// Stand-in for the Lucene.Net 2.9 types that the program's copies of FieldCache / FieldCacheImpl
// (Lucene/Net/Search) build on: the parser interfaces, the FieldCache
// interface, Support.Number/Single/Double and NumericUtils' 2.9 string prefix coding (4.8 codes
// numbers in bytes instead, so these few routines are 2.9's own, not handed on).
using System.Globalization;

namespace Lucene.Net.Search
{
    /// <summary>Marker for the parsers that turn a field's terms into numbers.</summary>
    public interface Parser
    {
    }

    public interface ByteParser : Parser
    {
        sbyte ParseByte(string value);
    }

    public interface ShortParser : Parser
    {
        short ParseShort(string value);
    }

    public interface IntParser : Parser
    {
        int ParseInt(string value);
    }

    public interface FloatParser : Parser
    {
        float ParseFloat(string value);
    }

    public interface LongParser : Parser
    {
        long ParseLong(string value);
    }

    public interface DoubleParser : Parser
    {
        double ParseDouble(string value);
    }

    /// <summary>The cache of per-document field values used by sorting (the program's copy implements it).</summary>
    public interface FieldCache
    {
    }
}

namespace Lucene.Net.Support
{
    public static class Number
    {
        /// <summary>Unsigned right shift (Java's &gt;&gt;&gt;).</summary>
        public static int URShift(int number, int bits)
        {
            return (int)(((uint)number) >> bits);
        }
    }

    public static class Single
    {
        /// <summary>Parses a float written with '.' (an 'f' suffix allowed).</summary>
        public static float Parse(string s)
        {
            if (s.EndsWith("f") || s.EndsWith("F"))
                s = s.Substring(0, s.Length - 1);
            return float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    public static class Double
    {
        /// <summary>Parses a double written with '.' (a 'd' suffix allowed).</summary>
        public static double Parse(string s)
        {
            if (s.EndsWith("d") || s.EndsWith("D"))
                s = s.Substring(0, s.Length - 1);
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}

namespace Lucene.Net.Util
{
    /// <summary>2.9's numeric terms: a shift character, then the value's bits in 7-bit characters.</summary>
    public static class NumericUtils
    {
        public const char SHIFT_START_LONG = (char)0x20;
        public const char SHIFT_START_INT = (char)0x60;

        public static int PrefixCodedToInt(string prefixCoded)
        {
            int shift = prefixCoded[0] - SHIFT_START_INT;
            if (shift > 31 || shift < 0)
                throw new System.FormatException("Invalid shift value in prefixCoded string (is encoded value really an INT?)");
            int sortableBits = 0;
            for (int i = 1, len = prefixCoded.Length; i < len; i++)
            {
                sortableBits <<= 7;
                char ch = prefixCoded[i];
                if (ch > 0x7F)
                    throw new System.FormatException("Invalid prefixCoded numerical value representation (char " + System.Convert.ToString((int)ch, 16) + " at position " + i + " is invalid)");
                sortableBits |= (int)ch;
            }
            return (sortableBits << shift) ^ unchecked((int)0x80000000);
        }

        public static long PrefixCodedToLong(string prefixCoded)
        {
            int shift = prefixCoded[0] - SHIFT_START_LONG;
            if (shift > 63 || shift < 0)
                throw new System.FormatException("Invalid shift value in prefixCoded string (is encoded value really a LONG?)");
            ulong sortableBits = 0UL;
            for (int i = 1, len = prefixCoded.Length; i < len; i++)
            {
                sortableBits <<= 7;
                char ch = prefixCoded[i];
                if (ch > 0x7F)
                    throw new System.FormatException("Invalid prefixCoded numerical value representation (char " + System.Convert.ToString((int)ch, 16) + " at position " + i + " is invalid)");
                sortableBits |= (ulong)ch;
            }
            return (long)((sortableBits << shift) ^ 0x8000000000000000UL);
        }

        public static float SortableIntToFloat(int val)
        {
            if (val < 0)
                val ^= 0x7fffffff;
            return System.BitConverter.ToSingle(System.BitConverter.GetBytes(val), 0);
        }

        public static double SortableLongToDouble(long val)
        {
            if (val < 0)
                val ^= 0x7fffffffffffffffL;
            return System.BitConverter.Int64BitsToDouble(val);
        }
    }
}
