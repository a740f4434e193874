namespace WebLinkCollection
{
	public partial class LiveUpdate_RUS_FRA_76
	{
		/// <summary> Name of the form the module is asked to translate; none set means no table. </summary>
		public string Tag;

		// Names of the forms and controls the tables refer to.
		internal const string DuvalTraining_38_Form = "DuvalTraining_38_Form";
		internal const string SaturdayAM_60_Form = "SaturdayAM_60_Form";
		internal const string Button_52 = "Button_52";
		internal const string Button_53 = "Button_53";
		internal const string BMMClassLibrary_41_Property = "BMMClassLibrary_41_Property";
		internal const string Property_43 = "Property_43";
	}
}
