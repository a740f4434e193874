using System;

namespace Localization
{
	/// <summary>
	/// Entries of the paste (form-filler) menu: the clipboard text whole, as words or as lines, and
	/// the link or its data as words or as lines. Stored as hex text in the settings
	/// (LinkSettings.CustomizeMenuMode); 0 means every entry.
	/// </summary>
	[Flags]
	internal enum FormFillerCustomizeMenuEnum
	{
		None = 0,
		ClipboardText = 1,
		ClipboardTextAsWords = 2,
		ClipboardTextAsLines = 4,
		Link = 8,
		LinkDataAsWords = 16,
		LinkDataAsLines = 32,
	}
}
