namespace MedFileConstants
{
	/// <summary>
	/// The UI language as the localization modules compare it: the three-letter Windows language
	/// name, upper case (Program.CurrentLanguage).
	/// </summary>
	internal static class LocalizationClient
	{
		public const string RUS = "RUS";
		public const string FRA = "FRA";
		public const string ENG = "ENU";

		public static string CurrentLanguage
		{
			get { return WebLinkCollection.Program.CurrentLanguage; }
		}
	}
}
