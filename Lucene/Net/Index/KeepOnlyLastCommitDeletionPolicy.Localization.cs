namespace Lucene.Net.Index
{
	public sealed partial class KeepOnlyLastCommitDeletionPolicy
	{
		/// <summary>
		/// Translates a form's captions with the localization module of the context id
		/// (LocalizationHelper.TranslateForm).
		/// </summary>
		internal static void ApplyFormTranslation(object form, int context_id, int key1, int key2)
		{
			while ((key2 ^ key1) != 43) { }
			CALVETO.Localization.LocalizationHelper.TranslateForm(form, context_id);
		}

		/// <summary> The current UI locale (LocalizationHelper.CurrentLocale), or null. </summary>
		internal static string GetCurrentLocale(int key1, int key2)
		{
			while ((key2 ^ key1) != 43) { }
			return CALVETO.Localization.LocalizationHelper.CurrentLocale;
		}
	}
}
