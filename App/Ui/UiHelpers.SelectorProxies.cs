using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CALVETO.Framework;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace App.Ui
{
	/// <summary>
	/// Proxies that the callers use but that the first commit does not hold. Each runs only when
	/// keyA XOR keyB equals the value of the callers' literal pairs; any other pair spins forever.
	/// The selectors (DisposeStream, GetMessageParameter, SetBarOptionFlag) branch on the XOR and
	/// never hang. InsertText and GetToolTip also get the key-less form that UiHelpers2.KeylessForwarders.cs calls.
	/// </summary>
	internal sealed partial class UiHelpers
	{
		internal static void ApplyViewOption(TreeListOptionsView options, bool value, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 9)
			{
			}
			options.ShowFocusedFrame = value;
		}

		internal static string BuildLookupKey(string first, string second, string third, string fourth, int keyA, int keyB)
		{
			return string.Concat(first, second, third, fourth);
		}

		internal static SHA256 CreateSha256Hasher(int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 73)
			{
			}
			return ComponentAccessors.CreateSha256Hasher(306, 256);
		}

		/// <summary>
		/// A selector: an XOR of 119 (ProcessStream, after the data is copied) closes the stream,
		/// 118 (UiHelpers2.FlushStream and the finally blocks of BaseDataList.WriteToFile) disposes
		/// it. Any other value disposes it too, so no pair hangs.
		/// </summary>
		internal static void DisposeStream(Stream stream, int keyA, int keyB)
		{
			switch (keyB ^ keyA)
			{
				case 119:
					stream.Close();
					return;
				case 118:
				default:
					stream.Dispose();
					return;
			}
		}

		internal static char GetCharAt(string text, int index, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 57)
			{
			}
			return text[index];
		}

		internal static BarDockControls GetDockControls(BarManager manager, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 68)
			{
			}
			return manager.DockControls;
		}

		/// <summary>
		/// A selector: an XOR of 16 (ControlHelper.HandleWindowMessage) gives the message's LParam,
		/// 17 (StringDecoder.HandleWindowMessage) its HWnd. Any other value gives LParam, so no pair
		/// hangs. WParam has its own proxy, UiHelpers2.GetMessageWParam.
		/// </summary>
		internal static IntPtr GetMessageParameter(ref Message message, int keyA, int keyB)
		{
			switch (keyB ^ keyA)
			{
				case 17:
					return message.HWnd;
				case 16:
				default:
					return message.LParam;
			}
		}

		/// <summary>
		/// The length of the text (WinFormsLocalizationModule.ResolveLength falls back to the
		/// length helper for every other pair).
		/// </summary>
		internal static int ResolveStringCode(string text, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 95)
			{
			}
			return text.Length;
		}

		internal static void SetAllowLinkLighting(BarManagerProperties properties, bool value, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 86)
			{
			}
			properties.AllowLinkLighting = value;
		}

		internal static void SetAppearanceFont2(AppearanceObject appearance, Font font, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 61)
			{
			}
			appearance.Font = font;
		}

		/// <summary>
		/// A selector over two bar options: an XOR of 99 (StringDecoder.ApplyBarOptions) sets
		/// DrawDragBorder, 98 (OrgLocationControl.ApplyBarOptionFlags) sets DisableClose. Any other
		/// value takes the 99 branch, so no pair hangs.
		/// </summary>
		internal static void SetBarOptionFlag(BarOptions options, bool value, int keyA, int keyB)
		{
			switch (keyB ^ keyA)
			{
				case 98:
					options.DisableClose = value;
					return;
				case 99:
				default:
					options.DrawDragBorder = value;
					return;
			}
		}

		internal static void SetMaxItemId(BarManager manager, int maxItemId, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 71)
			{
			}
			manager.MaxItemId = maxItemId;
		}

		internal static void SetSkinName(UserLookAndFeel lookAndFeel, string skinName, int keyA, int keyB)
		{
			while ((keyB ^ keyA) != 39)
			{
			}
			lookAndFeel.SkinName = skinName;
		}

		/// <summary>
		/// Key-less form for UiHelpers2.AppendFormattedText (UiHelpers2.KeylessForwarders.cs).
		/// </summary>
		internal static StringBuilder InsertText(StringBuilder builder, int index, string text)
		{
			return InsertText(builder, index, text, 455, 499);
		}

		/// <summary>
		/// Key-less form for UiHelpers2.GetControlText (UiHelpers2.KeylessForwarders.cs).
		/// </summary>
		internal static string GetToolTip(BaseControl control)
		{
			return GetToolTip(control, 382, 381);
		}
	}
}
