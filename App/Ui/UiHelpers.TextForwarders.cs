/*
 * Puts static forwarding methods on UiHelpers, each taking two trailing integer arguments. Most
 * ignore those two and call a helper on another class, passing their other inputs plus a fixed
 * integer pair of their own. ResolveObjectCode is the only one that reads them, to pick which call
 * to make.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Ui;
using System.IO;
using System.Globalization;
using CALVETO.Framework;


namespace App.Ui
{
    internal sealed partial class UiHelpers
    {
		/// <summary>
		/// keyA and keyB are not read here, so the value a caller passes for them has no effect.
		/// </summary>
		internal static int IndexOfChar(string text, char value, int keyA, int keyB)
		{
			return ControlHelper.FindCharIndex(text, value, 819, 832);
		}

		internal static int ScaleSize(ref Size size, int keyA, int keyB)
		{
			return ControlHelpers.GetSizeDimension(ref size, 122, 27);
		}

		internal static string ReplaceChars(string text, char oldChar, char newChar, int keyA, int keyB)
		{
			return ControlHelper.ReplaceChars(text, oldChar, newChar, 913, 1021);
		}

		internal static bool HandlesEqual(IntPtr first, IntPtr second, int keyA, int keyB)
		{
			return ControlHelper.CompareHandles(first, second, 452, 482);
		}

		internal static TableLayoutColumnStyleCollection GetColumnStyles(TableLayoutPanel panel, int keyA, int keyB)
		{
			return ComponentAccessors.GetColumnStyles(panel, 203, 248);
		}

		internal static string GetCultureName(CultureInfo culture, int keyA, int keyB)
		{
			return UiHelpers2.GetCultureDisplayName(culture, 122, 32);
		}

		internal static CultureInfo GetCulture(int keyA, int keyB)
		{
			return ControlHelper.GetInvariantCulture(569, 546);
		}

		/// <summary>
		/// Returns nothing; value goes straight to this class's SetRowCount.
		/// </summary>
		internal static void ResetLayout(TableLayoutPanel panel, int value, int keyA, int keyB)
		{
			SetRowCount(panel, value, 610, 600);
		}

		internal static Size GetPreferredSize(Control control, int keyA, int keyB)
		{
			return ControlHelper.GetControlSize(control, 668, 641);
		}

		internal static char[] CreateCharArray(int keyA, int keyB)
		{
			return UiHelpers2.InvalidFileNameChars(264, 277);
		}

		internal static int ReadInt(BinaryReader reader, int keyA, int keyB)
		{
			return ControlHelpers.ReadInt(reader, 246, 170);
		}

		internal static byte ParseByte(string text, NumberStyles styles, int keyA, int keyB)
		{
			return ControlHelper.ParseByte(text, styles, 968, 921);
		}

		internal static int ResolveObjectCode(object value, int keyA, int keyB)
		{
			// XOR of the two keys selects the call: keyA 1 and keyB 36 give 37, the marshal-size
			// path; keyA 2 and keyB 36 give 38, the hash-code path.
			switch (keyB ^ keyA)
			{
			case 37:
				return ComponentAccessors.GetMarshalSize(value, 215, 234);
			case 38:
				return GetObjectHashCode(value, 401, 462);
			// Any other combination returns 0 with no call made, for example equal keys, whose XOR
			// is 0.
			default:
				return 0;
			}
		}

		internal static object IconToObject(Icon icon, int keyA, int keyB)
		{
			return ControlHelpers.CloneIcon(icon, 148, 234);
		}

		internal static Icon HandleToIcon(IntPtr handle, int keyA, int keyB)
		{
			return ControlHelpers.IconFromHandle(handle, 495, 511);
		}

		/// <summary>
		/// GetCultureInfos lives on this same partial class, not on a separate helper.
		/// </summary>
		internal static CultureInfo[] GetCultures(CultureTypes types, int keyA, int keyB)
		{
			return GetCultureInfos(types, 47, 21);
		}
	}
}
