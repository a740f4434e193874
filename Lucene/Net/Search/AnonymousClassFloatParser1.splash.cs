namespace Lucene.Net.Search
{
	internal sealed partial class AnonymousClassFloatParser1
	{
		/// <summary> Sets a control's back colour (SplashWaitForm's designer). </summary>
		internal static void Ⴐ(System.Windows.Forms.Control control, System.Drawing.Color color, int key1, int key2)
		{
			while ((key2 ^ key1) != 40) { }
			control.BackColor = color;
		}
	}
}
