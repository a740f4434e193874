namespace API
{
	public static partial class ShellHelper
	{
		/// <summary>
		/// The characters that open and close a {parameter} in a link (see URLInfo.ParametersRegexPattern);
		/// a link holding any of them needs its parameters filled in before it opens.
		/// </summary>
		public static readonly char[] URLSymbolsPossible = new char[] { '{', '}' };
	}
}
