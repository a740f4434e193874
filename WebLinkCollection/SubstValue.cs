/*
 * Holds a text value paired with an optional numeric code page, kept in step with a combined Code
 * string. Setting Code parses it into Value and Codepage, while setting Value or Codepage rebuilds
 * Code, so these setters re-enter each other. Equality, ordering, implicit string conversion and
 * serialization use Code, whereas ToString gives only Value.
 */
namespace WebLinkCollection {

	using System;
	using System.Runtime.Serialization;
	using System.Text;
	using Strings = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;


	[Serializable()]
	public class SubstValue : IComparable, IComparable<SubstValue>, ISerializable {

		private string code;
		private string value;
		private int codepage;

		public string Code {
			get {
				return code;
			}
			set {
				// Splits at the first colon: "text:1252" gives Value "text" and Codepage 1252,
				// while an unparsable suffix, as in "a:b", gives Value "a" with codepage 0 and
				// Code keeps "a:b".
				int index = value != null ? value.IndexOf(':') : -1;
				if (index >= 0) {
					this.value = value.Substring(0, index);
					int parsed = 0;
					if (int.TryParse(value.Substring(index + 1), out parsed)) {
						Codepage = parsed;
					} else {
						codepage = 0;
					}
				} else {
					this.value = value;
					codepage = 0;
				}
				// Assigned last, so the raw input overwrites any Code that the Codepage setter
				// rebuilt above.
				code = value;
			}
		}

		public string Value {
			get {
				return value;
			}
			set {
				// Code is rebuilt only on a change, and a zero codepage makes Code equal to Value
				// alone.
				if (value != this.value) {
					this.value = value;
					Code = codepage == 0 ? Value : Value + Strings.DecodeString2(2134921594) + codepage.ToString();
				}
			}
		}

		public int Codepage {
			get {
				return codepage;
			}
			set {
				if (value != codepage) {
					codepage = value;
					Code = codepage == 0 ? Value : Value + Strings.GetCachedString(329906762) + codepage.ToString();
				}
			}
		}

		public string Codename() {
			// A zero code page maps to a fixed name from Strings instead of an encoding lookup.
			if (Codepage == 0) {
				return Strings.DecryptString(1613836757);
			}
			return Encoding.GetEncoding(Codepage).WebName;
		}

		public Encoding GetEncoding() {
			return Encoding.GetEncoding(Codepage);
		}

		public static implicit operator SubstValue(string value) {
			return new SubstValue(value);
		}

		public static implicit operator string(SubstValue subst) {
			if (subst == (SubstValue)null) {
				return null;
			}
			return subst.Code;
		}

		public static bool operator ==(SubstValue subst1, SubstValue subst2) {
			if ((object)subst1 == null && (object)subst2 == null) {
				return true;
			}
			if ((object)subst1 == null || (object)subst2 == null) {
				return false;
			}
			// Ordinal comparison of Code, so equal Values with different code pages are unequal.
			return subst1.Code == subst2.Code;
		}

		public static bool operator !=(SubstValue subst1, SubstValue subst2) {
			if ((object)subst1 == null && (object)subst2 == null) {
				return false;
			}
			if ((object)subst1 == null || (object)subst2 == null) {
				return true;
			}
			return subst1.Code != subst2.Code;
		}

		public int CompareTo(SubstValue other) {
			string otherCode = other == (SubstValue)null ? null : other.Code;
			return string.Compare(Code, otherCode);
		}

		/// <summary>
		/// Objects that are not SubstValue compare as a null code, which string.Compare sorts
		/// first.
		/// </summary>
		public int CompareTo(object obj) {
			SubstValue other = obj as SubstValue;
			string otherCode = other == (SubstValue)null ? null : other.Code;
			return string.Compare(Code, otherCode);
		}

		public SubstValue() {
		}

		public SubstValue(string code) {
			Code = code;
		}

		public SubstValue(string value, int codepage) {
			Value = value;
			Codepage = codepage;
		}

		/// <summary>
		/// Only Code is stored, and the Code setter derives Value and Codepage again on load.
		/// </summary>
		public SubstValue(SerializationInfo info, StreamingContext context) {
			Code = info.GetString(Strings.DecryptString2(1569801771));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			info.AddValue(Strings.DecodeString2(2134921348), Code);
		}

		public override string ToString() {
			return Value;
		}
	} // SubstValue

} // WebLinkCollection
