/*
 * Wraps a text encoding chosen by codepage number or by name, with implicit conversions so an int
 * or a string can stand wherever an EncodeInfo is expected. Codepage 0 means the system default
 * encoding, and the Encoding object is resolved on first read and then cached.
 */
using System.Text;

namespace WebLinkCollection
{
    public class EncodeInfo
    {
        /// <summary>
        /// Zero selects Encoding.Default. Setting this after Encoding has been read does not change
        /// the cached encoding.
        /// </summary>
        public int Codepage;
        Encoding _encoding;
        public Encoding Encoding
        {
            get
            {
                if (_encoding == null)
                    _encoding = Codepage == 0 ? Encoding.Default : Encoding.GetEncoding(Codepage);
                return _encoding;
            }
        }

        public static implicit operator EncodeInfo(int codepage)
        {
            return new EncodeInfo(codepage);
        }
        public static implicit operator EncodeInfo(string encoding)
        {
            return new EncodeInfo(encoding);
        }
        public static implicit operator string(EncodeInfo encode_info)
        {
            return encode_info.ToString();
        }
        public static implicit operator int(EncodeInfo encode_info)
        {
            return encode_info.Codepage;
        }

        public EncodeInfo(int codepage)
        {
            Codepage = codepage;
        }
        /// <summary>
        /// Codepage is taken from the resolved encoding, so ToString reports the named encoding.
        /// </summary>
        public EncodeInfo(string encoding)
        {
            // A null name leaves Codepage at 0 and _encoding unset, so the instance acts as the
            // system default.
            if (encoding != null)
            {
                _encoding = Encoding.GetEncoding(encoding);
                Codepage = _encoding.CodePage;
            }
        }

        public override string ToString()
        {
            // For example, codepage 0 gives "System Default", and any other codepage gives the
            // encoding's display name.
            if (Codepage == 0)
                return "System Default";
            else
                return Encoding.EncodingName;
        }
    }
}
