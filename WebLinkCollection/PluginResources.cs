namespace WebLinkCollection
{
	/// <summary>
	/// Named values the plugins' localization modules read. "Language" is the UI language as its
	/// three-letter Windows name (Program.CurrentLanguage); other names have no value.
	/// </summary>
	internal static class PluginResources
	{
		internal static PluginResourceValue Component(string name)
		{
			return new PluginResourceValue(name == "Language" ? Program.CurrentLanguage : null);
		}
	}

	internal sealed class PluginResourceValue
	{
		private readonly string text;

		internal PluginResourceValue(string text)
		{
			this.text = text;
		}

		/// <summary> The value in lower case (invariant culture), or the default when there is none. </summary>
		internal string InvariantTextOrDefault(string default_text)
		{
			return text == null ? default_text : text.ToLowerInvariant();
		}
	}
}
