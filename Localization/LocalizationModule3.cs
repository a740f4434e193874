/*
 * Sets BaseDictionary from the current web culture at construction: "fr" and "nl" each get their
 * own two-entry map, while any other culture keeps whatever the base class provides.
 */
using System.Collections.Generic;
using CALVETO.Localization;
using WebLinkCollection;

namespace Localization
{
	/// <summary>
	/// Loads new language for entire Modules
	/// </summary>
	internal sealed class LocalizationModule3:WinFormsDevExpressLocalizationModule
	{
		/// <summary>
		/// Instantiates this class
		/// </summary>
		public LocalizationModule3()
		{
			// Read once here, so later culture changes don't affect this instance.
			string culture = WebHelper.CurrentCulture;
			if (culture == null)
				return;
			// Comparison is exact and case-sensitive, so "fr-FR" or "FR" leaves BaseDictionary
			// unchanged.
			if (culture == "fr")
				BaseDictionary = new System.Collections.Generic.Dictionary<string, string> { { "JV5W2N9Q", "frBE" }, { "8P2QC4D", "fr-BEL" } };
			else if (culture == "nl")
				BaseDictionary = new System.Collections.Generic.Dictionary<string, string> { { "JV5W2N9Q", "nlBE" }, { "8P2QC4D", "nl-BEL" } };
		}
	}
}
