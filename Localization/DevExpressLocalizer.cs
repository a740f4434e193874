/*
 * Supplies culture-specific strings for DevExpress WinForms controls. It picks a base dictionary
 * once at construction from the current web culture and adds Russian plural forms for counted
 * messages at translation time; anything not handled here falls back to the base module.
 */
namespace Localization
{
	using System.Collections.Generic;
	using CALVETO;

#region class DevExpressLocalizer

	/// <summary>
	///   Локализация выводимых в интерфейс строк.
	/// </summary>
	sealed class DevExpressLocalizer : CALVETO.Localization.WinFormsDevExpressLocalizationModule
	{

		public DevExpressLocalizer()
		{

			string currentCulture = WebLinkCollection.WebHelper.CurrentCulture;

			// With no culture, or any culture other than exactly ru-ru or uk-ua in lower case,
			// BaseDictionary keeps whatever the base class set.
			if (currentCulture == null)
			{
				return;
			}

			if (currentCulture == "ru-ru")
			{
				BaseDictionary = new Dictionary<string, string>
					{
						{ 
							"Edit", "Проверка"
						}, 
						{ 
							"Select", "Выбрать"
						}, 
						{ 
							"Clear", "Очистить"
						}
					};
			}
			else if (currentCulture == "uk-ua")
			{
				BaseDictionary = new Dictionary<string, string>
					{
						{ 
							"uk.key.1", "uk.value.1"
						}, 
						{ 
							"uk.key.2", "uk.value.2"
						}, 
						{ 
							"uk.key.3", "uk.value.3"
						}
					};
			}

		}

		public override string TranslateText(string message, int index = 0, int count = 0)
		{
			string currentCulture = WebLinkCollection.WebHelper.CurrentCulture;

			// A zero count or a null message goes straight to the base translation.
			if (currentCulture == "ru-ru" && count != 0 && message != null)
			{
				if (message == "using block")
				{
					if (count == 1)
					{
						return "строка пропущено";
					}
					// The last decimal digit picks the form: count 3 gives строки, count 25 gives
					// строк, and a negative count gives a negative remainder and so the last form.
					int lastDigit = count % 10;
					if (lastDigit >= 1 && lastDigit <= 4)
					{
						return "строки пропущено";
					}
					return "строк пропущено";
				}

				if (message == "message.key.2")
				{
					if (count == 1)
					{
						return "строк пропущена";
					}
					int lastDigit = count % 10;
					if (lastDigit >= 1 && lastDigit <= 4)
					{
						return "строки пропущены";
					}
					return "строк пропущены";
				}
			}

			return base.TranslateText(message, index, count);
		}
	}
#endregion
}
