/*
 * Holds static read-only string and character arrays for a partial localization module class,
 * shared by all its instances.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;

namespace CALVETO.Localization
{
	public partial class WinFormsLocalizationModule : LocalizationModule
	{
		/// <summary>
		/// Static readonly fixes only the array reference once the type is initialized; the array
		/// elements can still be changed.
		/// </summary>
		private static readonly char[] Delimiters;

		private static readonly string[] ResourceKeys;
		private static readonly char[] TrimChars;

		private static readonly string[] CultureNames;
		private static readonly char[] Delimiters2;

		private static readonly string[] ControlNames;
	}
}
