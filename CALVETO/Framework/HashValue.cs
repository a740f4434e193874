/*
 * Holds a hash digest that can be read either as bytes or as an uppercase hex string, converting
 * lazily between the two and caching whichever form was last set. The static ComputeHash methods
 * get a .NET HashAlgorithm from CreateAlgorithm, run it over a file, stream, UTF-8 text or byte
 * array, and wrap the digest with its HashType and implementation name. ToString and the Hex
 * setter form a round trip through a "tag:hex" text form. Standalone helpers convert bytes to and
 * from hex and to and from a Base32 alphabet packed least significant bit first.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace CALVETO.Framework
{
    public class HashValue : IEquatable<HashValue>
    {
        public override bool Equals(Object obj)
        {
            if (obj is HashValue hash)
                return Equals(hash);
            else
                return false;
        }
        public bool Equals(HashValue other) => this == other;
        public static bool operator ==(HashValue hash1, HashValue hash2)
        {
            // Two nulls are equal and a null never equals a non-null, so the Hex comparison below
            // never sees a null operand.
            if (hash1 is null && hash2 is null)
                return true;
            else if (hash1 is null)
                return false;
            else if (hash2 is null)
                return false;

            // Only Hex matters, compared without regard to case; Type and Implementation play no
            // part in equality.
            return string.Equals(hash1.Hex, hash2.Hex, StringComparison.OrdinalIgnoreCase);
        }
        public static bool operator !=(HashValue hash1, HashValue hash2) => !(hash1 == hash2);
        public override int GetHashCode()
        {
            // Uses the same case-insensitive comparer as ==, so values that compare equal also
            // hash equal; with neither form set the hash is 0.
            return Hex is null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Hex);
        }
        public override string ToString()
        {
            // Every SHA variant is written with the "sha1:" tag; the Hex setter recovers the exact
            // variant from the digit count, so the text still round-trips. Type none gives bare
            // hex.
            return (Type == HashType.md5) ? "md5:" + Hex
                 : (Type == HashType.sha1 || Type == HashType.sha256 || Type == HashType.sha384 || Type == HashType.sha512) ? "sha1:" + Hex
                 : Hex;
        }

        /// <summary>
        /// Maps a HashType to a new algorithm instance; a non-null implementation name goes to the
        /// named Create overload instead of the default one. Any other HashType, including none,
        /// throws ArgumentException.
        /// </summary>
        public static HashAlgorithm CreateAlgorithm(HashType hash_type, string implementation = null)
        {
            HashAlgorithm hash = null;

            switch (hash_type)
            {
                case HashType.md5:
                    hash = (implementation == null) ? (HashAlgorithm)MD5.Create()
                         : (HashAlgorithm)MD5.Create(implementation);
                    break;
                #pragma warning disable SYSLIB0021
                case HashType.sha1:
                    hash = (implementation == null) ? (HashAlgorithm)SHA1.Create()
                          : SHA1.Create(implementation);
                    break;
                case HashType.sha256:
                    hash = (implementation == null) ? (HashAlgorithm)SHA256.Create()
                          : SHA256.Create(implementation);
                    break;
                case HashType.sha384:
                    hash = (implementation == null) ? (HashAlgorithm)SHA384.Create()
                         : SHA384.Create(implementation);
                    break;
                case HashType.sha512:
                    hash = (implementation == null) ? (HashAlgorithm)SHA512.Create()
                          : SHA512.Create(implementation);
                    break;
                default:
                    throw new ArgumentException("hash_type");
                #pragma warning restore SYSLIB0021
            }
            return hash;
        }
        /// <summary>
        /// When a ready algorithm is passed, hash_type and implementation only label the result and
        /// are not checked against it. The file is opened read-only, must already exist, and is
        /// closed once hashed.
        /// </summary>
        public static HashValue ComputeHashFromFile(String file, HashType hash_type, string implementation = null, HashAlgorithm algorithm = null)
        {
            HashValue value = null;

            if (algorithm == null)
                algorithm = CreateAlgorithm(hash_type, implementation);

            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // Assigning _Data directly skips the copy the Data setter makes; ComputeHash
                // returns a new array that nothing else holds.
                value = new HashValue()
                {
                    Type = hash_type,
                    Implementation = implementation,
                    _Data = algorithm.ComputeHash(fs)
                };
            }

            return value;
        }
        public static HashValue ComputeHash(Stream stream, HashType hash_type, string implementation = null, HashAlgorithm algorithm = null)
        {
            HashValue value = new HashValue();
            value.Type = hash_type;

            if (algorithm == null)
                algorithm = CreateAlgorithm(hash_type, implementation);

            value.Implementation = implementation;
            // Hashes from the stream's current position to its end; the stream stays open and
            // belongs to the caller.
            value._Data = algorithm.ComputeHash(stream);

            return value;
        }
        public static HashValue ComputeHash(String text, HashType hash_type = HashType.sha1, string implementation = null, HashAlgorithm algorithm = null)
        {
            HashValue value = new HashValue();
            value.Type = hash_type;

            if (algorithm == null)
                algorithm = CreateAlgorithm(hash_type, implementation);

            value.Implementation = implementation;
            // Text is hashed as its UTF-8 bytes, so "é" is hashed as the two bytes C3 A9.
            value._Data = algorithm.ComputeHash(Encoding.UTF8.GetBytes(text));

            return value;
        }
        public static HashValue ComputeHash(byte[] bin, HashType hash_type = HashType.sha1, string implementation = null, HashAlgorithm algorithm = null)
        {
            HashValue value = new HashValue();
            value.Type = hash_type;

            if (algorithm == null)
                algorithm = CreateAlgorithm(hash_type, implementation);

            value.Implementation = implementation;
            value._Data = algorithm.ComputeHash(bin);

            return value;
        }

        /// <summary>
        /// Data and Hex are two views of one value: each setter stores its form and clears the
        /// other, and each getter rebuilds the missing form on first read and caches it.
        /// </summary>
        public byte[] Data 
        { 
            get
            {
                if (_Data == null && _Hex != null)
                    _Data = BinFromHex(_Hex);

                // Returns the stored array itself, not a copy as the setter makes.
                return _Data;
            }
            set
            {
                // Cloning keeps later changes to the caller's array from altering the stored
                // digest.
                _Data = (byte[])value?.Clone();
                _Hex = null;
            }
        }
        public string Hex 
        { 
            get
            {
                if (_Hex == null && _Data != null)
                    _Hex = BinToHex(_Data);

                return _Hex;
            }
            set
            {
                _Data = null;
                if (value == null)
                {
                    _Hex = null;
                    return;
                }

                // Text before the first colon is a type tag; e.g. "sha1:" followed by 64 digits
                // leaves only the digits in _Hex and sets Type to sha256. Without a colon Type
                // keeps its current value.
                int pos = value.IndexOf(':');
                _Hex = (pos >= 0) ? value.Substring(pos + 1) : value;

                if(pos>=0)
                {
                    var str = value.Substring(0, pos);

                    // The tag must match the enum name exactly, case included; an unknown tag sets
                    // Type to none but the digits are still kept.
                    if (str == "" + HashType.md5)
                        Type = HashType.md5;
                    else if(str == "" + HashType.sha1)
                    {
                        int len = _Hex.Length;

                        // Two hex digits per byte: 40, 64, 96 and 128 digits are the 20, 32, 48
                        // and 64-byte digests of SHA-1, SHA-256, SHA-384 and SHA-512; any other
                        // length gives none.
                        if (len > 64)
                            Type = (len == 96) ? HashType.sha384
                                 : (len == 128) ? HashType.sha512 : HashType.none;
                        else
                            Type = (len == 40) ? HashType.sha1
                                 : (len == 64) ? HashType.sha256 : HashType.none;
                    }
                    else Type = HashType.none;
                }
            }
        }
        public HashValue()
        {

        }
        /// <summary>
        /// The Data setter copies hash, so the caller's array stays independent of this value.
        /// </summary>
        public HashValue(byte[] hash, HashType hash_type = HashType.none, string implementation = null)
        {
            Type = hash_type;
            Implementation = implementation;
            Data = hash;
        }
        /// <summary>
        /// Type is set before Hex, so a tag inside hex overrides hash_type.
        /// </summary>
        public HashValue(string hex, HashType hash_type = HashType.none, string implementation = null)
        {
            Type = hash_type;
            Implementation = implementation;
            Hex = hex;
        }

        /// <summary>
        /// Backing stores for Data and Hex; writing them directly bypasses the copying and clearing
        /// done by the properties.
        /// </summary>
        public byte[] _Data;
        public String _Hex;
        public HashType Type;
        public string Implementation;

        #region BINHEX
        /// <summary>
        /// Drops any "tag:" prefix, then parses each pair of digits, in either case, as one byte;
        /// e.g. "md5:0aFF" gives {0x0A, 0xFF}.
        /// </summary>
        public static byte[] BinFromHex(string hex)
        {
            int pos;

            if ((pos = hex.IndexOf(':')) >= 0)
                hex = hex.Substring(pos + 1);

            byte[] data = new byte[hex.Length / 2 + hex.Length % 2];

            for (int z = 0; z * 2 < hex.Length; z++)
                data[z] = Byte.Parse(hex.Substring(z * 2, 2), System.Globalization.NumberStyles.HexNumber);

            return data;
        }
        public static string BinToHex(byte[] data)
        {
            // Output is exactly two uppercase digits per byte, taken from the table the static
            // constructor fills.
            StringBuilder sb = new StringBuilder(data.Length << 1);

            for (int z = 0; z < data.Length; z++)
                sb.Append(_ByteHexMemo[data[z]]);

            return sb.ToString();
        }

        /// <summary>
        /// The field initializer creating the 256-slot array runs before this body, so the table is
        /// full before any BinToHex call.
        /// </summary>
        static HashValue()
        {
            for (int z = 0; z <= 255; z++)
                _ByteHexMemo[z] = string.Format("{0:X2}", z);
        }

        static String[] _ByteHexMemo = new String[256];
        #endregion

        #region Base32
        /// <summary>
        /// The first character is the low 5 bits of the first byte; cc marks where the current
        /// 5-bit group ends inside the current byte, counting from bit 0, and above 8 the group
        /// spills into the next byte. E.g. {0xFF}: the low bits 31 give '7', then the top three
        /// bits 7 give 'H', so "7H". n bytes yield ceil(8n/5) characters.
        /// </summary>
        public static string ToBase32String(byte[] bytes)
        {
            char[] chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
            StringBuilder sb = new StringBuilder();
            int cc = 5;
            for (int i = 0; i < bytes.Length; ) {
                byte b;
                // The group crosses a byte boundary: take this byte's remaining top bits, then OR
                // in the next byte's low bits if a next byte exists.
                if (cc > 8) {
                    b = (byte)(bytes[i++] >> (cc - 5));
                    if (i != bytes.Length)
                        b = (byte)(((byte)(bytes[i] << (16 - cc)) >> 3) | b);
                    cc -= 3;
                } else if (cc == 8) {
                    b = (byte)(bytes[i++] >> 3);
                    cc -= 3;
                } else {
                    // The group lies inside the byte: shifting left by 8 - cc drops the bits above
                    // it, and shifting right by 3 leaves it in the low 5 bits.
                    b = (byte)((byte)(bytes[i] << (8 - cc)) >> 3);
                    cc += 5;
                }
                sb.Append(chars[b]);
            } 
            return sb.ToString();
        }

        /// <summary>
        /// Reverses ToBase32String: index holds pending bits with the first character lowest and cc
        /// counts how many are valid; each step emits the low 8 bits, then adds 5 bits per
        /// character until at least 8 are pending. The output has floor(5n/8) bytes, so trailing
        /// partial bits are dropped; e.g. "7H" decodes to 31 | 7&lt;&lt;5 = 255. ToUpper lets
        /// lowercase input decode the same.
        /// </summary>
        public static byte[] FromBase32String(string str)
        {
            byte[] bytes = new byte[str.Length * 5 / 8];
            str = str.ToUpper();

            // Two characters carry 10 bits, enough for one byte, so it is built directly without
            // the loop.
            if (str.Length < 3) {
                bytes[0] = (byte)("ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".IndexOf(str[0]) | "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".IndexOf(str[1]) << 5);
                return bytes;
            }

            int index = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".IndexOf(str[0]) | "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".IndexOf(str[1]) << 5;
            int cc = 10;
            for (int i = 2, j = 0; j < bytes.Length; j++) {
                bytes[j] = (byte)index;
                index >>= 8;
                cc -= 8;
                while (cc < 8 && i < str.Length) {
                    index |= "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".IndexOf(str[i++]) << cc;
                    cc += 5;
                }
            }
            return bytes;
        }
        #endregion
    }
}
