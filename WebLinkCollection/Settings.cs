using System.Configuration;

namespace WebLinkCollection
{
	/// <summary>
	/// Application settings (the program's .exe.config, section WebLinkCollection.Settings): the
	/// folders, below the program's local-profile folder, that the local-profile browsers use as
	/// their profile.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("OperaLocalProfile")]
		public string OperaLocalProfilePath
		{
			get { return (string)this["OperaLocalProfilePath"]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("FirefoxLocalProfile")]
		public string FirefoxLocalProfilePath
		{
			get { return (string)this["FirefoxLocalProfilePath"]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("ChromeLocalProfile")]
		public string ChromeLocalProfilePath
		{
			get { return (string)this["ChromeLocalProfilePath"]; }
		}
	}
}
