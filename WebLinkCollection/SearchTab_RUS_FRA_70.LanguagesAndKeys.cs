namespace WebLinkCollection
{
    public partial class SearchTab_RUS_FRA_70
    {
        // The interface languages of the two sets (3-letter codes, as in the class name).
        private const string SearchTab_First_Form = "RUS";
        private const string SearchTab_Second_Form = "FRA";

        // The keys: SearchTab's texts.
        private const string SearchTab_Key_1 = SearchTab.CaptionText;
        private const string SearchTab_Key_2 = SearchTab.QueryLabelText;
        private const string SearchTab_Key_3 = SearchTab.SearchButtonText;
        private const string SearchTab_Key_4 = SearchTab.SearchButtonToolTip;
        private const string SearchTab_Key_5 = SearchTab.ClearButtonText;
        private const string SearchTab_Key_6 = SearchTab.ClearButtonToolTip;
    }
}
