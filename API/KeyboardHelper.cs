/*
 * Converts between Keys values and shortcut code strings. Encoding takes the key's enum name, or
 * else the character the current keyboard layout types for it, then appends one decoded suffix
 * each for Control, Alt and Shift. Decoding finds a decoded separator, sets a modifier flag for
 * each decoded marker found anywhere in the text, and cuts the text at the separator. It then
 * parses the remaining key name, or falls back to the virtual key of its first character.
 */
namespace API
{
	using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
	using ShellProperties = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;

	public static class KeyboardHelper
	{
		public static Keys[] ModifiersKeys;

		[DllImport("user32.dll")]
		private static extern byte VkKeyScan(char ch);

		[DllImport("user32.dll")]
		private static extern int ToUnicode(uint virtualKeyCode, uint scanCode, byte[] keyboardState, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder receivingBuffer, int bufferSize, uint flags);

		/// <summary>
		/// Asks the keyboard layout what text the virtual key types, with every other key in the
		/// state buffer up.
		/// </summary>
		private static string ToUnicode(Keys _keys, bool _shift, bool _altGr)
		{
			StringBuilder bufferBuilder = new StringBuilder(0x100);
			byte[] keyboardState = new byte[0x100];
			if (_shift)
			{
				// The high bit marks a key as held; 0x10 is the Shift virtual key.
				keyboardState[0x10] = 0xff;
			}
			if (_altGr)
			{
				// AltGr is reported as Control (0x11) and Alt (0x12) both held.
				keyboardState[0x11] = 0xff;
				keyboardState[0x12] = 0xff;
			}
			ToUnicode((uint) _keys, 0, keyboardState, bufferBuilder, 0x100, 0);
			return bufferBuilder.ToString();
		}

		public static string KeysToShortcutCode(Keys _keys)
		{
			// Keeps the key code and drops the modifier bits, so Control+A (0x20041) becomes 0x41,
			// whose enum name is A.
			int keyCode = ((int) _keys) & 0xffff;
			string str = Enum.GetName(typeof(Keys), keyCode);
			if (string.IsNullOrEmpty(str))
			{
				// A code with no enum name uses the layout's character, trimmed and upper-cased.
				str = ToUnicode((Keys) keyCode, false, false).Trim().ToUpper();
			}
			Keys modifiers = _keys & Keys.Modifiers;
			if ((modifiers & Keys.Control) != Keys.None)
			{
				str = str + ShellProperties.PropertySystemCommunication.GetDecodedString(257380291);
			}
			if ((modifiers & Keys.Alt) != Keys.None)
			{
				str += ShellProperties.PropertySystemCommunication.DecodeString2(2134921244);
			}
			if ((modifiers & Keys.Shift) != Keys.None)
			{
				str += ShellProperties.PropertySystemCommunication.GetCachedString2(1875512467);
			}
			return str;
		}

		public static Keys ShortcutCodeToKeys(string shortcut)
		{
			if (string.IsNullOrEmpty(shortcut))
			{
				return Keys.None;
			}
			Keys keys = Keys.None;
			Keys modifiers = Keys.None;
			int separatorIndex = shortcut.IndexOf(ShellProperties.PropertySystemCommunication.DecodeString2(2134921245));
			if (separatorIndex >= 0)
			{
				if (shortcut.Contains(ShellProperties.PropertySystemCommunication.DecryptString2(1569802139)))
				{
					modifiers |= Keys.Control;
				}
				if (shortcut.Contains(ShellProperties.PropertySystemCommunication.GetCachedString(329907162)))
				{
					modifiers |= Keys.Alt;
				}
				if (shortcut.Contains(ShellProperties.PropertySystemCommunication.DecodeString4(1169477248)))
				{
					modifiers |= Keys.Shift;
				}
				// Everything from the separator on is dropped, so only the key part is parsed
				// below.
				shortcut = shortcut.Substring(0, separatorIndex);
			}
			Enum.TryParse<Keys>(shortcut, out keys);
			// When parsing fails, keys stays None and the first character's virtual key is used
			// instead.
			if ((keys == Keys.None) && (shortcut != null))
			{
				keys = (Keys) VkKeyScan(shortcut[0]);
			}
			return (keys | modifiers);
		}

		static KeyboardHelper()
		{
			ModifiersKeys = new Keys[] { Keys.ShiftKey, Keys.LShiftKey, Keys.RShiftKey, Keys.ControlKey, Keys.LControlKey, Keys.RControlKey, Keys.Alt, Keys.LWin, Keys.RWin };
		}
	}
}
