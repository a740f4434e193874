/*
 * Keeps one current locale and a map from integer context ids to LocalizationModule instances, and
 * sends text, control and form translation to the module registered under a given id.
 * SetCurrentLocale must run first: it stores the locale, scans the given types or assemblies, and
 * keeps only the types whose name yields an id and a locale segment matching the current locale.
 * Until then, the locale is null and the map is empty, so every translation call returns its input
 * unchanged. The lock flag makes later SetCurrentLocale calls return null without effect, and
 * ExportToFile writes the dictionaries of the loaded modules as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Linq;
using System.Reflection.Emit;
using System.Security;
using CALVETO.Framework;
using CALVETO.Organizer;
using App.Ui;
namespace CALVETO.Localization
{
    /// <summary>
    /// Класс, реализующий основные функции для локализации приложения
    /// </summary>
    public static class LocalizationHelper
    {
        [SecuritySafeCritical]
        static LocalizationHelper()
        {
            IMessagesExtensions.RegisterAssemblyResolver();
            // The first entry is null, and current_locale starts as null, so TranslateControl,
            // TranslateForm and Localize all skip translation until a locale is set. The other two
            // decoded entries are also locales that are never translated.
            strs = new string[] { null, WinFormsLocalizationModule.DecodeString(341851733), OrgController.DecodeString(761512989) };
            // An empty map makes lookups made before SetCurrentLocale find no module, rather than
            // throwing.
            localizationModules = new Dictionary<int, LocalizationModule>();
        }
        /// <summary>
        /// Языки, для которых перевод не выполняется
        /// </summary>
        static readonly string[] strs;
        /// <summary>
        /// Блокировка смены языка
        /// </summary>
        static bool locked = false;
        /// <summary>
        /// Текущий язык
        /// </summary>
        static string current_locale = null;        
            
        /// <summary>
        /// Текущий язык
        /// </summary>
        public static string CurrentLocale
        {
            get
            {
                return current_locale;
            }
            // Only SetCurrentLocale assigns the locale, so it cannot change once locked is true.
            private set { current_locale = value; }
        }
        /// <summary>
        /// Установка языка, возвращает список обработанных классов
        /// </summary>
        /// <param name="locale">Язык</param>
        /// <param name="lock_locale">Блокировка языка, если активен подобный флаг - язык более не сможет измениться</param>
        /// <param name="classes">Коллекция ваших классов для обработки, если null - будет произведен анализ всех классов сборок из assemblies</param>
        /// <param name="assemblies">Коллекция ваших сборок, которые будут проанализированы, если classes == null</param>
        public static IEnumerable<Type> SetCurrentLocale(
            string locale,
            bool lock_locale = true,
            IEnumerable<Type> classes = null,
            IEnumerable<Assembly> assemblies = null)
        {
            // locked is set only at the end of a completed call, and lock_locale defaults to true,
            // so by default only the first call takes effect.
            if (locked)
                return null;

            // The locale is stored before the scan because the name matching below compares each
            // module's locale segment against it.
            CurrentLocale = IMessagesExtensions.NormalizeName(locale, 1012, 1019);
            #region Обработка списка языков
            if (classes == null)
            {
                List<Type> typeList = new List<Type>();
                // Passing both classes and assemblies as null throws here, after CurrentLocale has
                // already been replaced.
                if (assemblies == null)
                    throw new ArgumentNullException(WinFormsLocalizationModule.DecodeString(341851769));

                foreach (Assembly assembly in assemblies)
                {
                    try
                    {
                        Type moduleType = typeof(LocalizationModule);
                        // When GetTypes throws, that assembly adds no types and the loop moves on
                        // to the next assembly.
                        foreach (Type type in assembly.GetTypes())
                        {
                            if (!ApplicationInstanceMutex.IsRegisteredType(type, 597, 550))
                                continue;

                            // A type is kept only if it passes the registration check and one of
                            // two comparisons with LocalizationModule.
                            if (OrgIndexSelectorPopup.AreTypesCompatible(type, moduleType, 733, 751) ||
                                PIDL.AreTypesEqual(type, moduleType, 543, 593))
                            {
                                try
                                {
                                    typeList.Add(type);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch (ReflectionTypeLoadException exception)
                    {
                        ErrorStateInfo.GetLoaderExceptions(exception, 275, 285);
                    }
                    catch
                    {
                    }
                }

                // From here, classes is the collected type list, so the fallback call below reuses
                // it without scanning the assemblies again.
                classes = typeList;
            }
            #endregion

            #region Обработка списка модулей
            // The new map is built separately and swapped in at the end, so readers never see a
            // half-filled map.
            Dictionary<int, LocalizationModule> modules = new Dictionary<int, LocalizationModule>();
            foreach (Type type in classes)
            {
                try
                {
                    string name = OrgIndexItem.GetMemberDisplayName(type, 965, 904);
                    int id = 0;
                    // A negative position means the marker is absent, and the type is skipped.
                    int idIndex = FailInfo.CompareStrings(name, WinFormsLocalizationModule.GetLocalizedString(1938005714), 174, 139);
                    if (idIndex < 0)
                        continue;

                    // The id is read from the text that begins just past the id marker. A type
                    // whose id does not parse is skipped.
                    if (!PIDL.TryParseIndex(BaseDataObject.FormatText(name, idIndex + 1, 140, 213), ref id, 25, 3))
                        continue;

                    int localeIndex = MessageInfo.CompareStrings(name, OrgController.DecodeString(761512991), 297, 331);
                    if (localeIndex < 0)
                        continue;

                    // The locale segment starts one character after the locale marker and ends
                    // just before the id marker. For example, markers at positions 10 and 14 give
                    // a start of 11 and a length of 3.
                    string moduleLocale = IMessagesExtensions.NormalizeName(
                        WinFormsDevExpressLocalizationModule.FormatText(name, localeIndex + 1, idIndex - localeIndex - 1, 441, 462),
                        224, 239);
                    // A later type with the same id overwrites the earlier module. An exception
                    // for one type skips only that type.
                    if (LocationControl_RUS_FRA_200.TextMatches(moduleLocale, CurrentLocale, 611, 558))
                        modules[id] = (LocalizationModule)ControlHelper.CreateDefaultInstance(type, 734, 694);
                }
                catch (ReflectionTypeLoadException exception)
                {
                    UiHelpers.GetLoaderExceptions(exception, 360, 332);
                }
                catch
                {
                }
            }
            #endregion

            // The replaced map drops every module that was loaded for the previous locale.
            localizationModules = modules;
            // When nothing matched and the locale equals one particular value, the method retries
            // once with another locale. That retry is still allowed because locked has not been
            // set yet, and its return value is ignored.
            if (localizationModules.Count == 0 &&
                UiHelpers2.AreNamesEqual(CurrentLocale, OrgController.DecodeString(761512988), 510, 442))
            {
                SetCurrentLocale(WinFormsLocalizationModule.DecodeString(341851750), lock_locale, classes, assemblies);
            }

            // The method returns every candidate type it considered, not only the ones that became
            // modules.
            locked = lock_locale;
            return classes;
        }
            
        

        /// <summary>
        /// Выполняет локализацию компонента по его типу. Компонент должен поддерживать перевод <see cref="TranslateForm"/>
        /// </summary>
        /// <param name="control">Компонент</param>
        /// <param name="context_id">Идентификатор языка, используемый локализационной формой</param>
        public static void TranslateControl(Object control, int context_id)
        {
            try
            {
                // Any exception from the module is swallowed, so a failed translation leaves the
                // control as it was.
                if (strs.Contains(CurrentLocale))
                    return;

                if (localizationModules.ContainsKey(context_id))
                    localizationModules[context_id].TranslateControl(control);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Выполняет локализацию формы по её типу. Форма должна поддерживать перевод <see cref="TranslateForm"/>
        /// </summary>
        /// <param name="form">Компонент</param>
        /// <param name="context_id">Идентификатор языка, используемый локализационной формой</param>
        public static void TranslateForm(Object form, int context_id)
        {
            try
            {
                // The checks are the same as in TranslateControl, but they dispatch to the
                // module's TranslateForm.
                if (strs.Contains(CurrentLocale))
                    return;

                if (localizationModules.ContainsKey(context_id))
                    localizationModules[context_id].TranslateForm(form);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Выполняет локализацию текста на текущий язык
        /// </summary>
        /// <param name="text">Текст, который должен быть локализован</param>
        /// <param name="context_id">Идентификатор языка, используемый локализационной формой</param>
        /// <param name="variant">Вариант перевода</param>
        public static string Localize(this string text, int context_id = 0, int variant = 0)
        {
            // A negative context id means the text is never translated. The default id of 0
            // selects module 0.
            if (context_id < 0)
                return text;

            if (strs.Contains(CurrentLocale))
                return text;

            if (!localizationModules.ContainsKey(context_id))
                return text;

            LocalizationModule localizationModule;
            try
            {
                localizationModule = localizationModules[context_id];
                // context_id and variant are passed through unchanged, so each module decides how
                // to handle variants.
                return localizationModule.TranslateText(text, context_id, variant);
            }
            catch
            {
                // Any failure inside the module yields the original text, so callers always
                // receive a string.
                return text;
            }
        }
        /// <summary>
        /// Выполняет экспорт словарей модулей локализации в файл
        /// </summary>
        /// <param name="file_path">Путь к файлу для экспорта</param>
        public static void ExportToFile(string file_path)
        {
            // With no modules loaded, the builder stays empty and the file is written with no
            // content.
            StringBuilder builder = new StringBuilder();
            foreach (LocalizationModule localizationModule in localizationModules.Values)
            {
                // Each module gets a header made of resource strings around its display text, then
                // one line per entry of its BaseDictionary.
                builder.Append(MessageInfo.GetResourceString(464, 439));
                builder.Append(MessageInfo.GetResourceString(324, 291));
                builder.Append(OrgIndexSelectorPopup.ResolveDisplayText(localizationModule, 993, 928));
                builder.Append(MessageInfo.GetResourceString(835, 804));
                builder.Append(MessageInfo.GetResourceString(284, 379));
                // Entries are written in the dictionary's enumeration order, as key, two separator
                // pieces, value and a terminator.
                foreach (KeyValuePair<string, string> current in localizationModule.BaseDictionary)
                {
                    builder.Append(current.Key);
                    builder.Append(MessageInfo.GetResourceString(319, 344));
                    builder.Append(LayoutHelpers.ReadCachedString(1431988750));
                    builder.Append(current.Value);
                    builder.Append(ControlHelpers.FormatCode(30, 109));
                }
            }

            // File.WriteAllText creates the file or overwrites an existing one.
            File.WriteAllText(file_path, builder.ToString());
        }
        
        /// <summary>
        /// Текущие модули локализации
        /// </summary>
        static Dictionary<int, LocalizationModule> localizationModules;
    }
}
