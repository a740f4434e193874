/*
 * Assigns a locale-specific table of six string pairs to the inherited BaseDictionary, and
 * provides static helpers that each make a single framework call. The constructor reads the
 * current locale once. It then compares that locale against two strings from
 * PropertySystemCommunication and installs the matching table. The helpers share no state, so they
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Lucene.Net.Index;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties;
using CALVETO.Localization;

namespace Localization
{
    #region DictionaryLocalizationModule (WinFormsDevExpressLocalizationModule)

    internal sealed class DictionaryLocalizationModule : WinFormsDevExpressLocalizationModule
    {
        public DictionaryLocalizationModule()
        {
            // A null locale returns early. BaseDictionary then keeps whatever the base class gave
            // it.
            string locale = KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(981, 1022);
            if (locale == null)
                return;

            // Both branches use the same six keys with different values. A locale matching neither
            // branch leaves BaseDictionary unchanged. The collection initializer calls Add, so two
            // keys that evaluate equal would throw ArgumentException here.
            if (locale == PropertySystemCommunication.DecodeString2(2134921546))
                BaseDictionary = new Dictionary<String, String>
                                     {
                                         {
                                             PropertySystemCommunication.DecodeLiteral(703277067),
                                             PropertySystemCommunication.GetDecodedString(257380066)
                                             },
                                         { PropertySystemCommunication.DecodeString2(2134921531), PropertySystemCommunication.DecryptString(1613836409) },
                                         { PropertySystemCommunication.DecryptString2(1569802134), PropertySystemCommunication.GetCachedString2(1875512759) },
                                         { PropertySystemCommunication.DecodeString(320167390), PropertySystemCommunication.GetCachedString(329906930) },
                                         { PropertySystemCommunication.DecodeString4(1169477233), PropertySystemCommunication.DecodeString3(1512833495) },
                                         { PropertySystemCommunication.DecodeLiteral(703277076), PropertySystemCommunication.GetDecodedString(257380067) }
                                     };
            else if (locale == PropertySystemCommunication.DecodeString3(1512833462))
                BaseDictionary = new Dictionary<String, String>
                                     {
                                         {
                                             PropertySystemCommunication.DecodeLiteral(703277067),
                                             PropertySystemCommunication.GetDecodedString(257380092)
                                             },
                                         { PropertySystemCommunication.DecodeString2(2134921531), PropertySystemCommunication.DecryptString(1613836408) },
                                         { PropertySystemCommunication.DecryptString2(1569802134), PropertySystemCommunication.GetCachedString2(1875512752) },
                                         { PropertySystemCommunication.DecodeString(320167390), PropertySystemCommunication.GetCachedString(329906931) },
                                         { PropertySystemCommunication.DecodeString4(1169477233), PropertySystemCommunication.DecodeString3(1512833494) },
                                         { PropertySystemCommunication.DecodeLiteral(703277076), PropertySystemCommunication.GetDecodedString(257380093) }
                                     };
        }

        internal static Type GetBaseType(Type type, Int32 key1, Int32 key2)
        {
            // This gives only the direct base type. Type.BaseType is null for Object and for
            // interfaces.
            return type.BaseType;
        }

        internal static Object GetResourceObject(ResourceManager resourceManager, String name, Int32 key1, Int32 key2)
        {
            // ResourceManager.GetObject returns null when no resource has this name for the
            // current UI culture.
            return resourceManager.GetObject(name);
        }

        internal static MouseButtons GetMouseButtons(Int32 key1, Int32 key2)
        {
            // This reads the buttons held down at the moment of the call, not the buttons from a
            // recorded event.
            return Control.MouseButtons;
        }

        internal static void SetVisualStyleBackColor(ButtonBase button, Boolean value, Int32 key1, Int32 key2)
        {
            button.UseVisualStyleBackColor = value;
        }

        internal static void ApplyClipboardAction(TextBoxBase textBox, Int32 key1, Int32 key2)
        {
            // The action is chosen by the XOR of the two keys. For example, key1 = 1 and key2 = 65
            // give 64, which pastes, and key1 = 1 and key2 = 64 give 65, which copies. Any other
            // result does nothing.
            switch (key2 ^ key1)
            {
                case 64:
                    textBox.Paste();
                    break;
                case 65:
                    textBox.Copy();
                    break;
            }
        }

        internal static DateTime ConvertFromFileTime(Int64 fileTime, Int32 key1, Int32 key2)
        {
            // The file time is converted to local time. A negative value, or one beyond DateTime's
            // range, throws ArgumentOutOfRangeException.
            return DateTime.FromFileTime(fileTime);
        }
    }

    #endregion
}
