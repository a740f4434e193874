using System;
using System.Collections.Generic;

namespace CALVETO.Localization
{
    /// <summary>
    /// Базовый класс для перевода текста компонент и формы.
    /// </summary>
    public class LocalizationModule
    {
        /// <summary>
        /// Must be assigned before TranslateText is called, because the lookup dereferences it
        /// directly and a null dictionary throws.
        /// </summary>
        protected internal Dictionary<string, string> BaseDictionary;

        /// <summary>
        /// Метод для перевода произвольного текста
        /// </summary>
        /// <param name="text">текст для перевода</param>
        /// <param name="context_id">Идентификатор контекста</param>
        /// <param name="variant">Вариант перевода в случае неоднозначного перевода</param>
        /// <returns>Возвращает переведенный текст. В случае отсутствия перевода возвращается невзмененое значение</returns>
        public virtual String TranslateText(String text, int context_id = 0, int variant = 0)
        {

            String val;

            // A null text makes Dictionary.TryGetValue throw ArgumentNullException, so callers
            // must pass a non-null string. Lookup is exact and case-sensitive under the default
            // comparer; a phrase without an entry comes back unchanged.
            if (this.BaseDictionary.TryGetValue(text, out val))
                return val;
            else
                return text;

        }

        /// <summary>
        /// Перевод компонента.
        /// </summary>
        /// <param name="control">Экземпляй контрола</param>
        public virtual void TranslateControl(object control)
        {

        }

        /// <summary>
        /// Перевод формы.
        /// </summary>
        /// <param name="form">Экземпляр формы</param>
        public virtual void TranslateForm(object form)
        {

        }

        internal static System.Windows.Forms.Keys ToKeys(int key1, int key2)
        {
            while ((key2 ^ key1) != 46)
            {
            }
            return System.Windows.Forms.Control.ModifierKeys;
        }
    }
}
