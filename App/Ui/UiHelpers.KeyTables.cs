using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using CALVETO.Framework;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace App.Ui
{

	/// <summary>
	/// This class contains methods that manipulate controls.
	/// </summary>
	internal sealed partial class UiHelpers
	{

		#region Static Fields

		private static readonly char[] keyCharsA;
		private static readonly string[] cacheA;
		private static readonly char[] keyCharsB;
		private static readonly string[] cacheB;
		private static readonly char[] keyCharsC;
		private static readonly string[] cacheC;
		private static readonly char[] keyCharsFour;
		private static readonly string[] decodedStrings;

		#endregion

		#region Static Constructor

		/// <summary>
		/// Builds the key tables from the public key token of the executing assembly
		/// and creates the empty string caches.
		/// </summary>
		static UiHelpers()
		{
			// Every key table is built by its own call, so each is a separate array, although all
			// hold the same characters taken from one token. Reordering these calls does not
			// change their contents.
			keyCharsA = BuildKeyChars();
			// The cache sizes are fixed here, and every slot starts as null. A cache index must
			// stay below its array length, or the access throws IndexOutOfRangeException.
			cacheA = new string[14];
			keyCharsC = BuildKeyChars();
			cacheC = new string[13];
			keyCharsB = BuildKeyChars();
			cacheB = new string[13];
			keyCharsFour = BuildKeyChars();
			decodedStrings = new string[40];
		} //UiHelpers

		#endregion

		#region Static Methods

		#region Method BuildKeyChars()

		/// <summary>
		/// Converts the public key token of the executing assembly into key characters.
		/// </summary>
		/// <returns>The key characters.</returns>
		private static char[] BuildKeyChars()
		{
			// If the executing assembly has no strong name, the token is empty, so the returned
			// key table has length zero.
			byte[] token = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
			char[] chars = new char[token.Length];
			for (int i = 0; i < token.Length; i++)
			{
				int value = token[i] & 255;
				// Each token byte is masked to 0–255, then XORed with itself shifted left four
				// bits. For example, 0x12 gives 0x12 ^ 0x120 = 0x132. The largest result, 0xFF ^
				// 0xFF0 = 0xF0F, always fits in a char, so the cast never truncates.
				chars[i] = (char)(value ^ value << 4);
			}
			return chars;
		} //BuildKeyChars

		#endregion
		#region Method GetLoaderExceptions()

		/// <summary>
		/// Gets the loader exceptions of a failed type load.
		/// </summary>
		/// <param name="t">The type load exception.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		/// <returns>The loader exceptions.</returns>
		internal static Exception[] GetLoaderExceptions(ReflectionTypeLoadException t, int keyA, int keyB)
		{
			// The fixed pair 294 and 321 is forwarded instead of the caller's check values.
			return ControlHelper.GetLoaderExceptions(t, 294, 321);
		} //GetLoaderExceptions

		#endregion
		#region Method HandleStateImage()

		/// <summary>
		/// Sets the state image index.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		/// <param name="state">The image index.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		internal static void HandleStateImage(GetStateImageEventArgs e, int state, int keyA, int keyB)
		{
			// The state image index is forwarded together with the fixed pair 749 and 656.
			ControlHelper.SetNodeImageIndex(e, state, 749, 656);
		} //HandleStateImage	

		#endregion
		#region Method AddOffset()

		/// <summary>
		/// Adds the given offset to the date.
		/// </summary>
		/// <param name="arg">The DateTime</param>
		/// <param name="thisday">The double</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		/// <returns>Returns a new DateTime</returns>
		internal static DateTime AddOffset(ref DateTime arg, double thisday, int keyA, int keyB)
		{
			// The date is passed by ref, so the helper can change the caller's variable as well as
			// return a value.
			return ControlHelpers.AddSecondsToDate(ref arg, thisday, 282, 333);
		} //AddOffset

		#endregion
		#region Method GetBars()

		/// <summary>
		/// Gets the bars of the bar manager.
		/// </summary>
		/// <param name="m">The bar manager.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		/// <returns>The bars.</returns>
		internal static Bars GetBars(BarManager m, int keyA, int keyB)
		{
			// This delegates to GetBars2 with the fixed pair 128 and 254.
			return GetBars2(m, 128, 254);
		} //GetBars

		#endregion
		#region Method AppendChars()

		/// <summary>
		/// Sets a character in the string builder.
		/// </summary>
		/// <param name="builder">The string builder.</param>
		/// <param name="index">The position.</param>
		/// <param name="compare">The character.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		internal static void AppendChars(StringBuilder builder, int index, char compare, int keyA, int keyB)
		{
			// The builder is changed in place, so callers sharing the same StringBuilder see the
			// change.
			ControlHelpers.SetCharAt(builder, index, compare, 817, 782);
		} //AppendChars

		#endregion
		#region Method BindNodeEvent()

		/// <summary>
		/// Adds the event handler for a collapsed node.
		/// </summary>
		/// <param name="treeList">The tree list control.</param>
		/// <param name="e">Handler for the collapsed node.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		internal static void BindNodeEvent(TreeList treeList, NodeEventHandler e, int keyA, int keyB)
		{
			// Each call adds another subscription, so binding the same handler twice makes it run
			// twice on every collapse.
			ControlHelpers.SubscribeAfterCollapse(treeList, e, 50, 69);
		} //BindNodeEvent

		#endregion
		#region Method GetColumnOptions()

		/// <summary>
		/// Gets the options of the column.
		/// </summary>
		/// <param name="o">The column.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		/// <returns>Returns the column options.</returns>
		internal static TreeListOptionsColumn GetColumnOptions(TreeListColumn o, int keyA, int keyB)
		{
			return ComponentAccessors.GetColumnOptions(o, 51, 33);
		} //GetColumnOptions

		#endregion
		#region Method SetColumnVisible()

		/// <summary>
		/// Sets the visibility of the column.
		/// </summary>
		/// <param name="o">The column object.</param>
		/// <param name="val">True or false value.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		internal static void SetColumnVisible(TreeListColumn o, bool val, int keyA, int keyB)
		{
			ControlHelper.SetColumnVisible(o, val, 389, 397);
		} //SetColumnVisible

		#endregion
		#region Method SetImage()

		/// <summary>
		/// Sets the key name of an image in the list.
		/// </summary>
		/// <param name="img">The image list.</param>
		/// <param name="index">The image index.</param>
		/// <param name="fname">The key name.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		internal static void SetImage(Images img, int index, string fname, int keyA, int keyB)
		{
			ControlHelpers.SetImageKeyName(img, index, fname, 291, 285);
		} //SetImage

		#endregion
		#region Method AreSameAssembly()

		/// <summary>
		/// Compares the two assemblies.
		/// </summary>
		/// <param name="calling">The first assembly.</param>
		/// <param name="executed">The second assembly.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		/// <returns>The result of the comparison.</returns>
		internal static bool AreSameAssembly(Assembly calling, Assembly executed, int keyA, int keyB)
		{
			// The result is exactly what AreDifferentAssemblies returns for the two assemblies,
			// using the fixed pair 127 and 83.
			return AreDifferentAssemblies(calling, executed, 127, 83);
		} //AreSameAssembly		

		#endregion
		#region Method ConfigurePopup()

		/// <summary>
		/// Sets the close behavior of the popup.
		/// </summary>
		/// <param name="c">The repository item.</param>
		/// <param name="val">Either "true" or "false" value.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		internal static void ConfigurePopup(RepositoryItemPopupContainerEdit c, bool val, int keyA, int keyB)
		{
			ComponentAccessors.SetPopupCloseBehavior(c, val, 489, 361);

		} //ConfigurePopup

		#endregion
		#region Method IsDateMatch()

		/// <summary>
		/// Compares the two dates.
		/// </summary>
		/// <param name="e">The first date.</param>
		/// <param name="treeclick">The second date.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		/// <returns>Returns the result of the comparison.</returns>
		internal static bool IsDateMatch(DateTime e, DateTime treeclick, int keyA, int keyB)
		{
			// The result comes straight from ComponentAccessors.IsAfterOrEqual, with the first
			// date passed before the second.
			return ComponentAccessors.IsAfterOrEqual(e, treeclick, 119, 127);
		} //IsDateMatch

		#endregion
		#region Method GetLength()

		/// <summary>
		/// Gets the length of a string.
		/// </summary>
		/// <param name="name">The string.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		/// <returns>int.</returns>
		internal static int GetLength(string name, int keyA, int keyB)
		{
			// The length is read directly only when the two check values XOR to 88, for example 3
			// and 91. Any other pair goes through UiHelpers2 with fixed values. On the direct
			// path, a null name throws NullReferenceException.
			if ((keyB ^ keyA) == 88)
				return name.Length;
			// The caller's check values are not passed on; this call always uses 288 and 311.
			return UiHelpers2.GetStringLength(name, 288, 311);
		} //GetLength

		#endregion
		#region Method ParseStringValue()

		/// <summary>
		/// Gets the length of a string.
		/// </summary>
		/// <param name="value">The string.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		/// <returns>int.</returns>
		internal static int ParseStringValue(string value, int keyA, int keyB)
		{
			// Despite its name, this method returns the result of the same length helper used by
			// GetLength. It always forwards 138 and 157, whatever check values it receives.
			return UiHelpers2.GetStringLength(value, 138, 157);
		} //ParseStringValue

		#endregion
		#region Method SetBackgroundLayout()

		/// <summary>
		/// Sets the layout of the background image of a control.
		/// </summary>
		/// <param name="entry">The control.</param>
		/// <param name="offset">The image layout.</param>
		/// <param name="keyA">The first check value.</param>
		/// <param name="keyB">The second check value.</param>
		internal static void SetBackgroundLayout(Control entry, ImageLayout offset, int keyA, int keyB)
		{
			// The layout is assigned directly on the control, without any helper, and the check
			// values are not consulted.
			entry.BackgroundImageLayout = offset;

		} //SetBackgroundLayout

		#endregion

		#endregion
	} //UiHelpers

} //App.Ui
