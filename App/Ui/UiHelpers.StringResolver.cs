/*
 * Turns integer ids into text at run time and routes single library calls through small static
 * wrappers. ResolveString maps an id to a slot by XOR and returns the cached string for that slot
 * if there is one. Otherwise it XORs the slot's stored characters against the shared keyCharsFour
 * array and caches the result. Each wrapper first loops until its two trailing int arguments XOR
 * to a fixed value. It then makes one call or property access on the Forms, DevExpress,
 * reflection, stream or hashing object it is given, so callers must pass a matching key pair or
 * the call never returns.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWizard;

namespace App.Ui
{
    internal sealed partial class UiHelpers
    {
        /// <summary>
        /// Returns the text for an id. The first request decodes it, and later requests for the
        /// same slot are served from decodedStrings. The id picks the slot and also offsets the
        /// key, so the key position used for each character depends on the id.
        /// </summary>
        internal static string ResolveString(int id)
        {
            // XOR with the constant gives the slot index; slots 0 through 39 have stored text in
            // the switch below, and any other index reaches the default case.
            int index = id ^ 1247475956;
            string result = decodedStrings[index];
            // A non-null entry means this slot was decoded earlier, so the decoding below runs
            // once per slot.
            if (result != null)
            {
                return result;
            }

            string encoded;
            switch (index)
            {
                case 0:
                    encoded = "";
                    break;
                case 1:
                    encoded = "ഞ࢘ۛ\u0BFC";
                    break;
                case 2:
                    encoded = "ԙ";
                    break;
                case 3:
                    encoded = "տʪ";
                    break;
                case 4:
                    encoded = "༕߫\u0530";
                    break;
                case 5:
                    encoded = "ྣࣻதö";
                    break;
                case 6:
                    encoded = "İ";
                    break;
                case 7:
                    encoded = "ை";
                    break;
                case 8:
                    encoded = "";
                    break;
                case 9:
                    encoded = "൰Ҹ༥Č۾ऑ";
                    break;
                case 10:
                    encoded = "";
                    break;
                case 11:
                    encoded = "";
                    break;
                case 12:
                    encoded = "Ԏ˿छෳtफ";
                    break;
                case 13:
                    encoded = "˹छඃ\u0001ड़º";
                    break;
                case 14:
                    encoded = "३ඨ*ज";
                    break;
                case 15:
                    encoded = "ඈ*छû";
                    break;
                case 16:
                    encoded = "";
                    break;
                case 17:
                    encoded = "भú୵Ձʽॎ";
                    break;
                case 18:
                    encoded = "";
                    break;
                case 19:
                    encoded = "";
                    break;
                case 20:
                    encoded = "";
                    break;
                case 21:
                    encoded = "";
                    break;
                case 22:
                    encoded = "४ඥ ॏî୵՚ʪॎඳ";
                    break;
                case 23:
                    encoded = "";
                    break;
                case 24:
                    encoded = "";
                    break;
                case 25:
                    encoded = "";
                    break;
                case 26:
                    encoded = "";
                    break;
                case 27:
                    encoded = "";
                    break;
                case 28:
                    encoded = "";
                    break;
                case 29:
                    encoded = "";
                    break;
                case 30:
                    encoded = "फ़න";
                    break;
                case 31:
                    encoded = "";
                    break;
                case 32:
                    encoded = "\tख¨ୗՃʽूජ";
                    break;
                case 33:
                    encoded = "ඁޣ࠭";
                    break;
                case 34:
                    encoded = "ࣛ";
                    break;
                case 35:
                    encoded = "བྷൻ";
                    break;
                case 36:
                    encoded = "";
                    break;
                case 37:
                    encoded = "ू";
                    break;
                case 38:
                    encoded = "";
                    break;
                case 39:
                    encoded = "\u0BC5";
                    break;
                // An index with no case leaves encoded null, and that null is passed on to
                // ControlHelpers.GetLength and UiHelpers2.GetCharAt unchanged.
                default:
                    encoded = null;
                    break;
            }

            // The output array is sized from the length reported for the stored text, so each
            // stored character yields one decoded character.
            int length = ControlHelpers.GetLength(encoded, 647, 682);
            char[] decoded = new char[length];
            char[] key = keyCharsFour;
            int keyLength = key.Length;
            for (int position = 0; position < length; position++)
            {
                // Each stored character is XORed with key[(position + id) % keyLength]; with id 5
                // and a key of length 4, position 2 uses key[3] and position 3 wraps to key[0].
                // The ushort cast keeps the result in the 16-bit char range.
                decoded[position] = (char)(ushort)(UiHelpers2.GetCharAt(encoded, position, 163, 190) ^ key[(position + id) % keyLength]);
            }

            result = new string(decoded);
            // Caching before returning lets the check at the top return this string on the next
            // call with the same id.
            decodedStrings[index] = result;
            return result;
        }

        /// <summary>
        /// Spins until keyA ^ keyB equals 27, then returns the AssemblyName of the given assembly.
        /// </summary>
        internal static AssemblyName GetAssemblyName(Assembly assembly, int keyA, int keyB)
        {
            // For example, keyA 10 and keyB 17 give 10 ^ 17 = 27 and pass at once; neither value
            // changes inside the loop, so any other pair loops without end.
            while ((keyB ^ keyA) != 27)
            {
            }
            return assembly.GetName();
        }

        /// <summary>
        /// True when every bit of flag is also set in value; the pair must XOR to 92.
        /// </summary>
        internal static bool HasFlagSet(Enum value, Enum flag, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 92)
            {
            }
            return value.HasFlag(flag);
        }

        /// <summary>
        /// The pair must XOR to 48, the same value AreTypesEqual requires.
        /// </summary>
        internal static string GetProceedText(BaseWelcomeWizardPage page, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 48)
            {
            }
            return page.ProceedText;
        }

        /// <summary>
        /// Loads an assembly from a raw image and its symbol bytes under the supplied Evidence; the
        /// pair must XOR to 121.
        /// </summary>
        internal static Assembly LoadAssembly(byte[] rawAssembly, byte[] rawSymbolStore, Evidence evidence, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 121)
            {
            }
            return Assembly.Load(rawAssembly, rawSymbolStore, evidence);
        }

        /// <summary>
        /// The pair must XOR to 85.
        /// </summary>
        internal static string GetFinishText(CompletionWizardPage page, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 85)
            {
            }
            return page.FinishText;
        }

        /// <summary>
        /// Marshal.Release decrements the reference count on the interface pointer and returns the
        /// new count; the pair must XOR to 43.
        /// </summary>
        internal static int ReleaseComObject(IntPtr pointer, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 43)
            {
            }
            return Marshal.Release(pointer);
        }

        /// <summary>
        /// The pair must XOR to 67.
        /// </summary>
        internal static string GetCaption(BackstageViewItem item, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 67)
            {
            }
            return item.Caption;
        }

        /// <summary>
        /// Returns the names of the assembly's manifest resources; the pair must XOR to 17.
        /// </summary>
        internal static string[] GetResourceNames(Assembly assembly, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 17)
            {
            }
            return assembly.GetManifestResourceNames();
        }

        /// <summary>
        /// The pair must XOR to 12.
        /// </summary>
        internal static TreeListNode GetNode(NodeEventArgs args, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 12)
            {
            }
            return args.Node;
        }

        /// <summary>
        /// Creates the MD5 implementation registered under the given name; the pair must XOR to 44.
        /// </summary>
        internal static MD5 CreateMd5FromText(string algorithmName, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 44)
            {
            }
            return MD5.Create(algorithmName);
        }

        /// <summary>
        /// The selector picks the case: 119 lowercases, 120 uppercases, and any other value spins.
        /// For example, keyA 1 with keyB 118 gives 119, which lowercases. Both use invariant
        /// culture rules.
        /// </summary>
        internal static string ChangeCase(string text, int keyA, int keyB)
        {
            int selector = keyB ^ keyA;
            while (selector != 119 && selector != 120)
            {
            }
            if (selector == 119)
            {
                return text.ToLowerInvariant();
            }
            return text.ToUpperInvariant();
        }

        /// <summary>
        /// Sets the error text and its icon type for the control; the pair must XOR to 86.
        /// </summary>
        internal static void ApplyError(DXErrorProvider provider, Control control, string errorText, ErrorType errorType, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 86)
            {
            }
            provider.SetError(control, errorText, errorType);
        }

        /// <summary>
        /// The pair must XOR to 114.
        /// </summary>
        internal static void SetToolTipController(EditorContainer container, ToolTipController controller, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 114)
            {
            }
            container.ToolTipController = controller;
        }

        /// <summary>
        /// The result is end minus start and is negative when start is later; the pair must XOR to
        /// 77.
        /// </summary>
        internal static TimeSpan GetElapsed(DateTime end, DateTime start, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 77)
            {
            }
            return end - start;
        }

        /// <summary>
        /// int.TryParse writes 0 to value on failure, so the caller's earlier value is replaced
        /// whether or not parsing succeeds; the pair must XOR to 6.
        /// </summary>
        internal static bool TryParseInt(string text, ref int value, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 6)
            {
            }
            return int.TryParse(text, out value);
        }

        /// <summary>
        /// Creates the default MD5 implementation; the pair must XOR to 75.
        /// </summary>
        internal static MD5 CreateMd5Instance(int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 75)
            {
            }
            return MD5.Create();
        }

        /// <summary>
        /// string.Concat treats null elements as empty; the pair must XOR to 19.
        /// </summary>
        internal static string JoinStrings(string[] parts, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 19)
            {
            }
            return string.Concat(parts);
        }

        /// <summary>
        /// The pair must XOR to 94.
        /// </summary>
        internal static string GetIntroductionText(WelcomeWizardPage page, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 94)
            {
            }
            return page.IntroductionText;
        }

        /// <summary>
        /// The pair must XOR to 36, the same value CopyStream requires, so one key pair serves both
        /// methods.
        /// </summary>
        internal static void SetStreamLength(Stream stream, long length, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 36)
            {
            }
            stream.SetLength(length);
        }

        /// <summary>
        /// Copies from the source's current position to its end into the destination; the pair must
        /// XOR to 36.
        /// </summary>
        internal static void CopyStream(Stream source, Stream destination, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 36)
            {
            }
            source.CopyTo(destination);
        }

        /// <summary>
        /// The pair must XOR to 38.
        /// </summary>
        internal static void SetEditValue(BaseEdit editor, object value, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 38)
            {
            }
            editor.EditValue = value;
        }

        /// <summary>
        /// ReadBytes returns fewer than count bytes when the stream ends first; the pair must XOR
        /// to 101.
        /// </summary>
        internal static byte[] ReadByteArray(BinaryReader reader, int count, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 101)
            {
            }
            return reader.ReadBytes(count);
        }

        /// <summary>
        /// The pair must XOR to 48.
        /// </summary>
        internal static bool AreTypesEqual(Type first, Type second, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 48)
            {
            }
            return first == second;
        }

        /// <summary>
        /// Returns a negative, zero or positive value for first before, equal to or after second;
        /// the pair must XOR to 53.
        /// </summary>
        internal static int CompareStrings(string first, string second, StringComparison comparison, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 53)
            {
            }
            return string.Compare(first, second, comparison);
        }

        /// <summary>
        /// The pair must XOR to 107.
        /// </summary>
        internal static void SetFilterPanelMode(TreeListOptionsView options, ShowFilterPanelMode mode, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 107)
            {
            }
            options.ShowFilterPanelMode = mode;
        }

        /// <summary>
        /// The pair must XOR to 78.
        /// </summary>
        internal static IEnumerator GetItemEnumerator(ReadOnlyCollectionBase collection, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 78)
            {
            }
            return collection.GetEnumerator();
        }

        /// <summary>
        /// The pair must XOR to 40.
        /// </summary>
        internal static int GetElementCount(ArrangedElementCollection collection, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 40)
            {
            }
            return collection.Count;
        }

        /// <summary>
        /// Insert returns the same builder, so calls can be chained; the pair must XOR to 52.
        /// </summary>
        internal static StringBuilder InsertText(StringBuilder builder, int index, string text, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 52)
            {
            }
            return builder.Insert(index, text);
        }

        /// <summary>
        /// The pair must XOR to 3.
        /// </summary>
        internal static string GetToolTip(BaseControl control, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 3)
            {
            }
            return control.ToolTip;
        }
    }
}
