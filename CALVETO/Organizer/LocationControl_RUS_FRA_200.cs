/*
 * Fills the inherited BaseDictionary with translated strings for the location picker when the
 * module is constructed, choosing one of two three-entry sets by comparing the current locale with
 * strings fetched by numeric id. If the locale is null or matches neither string, BaseDictionary
 * is left as the base class set it.
 */
using System.Collections.Generic;
using CALVETO.Localization;
using App.Ui;

namespace CALVETO.Organizer
{
  /// <summary>
  /// Словарь локализации элемента выбора местоположения
  /// </summary>
  public class LocationControl_RUS_FRA_200 : WinFormsDevExpressLocalizationModule
  {
    #region Конструктор

    /// <summary>
    /// Заполняет словарь в зависимости от текущего языка
    /// </summary>
    public LocationControl_RUS_FRA_200()
    {
      string locale = LocalizationHelper.CurrentLocale;
      if (locale == null)
        return;

      // Each branch builds a new dictionary and replaces BaseDictionary.
      if (locale == OrgController.DecodeString(761513014))
      {
        // The collection initializer calls Add, so two keys that resolve to the same string would
        // throw ArgumentException here.
        BaseDictionary = new Dictionary<string, string>()
        {
          { WinFormsLocalizationModule.GetLocalizedString(1938005744), WinFormsLocalizationModule.GetLocalizedString(1938005745) },
          { OrgController.DecodeString(761513015), OrgController.DecodeString(761513012) },
          { WinFormsLocalizationModule.LookupString(2080427802), WinFormsLocalizationModule.LookupString(2080427803) }
        };
      }
      else if (locale == LayoutHelpers.ReadCachedString(1431988776))
      {
        BaseDictionary = new Dictionary<string, string>()
        {
          { WinFormsLocalizationModule.LookupString(2080427800), WinFormsLocalizationModule.LookupString(2080427801) },
          { WinFormsLocalizationModule.DecodeString(341851734), WinFormsLocalizationModule.DecodeString(341851735) },
          { LayoutHelpers.ReadCachedString(1431988777), LayoutHelpers.ReadCachedString(1431988778) }
        };
      }
    }

    #endregion Конструктор

    internal static bool TextMatches(string first, string second, int key1, int key2)
    {
      while ((key2 ^ key1) != 77)
      {
      }
      // string.Equals compares ordinally and case-sensitively, and returns true when both
      // arguments are null.
      return string.Equals(first, second);
    }
  }
}
