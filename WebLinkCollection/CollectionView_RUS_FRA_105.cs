/*
 * Supplies a Russian text dictionary to the shared localization module, choosing one of two
 * English-to-Russian tables based on the running application's product name. The constructor holds
 * all the logic. It compares Application.ProductName against two fixed names and assigns the
 * matching table to the inherited BaseDictionary property. Because the choice is made once, at
 * construction, the product name must already be final when the module is created.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using CALVETO.Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// Модуль русификации элементов управления DevExpress
    /// </summary>
    public class CollectionView_RUS_FRA_105 : WinFormsDevExpressLocalizationModule
    {
        /// <summary>
        /// Selection uses exact, case-sensitive string equality on the product name. If the name
        /// matches neither literal, this constructor assigns nothing, so BaseDictionary keeps
        /// whatever value the base class gave it.
        /// </summary>
        public CollectionView_RUS_FRA_105()
        {
            // In WinForms, Application.ProductName is read from the entry assembly's product
            // attribute. A name that differs by a single character or a trailing space skips this
            // branch.
            if (Application.ProductName == "Календарь доброго здоровья")
            {
                // Keys are matched exactly as written, so "File" and "File:" are separate entries
                // and each needs its own line. The collection initializer calls Add for each pair,
                // so repeating a key already present in this table would throw ArgumentException
                // when the module is constructed. Two of the keys are DevExpress type names rather
                // than visible captions.
                BaseDictionary = new Dictionary<string, string>()
            {
                {"OK","Да"},
                {"Cancel","Нет"},
                {"Yes","Да"},
                {"No","Нет"},
                {"Move to the beginning of line","Перейти в начало строки"},
                {"Move to the end of line","Перейти в конец строки"},
                {"Move a character to the left","Передвинуть на символ влево"},
                {"Move a character to the right","Передвинуть на символ вправо"},
                {"Move to the text end","Перейти в конец текста"},
                {"Move to the next line","Следующая строка"},
                {"Scroll a line up","Листнуть строку вверх"},
                {"Scroll a line down","Листнуть строку вниз"},
                {"Scroll a page up","Страница вверх"},
                {"Scroll a page down","Страница вниз"},
                {"Delete all text","Удалить весь текст"},
                {"Toggle overwrite mode","Перекл. режима перезаписи"},
                {"Delete a character","Удалить символ"},
                {"Delete word (whitespace or any other separator)","Удалить слово (пробел или другой разделитель)"},
                {"Delete all text to the end of the line","Удалить текст до конца строки"},
                {"Delete to the beginning of the word to the left of caret","Удалить до конца слова слева от каретки"},
                {"Vertical tab","Табуляция по вертикали"},
                {"File","Файл"},
                {"File:","Файл:"},
                {"Font","Шрифт"}, 
                {"DevExpress.XtraBars.Bars.BarBaseNameCollection", "Панели инструментов"},
                {"DevExpress.XtraBars.Bars.BarNameCollection", "Панели инструментов"}, 
                {"Underline Text Strikeout","Подчеркнутый Зачеркнутый"},
                {"Italic Script","Курсив Скорипт"},
                {"Century Gothic","Век Готик"},
                {"Footlight MT Light","Светлый шрифт"},
                {"MV Boli","Фоновая надпись"},
                {"Edwardian Script ITC","Edwardian Script ITC"},
                {"Bodoni MT Black Italic","Жирный курсив"},
                {"Damage",@"Эмоции"},
                {"Safety frame efficiency","Защитная рама"},
                {"Airbag pedestrian safety","Кинематика"},
                {"Safety belt used by passengers",@"Мощность двигателя"},
                {"Broken Glass","Пыль"},
                {"Frame Damage","Дым"},
                {"Door Frame is Jammed","Пламя"},
                {"Window will shatter","Пробитое лобовое стекло"},
                {"Dented / Wrinkled Panels","Дефект покраски"},
                {"Flat Tire / Tire Damage","Плохой воздух"},
                {"Broken Off Parts","Обугленный капот"},
                {"Flames and Smoke","Разбитые фары"},
                {"Doors are Jammed","Обгорелая шина"},
                {"Maintenance *","Убит точно"},
                {"Engine","Сломанная поршневая"},
                {"Smoke Damage","Заклинивание руля"},
            };
            }
            // This is a separate if rather than an else-if. Both tests compare the same value
            // against different literals, so at most one branch runs and the order of the two
            // blocks does not affect the result.
            if (Application.ProductName == "Меню смысловых галлюцинаций")
            {
                // This table shares several keys with the first one, such as "Damage", "File:" and
                // "Smoke Damage", but maps them to different values. For example, under this
                // product name "Damage" resolves to "Эффект" instead of "Эмоции". The key
                // "Maintenance" here does not match "Maintenance *" from the first table, because
                // keys must be identical.
                BaseDictionary = new Dictionary<string, string>()
            {
                {"Tubular Rivet", "Трубчатые капельницы"},
                {"Scrape Defect", "Диагноз поставлен"},
                {"Skip Position", "Пропустить позицию"},
                {"Light Rust", "Лёгкое похмелье"},
                {"Human Touch", "Едва коснувшись"},
                {"Well Rounded", "Хорошо округлённый"},
                {"Jam is jammed", "Клиническая смерть"},
                {"Damage", "Эффект"},
                {"File:", "Макулатура:"},
                {"Smoke Damage", "Балалайка"},
                {"Maintenance", "Поддержание"},
                {"Paint Defect", "Заворот рулона"},
                {"Displacement", "Передвижная мертвецкая"},
                {"Sweated title", "Забыл как зовут"},
                {"Swelling & Distortion of title", "Язык удваивается"},
                {"Bad movement", "Привилегии"},
                {"Intermittent movements", "Практиковать ораторскоре искуство"},
                {"Strong deflection", "Синтезатор Хриплый"},
                {"Frame Damage", "Ребенок"},
                {"Airbag pedestrian safety", "Отходняки"},
                {"Safety frame efficiency", "Улучшение внешности"},
                {"Steering", "Чревовещание"},
                {"Fist size rust", "Зеленушку"},
                {"Small Tire Puncture – On Tire", "Укусил Пух"},
                {"Small Puncture (still inflated)", "Кризис ожжиданий"},
                {"Establishment", "Назначено"},
                {"Alignment", "Разговор с начальником"},
                {"Stain Remover", "Протирание заднего фасада"},
                {"Change", "Замены"},
                {"Refilling a little vinegar", "простых вещей"},
                {"Adjustment", "Предпочтения"},
                {"Remount", "Пилки на лобзик"},
                {"Burning Clutch", "Нервы"},
                {"Brake Fluid", "Клей силикатный"},
                {"Brake Pad Wear", "Хлорку"},
                {"Extension", "Орден"},
                {"Tidy up", "Не Грех"},
                {"Interference", "Поснимать Спортивные Штаны"},
                {"Change of trim", "Активировав обратную передачу"},
                {"Change of equipment", "Погубит дерни"},
                {"Gasket", "Запиздошит"},
                {"SVID", "Подотрет"},
                {"Minor pollution from gasses", "Отклеятся Крылышки"},
                {"Silently removing putty", "Вывихнет"},
                {"Free Space", "Опоясается"}};
            }
        }
    }
}
