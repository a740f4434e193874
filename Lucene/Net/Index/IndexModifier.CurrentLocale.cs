namespace Lucene.Net.Index
{
	public partial class IndexModifier
	{
		/// <summary> The current UI locale (LocalizationHelper.CurrentLocale), or null. </summary>
		internal static string Ⴐ(uint key1, uint key2)
		{
			while ((key2 ^ key1) != 77) { }
			return CALVETO.Localization.LocalizationHelper.CurrentLocale;
		}
	}
}
