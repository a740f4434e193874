/*
 * Splits text into tokens made of letters plus any characters listed in the supplied charset
 * array, relying on CharTokenizer to call IsTokenChar for each character.
 */
namespace Lucene.Net.Analysis.Ru
{
	public class RussianLetterTokenizer : CharTokenizer
	{
		private char[] charset;
		
		
		public RussianLetterTokenizer(System.IO.TextReader _in, char[] charset)
			: base(_in)
		{
			this.charset = charset;
		}
		
		/// <summary> Collects letters and characters contained in the charset.
		/// </summary>
		protected internal override bool IsTokenChar(char c)
		{
			if (System.Char.IsLetter(c))
				return true;
			for (int i = 0; i < charset.Length; i++)
				if (c == charset[i])
					return true;
			return false;
		}
	}
}
