namespace Lucene.Net.Search
{
	public partial class BooleanScorer
	{
		public partial class ႳႭႼ
		{
			/// <summary>
			/// Text colour of the About box's licensee name. The original colour is not known;
			/// this is the system's control text colour.
			/// </summary>
			internal static System.Drawing.Color Ⴗ(int key1, int key2)
			{
				while ((key2 ^ key1) != 52) { }
				return System.Drawing.SystemColors.ControlText;
			}
		}
	}
}
