/*
 * Builds a localization module whose constructor chooses a string-to-string table for
 * BaseDictionary from the current locale, and adds static helpers that forward to framework calls.
 * The constructor reads the locale once and tests it against two candidates in turn. The first
 * test that passes assigns its table and returns, so at most one table is set. If the locale is
 * null, or neither test passes, BaseDictionary keeps the value it already had. The helpers share
 * no state with the constructor, and each one ignores its two integer arguments.
 */
namespace Localization
{
  using System;
  using System.Net;
  using System.Collections.Generic;
  using System.IO.Compression;
  using System.IO;
  using System.Security.Cryptography;
  internal sealed class LocalizationDictionaryModule : CALVETO.Localization.WinFormsDevExpressLocalizationModule
  {
    #pragma warning disable 1591

    public LocalizationDictionaryModule ()
    {
      string locale;
      // The locale is fetched and stored in one step, so both tests below use the same value; a
      // null result skips them both.
      if((locale = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(571,528)) != default(string))
      {
        if(Lucene.Net.Search.FilteredTermEnum.Ⴗ(locale,Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921546),950,1007))
        {
          // This table has six entries. A collection initializer calls Add for each pair, so two
          // decoded keys that came out equal would throw ArgumentException here and the
          // constructor would fail.
          BaseDictionary = new System.Collections.Generic.Dictionary<string, string>() {
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277240),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379924)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921644),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836490)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569802047),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512600)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167243),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906783)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477340),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833392)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277143),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379925)},
          };
          // Returning here stops the second test from running and replacing the table that was
          // just assigned.
          return;
        }
        // This is reached only when the first test fails, and it assigns a table with five entries
        // instead of six.
        if(Lucene.Net.Search.FilteredTermEnum.Ⴗ(locale,Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833462),949,1004))
        {
          BaseDictionary = new System.Collections.Generic.Dictionary<string, string>() {
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277241),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379926)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921592),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836493)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569802040),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512601)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167306),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906752)},
            {Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477341),Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833395)},
          };
          return;
        }
      }
    }

    /// <summary>
    /// Calls Dns.GetHostEntry, which blocks while the name is resolved and throws instead of
    /// returning null when the lookup fails.
    /// </summary>
    internal static IPHostEntry ResolveHost(string host, int key1, int key2)
    {
      return Dns.GetHostEntry(host);
    }

    /// <summary>
    /// char.IsDigit accepts any Unicode decimal digit, so '٣' (Arabic-Indic three) passes as well
    /// as '0'–'9'.
    /// </summary>
    internal static bool IsDigitChar(char value, int key1, int key2)
    {
      return char.IsDigit(value);
    }

    /// <summary>
    /// Activator.CreateInstance chooses the constructor that matches the types in args, and throws
    /// MissingMethodException when none matches.
    /// </summary>
    internal static object CreateInstanceOf(Type type, object[] args, int key1, int key2)
    {
      return Activator.CreateInstance(type, args);
    }

    /// <summary>
    /// Path.GetExtension keeps the leading period, so "report.txt" gives ".txt", and a null path
    /// gives null.
    /// </summary>
    internal static string GetFileExtension(string path, int key1, int key2)
    {
      return Path.GetExtension(path);
    }
    #pragma warning restore 1591
  }
}
