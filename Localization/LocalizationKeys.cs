namespace Localization
{
    /// <summary>
    /// The names that the localization modules left over from other versions (DevExpressLocalizationModule,
    /// DevExpressLocalizationTable, WinFormsDictionaryLocalization) compare or look up. Those modules are
    /// never loaded (no form has their context); each name is the member's own name.
    /// </summary>
    internal static class SystemHardenNames
    {
        internal const string MoveCollectionForm = "MoveCollectionForm";
    }

    internal static class LocalizationConsts
    {
        /// <summary> Culture names (CultureInfo.Name). </summary>
        internal static class LanguageNames
        {
            internal const string Chinese = "zh-CN";
            internal const string English = "en-US";
        }
    }

    /// <summary> Keys of the message box's buttons. </summary>
    internal static class XtraMessageBoxFormLocalizer
    {
        internal const string Abort = "Abort";
        internal const string Ignore = "Ignore";
        internal const string No = "No";
        internal const string Ok = "Ok";
        internal const string Retry = "Retry";
        internal const string Yes = "Yes";
        internal const string Cancel = "Cancel";
    }

    /// <summary> Keys of the collection editor's texts. </summary>
    internal static class SR
    {
        internal const string TextNewSubgroup = "TextNewSubgroup";
        internal const string RollBackChanges = "RollBackChanges";
        internal const string TitleWebLinkTabs = "TitleWebLinkTabs";
        internal const string DeleteTabCollection = "DeleteTabCollection";
    }
}

namespace WebLinkCollection
{
    /// <summary> Element names of the program's XML documents (XLinqExtender.ForceRoot). </summary>
    internal static class InternalCollection
    {
        internal const string WebLink = "WebLink";
    }
}
