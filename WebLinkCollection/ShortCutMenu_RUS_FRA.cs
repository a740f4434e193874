/*
 * Fills string tables for two WinForms localization modules by assigning BaseDictionary in each
 * constructor. Each constructor reads the current thread's Name, not its culture, and picks a
 * table for "ru-RU" or "fr-FR". Any other name, null included, matches no case, so this code
 * leaves BaseDictionary unassigned. The tables are built fresh on every construction, so the
 * thread must be named before the module is created.
 */
using CALVETO.Localization;
using System;
using System.Collections.Generic;
using System.Threading;

namespace WebLinkCollection {
  /// <summary>
  /// String table for the shortcut-edit dialog, keyed by the Russian UI phrases.
  /// </summary>
  public class ShortcutEdit_RUS_FRA_108 : WinFormsDevExpressLocalizationModule {
    public ShortcutEdit_RUS_FRA_108() {
      // Switching on a null Name is legal in C# and simply falls through every case.
      switch (Thread.CurrentThread.Name) {
        case "ru-RU":
          // Every Russian phrase maps to the string "0" rather than to a translation.
          BaseDictionary = new Dictionary<String, String>() {
                {"Создать группу","0"},
                {"OK","0"},
                {"Добавить группу","0"},
                {"Отменить","0"},
                {"Название группы","0"},
                {"Кликнуть эту группу для добавления в нее сайта","0"},
                {"Группа ссылок","0"},
                {"Выберите группу для создания новой ссылки","0"},
                {"Создать ссылку","0"},
                {"Новая классификация","0"},
                {"Создать ссылку в","0"},
                {"Введите название группы", "0"},
                {"Сохранить", "0"},
                {"Удалить", "0"},
                {"Нет ссылок в группе","0"},
                {"Группа ссылок найдена при попытке создания","0"}
            };
          break;
        case "fr-FR":
          // Keys repeat the Russian phrases of the ru-RU table, each paired with its French text.
          // The collection initializer calls Add, which throws ArgumentException on a repeated
          // key, so each phrase may appear only once.
          BaseDictionary = new Dictionary<String, String>() {
                {"Создать группу","Créer un groupe"},
                {"OK","OK"},
                {"Добавить группу","Ajouter un groupe"},
                {"Отменить","Annuler"},
                {"Название группы","Nom du groupe"},
                {"Кликнуть эту группу для добавления в нее сайта","Cliquer ici pour ajouter un site"},
                {"Группа ссылок","Groupe de recherche"},
                {"Выберите группу для создания новой ссылки","Sélectionner un groupe"},
                {"Создать ссылку","Créer une Recherche"},
                {"Новая классификация","Nouveau groupe"},
                {"Создать ссылку в","Créer une recherche dans"},
                {"Введите название группы", "Introduire le nom du groupe (obligatoire)"},
                {"Сохранить", "Enregistrer"},
                {"Удалить", "Supprimer"},
                {"Нет ссылок в группе","Aucune entrée dans le groupe"},
                {"Группа ссылок найдена при попытке создания","Un groupe de recherches existe déjà"}
                };
          break;
      }
    }
  }
  /// <summary>
  /// String table for the critical-error form, chosen the same way as the shortcut-edit table.
  /// </summary>
  public class CriticalErrorForm_RUS_FRA_75:WinFormsDevExpressLocalizationModule {
    public CriticalErrorForm_RUS_FRA_75() {
      switch (Thread.CurrentThread.Name) { 
        case "ru-RU":
      BaseDictionary = new Dictionary<String, String>() {
                {"Детали...","0"},
                {"File Last","0"},
                {"Стек вызова","0"},
                {"Просмотр в Windows","0"},
                {"Запись в реестре","0"},
                {"Версия продукта","0"},
                {"Отправление Agile","0"},
                {"Отказ...","0"},
                {"Сообщить об ошибке","0"}
                    };
          break;
        case "fr-FR":
      // Keys in this table are English or French phrases rather than the Russian ones in the ru-RU
      // table, each mapped to French text.
      BaseDictionary = new Dictionary<String, String>() {
                {"Détail...","Détails"},
                {"File Last","File Last"},
                {"Call Stack","Call Stack"},
                {"View into Windows Event","Vue dans les évènements Windows"},
                {"Registry Write","Ecriture dans la registrerie Windows"},
                {"Product Version","Version du produit"},
                {"Send Agile","Envoi Agile"},
                {"Ignore...","Ignorer"},
                {"Report Error","Reporter l'erreur"}
                    };
          break;
      }
    }
  }
}
