#region Imports


#endregion Imports

namespace CALVETO.Localization
{
    /// <summary>
    /// Локализация для WinForms (DevExpress and built in controls)
    /// </summary>
    public partial class WinFormsLocalizationModule : LocalizationModule
    {
        #region Fields

        /// <summary>
        /// Characters used to split localized text values; shared by all instances of the module.
        /// </summary>
        /// <summary>
        /// Characters removed from the ends of localized text values.
        /// </summary>

        #endregion Fields
    }
}
