/*
 * Picks a table of localized strings for the DevExpress WinForms localization base class from the
 * current locale. The constructor reads a locale string and compares it with two encoded
 * identifiers. The first match sets BaseDictionary to one of two fifteen-entry tables, and any
 * other locale leaves it as the base class set it. A static constructor calls
 * RegisterAssemblyResolver before any instance exists. Two static helpers only forward to
 * ButtonPressedEventArgs.Button and WebResponse.GetResponseStream.
 */
using CALVETO.Localization;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using DevExpress.XtraEditors.Controls;
using Lucene.Net.Index;
using Lucene.Net.Search;
using PropertySystemCommunication = Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication;

namespace Localization
{
    internal sealed class ShellPropertyLocalizer : WinFormsDevExpressLocalizationModule
	{
		public ShellPropertyLocalizer()
		{
			// A null result skips both comparisons, so the constructor assigns no dictionary and
			// BaseDictionary keeps whatever the base class gave it.
			string text = KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(84, 127);
			if (text != null)
			{
				// The two comparisons act as an if/else chain. The first one that matches assigns
				// the dictionary and returns, so a locale can never pick up the second table as
				// well.
				if (FilteredTermEnum.Ⴗ(text, PropertySystemCommunication.DecodeString2(2134921546), 653, 724))
				{
					// The collection initializer calls Add for each pair, so two keys that decode
					// to the same string would throw ArgumentException and the constructor would
					// fail. Every key in this table must be distinct.
					this.BaseDictionary = new Dictionary<string, string>
					{
						{ PropertySystemCommunication.GetCachedString(329907190), PropertySystemCommunication.DecodeString(320167128) },
						{ PropertySystemCommunication.DecodeString3(1512833279), PropertySystemCommunication.DecodeString4(1169477482) },
						{ PropertySystemCommunication.GetDecodedString(257380328), PropertySystemCommunication.DecodeLiteral(703277312) },
						{ PropertySystemCommunication.DecryptString(1613836619), PropertySystemCommunication.DecodeString2(2134921272) },
						{ PropertySystemCommunication.GetCachedString2(1875512503), PropertySystemCommunication.DecryptString2(1569801857) },
						{ PropertySystemCommunication.GetCachedString(329907075), PropertySystemCommunication.DecodeString(320167131) },
						{ PropertySystemCommunication.DecodeString3(1512833332), PropertySystemCommunication.DecodeString4(1169477483) },
						{ PropertySystemCommunication.GetDecodedString(257380329), PropertySystemCommunication.DecodeLiteral(703277313) },
						{ PropertySystemCommunication.DecryptString(1613836548), PropertySystemCommunication.DecodeString2(2134921273) },
						{ PropertySystemCommunication.GetCachedString2(1875512793), PropertySystemCommunication.DecryptString2(1569802227) },
						{ PropertySystemCommunication.GetCachedString(329907191), PropertySystemCommunication.DecodeString(320167130) },
						{ PropertySystemCommunication.DecodeString3(1512833278), PropertySystemCommunication.DecodeString4(1169477480) },
						{ PropertySystemCommunication.GetDecodedString(257380330), PropertySystemCommunication.DecodeLiteral(703277314) },
						{ PropertySystemCommunication.DecryptString(1613836618), PropertySystemCommunication.DecodeString2(2134921274) },
						{ PropertySystemCommunication.GetCachedString2(1875512496), PropertySystemCommunication.DecryptString2(1569801858) }
					};
					return;
				}
				// This is only reached when the first comparison fails. If it fails too, the
				// constructor ends without touching BaseDictionary.
				if (FilteredTermEnum.Ⴗ(text, PropertySystemCommunication.DecodeString3(1512833462), 551, 638))
				{
					this.BaseDictionary = new Dictionary<string, string>
					{
						{ PropertySystemCommunication.GetCachedString2(1875512497), PropertySystemCommunication.DecryptString2(1569801859) },
						{ PropertySystemCommunication.GetCachedString(329906708), PropertySystemCommunication.DecodeString(320167125) },
						{ PropertySystemCommunication.DecodeString3(1512833273), PropertySystemCommunication.DecodeString4(1169477481) },
						{ PropertySystemCommunication.GetDecodedString(257380331), PropertySystemCommunication.DecodeLiteral(703277315) },
						{ PropertySystemCommunication.DecryptString(1613836621), PropertySystemCommunication.DecodeString2(2134921275) },
						{ PropertySystemCommunication.GetCachedString2(1875512498), PropertySystemCommunication.DecryptString2(1569801868) },
						{ PropertySystemCommunication.GetCachedString(329907192), PropertySystemCommunication.DecodeString(320167124) },
						{ PropertySystemCommunication.DecodeString3(1512833272), PropertySystemCommunication.DecodeString4(1169477486) },
						{ PropertySystemCommunication.GetDecodedString(257380268), PropertySystemCommunication.DecodeLiteral(703277324) },
						{ PropertySystemCommunication.DecryptString(1613836551), PropertySystemCommunication.DecodeString2(2134921276) },
						{ PropertySystemCommunication.GetCachedString2(1875512544), PropertySystemCommunication.DecryptString2(1569801869) },
						{ PropertySystemCommunication.GetCachedString(329907193), PropertySystemCommunication.DecodeString(320167127) },
						{ PropertySystemCommunication.DecodeString3(1512833275), PropertySystemCommunication.DecodeString4(1169477487) },
						{ PropertySystemCommunication.GetDecodedString(257380324), PropertySystemCommunication.DecodeLiteral(703277325) },
						{ PropertySystemCommunication.DecryptString(1613836620), PropertySystemCommunication.DecodeString2(2134921277) }
					};
					return;
				}
			}
		}

		/// <summary>
		/// C# runs the static constructor once, before the first instance is built or any static
		/// member is used. The resolver call therefore happens ahead of the locale lookup in the
		/// instance constructor.
		/// </summary>
		[SecuritySafeCritical]
		static ShellPropertyLocalizer()
		{
			CALVETO.Framework.IMessagesExtensions.RegisterAssemblyResolver();
		}

		/// <summary>
		/// key1 and key2 are ignored, and the result is just args.Button. A null args throws
		/// NullReferenceException.
		/// </summary>
		internal static EditorButton GetPressedButton(ButtonPressedEventArgs args, int key1, int key2)
		{
			return args.Button;
		}

		/// <summary>
		/// The extra integers have no effect here. The caller owns the returned stream and should
		/// close it so the response's resources are released. A null response throws
		/// NullReferenceException.
		/// </summary>
		internal static Stream OpenResponseStream(WebResponse response, int key1, int key2)
		{
			return response.GetResponseStream();
		}
	}
}
