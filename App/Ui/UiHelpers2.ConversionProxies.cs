/*
 * Each method wraps a single property read or write, or a single framework call, on a WinForms,
 * DevExpress, System.IO, reflection or delegate object. Every method takes a trailing key1/key2
 * pair, but only ApplyTreeListViewOption reads them, using their XOR to choose which property to
 * set. Four methods forward to UiHelpers and one to GetStringLength here, each passing its own
 * fixed key pair instead of the caller's. The methods keep no state, so the order of calls does
 * not matter.
 */
namespace App.Ui
{
	internal sealed partial class UiHelpers2
	{
		internal static void ApplyTreeListColumnOption( global::DevExpress.XtraTreeList.Columns.TreeListOptionsColumn options, bool value, int key1, int key2 )
		{
			// The caller's key1 and key2 are dropped, and UiHelpers.SetAllowMove always receives
			// this fixed pair instead.
			UiHelpers.SetAllowMove(options, value, 455, 438);
		}

		internal static void ApplyTreeListColumnFilterOption( global::DevExpress.XtraTreeList.Columns.TreeListOptionsColumnFilter options, bool value, int key1, int key2 )
		{
			UiHelpers.SetAllowAutoFilter(options, value, 498, 456);
		}

		internal static void StreamImageCollection( global::DevExpress.Utils.ImageCollection collection, global::DevExpress.Utils.ImageCollectionStreamer streamer, int key1, int key2 )
		{
			UiHelpers.SetImageStream(collection, streamer, 888, 841);
		}

		internal static int GetTextLength( string text, int key1, int key2 )
		{
			// Routes through GetStringLength, which ignores its keys and returns text.Length, so a
			// null text throws NullReferenceException.
			return GetStringLength(text, 437, 418);
		}

		internal static char ReadCharacter( string text, int index, int key1, int key2 )
		{
			// As in the other UiHelpers forwards, the caller's keys are replaced by a fixed pair
			// while text and index pass through unchanged.
			return UiHelpers.GetCharAt(text, index, 448, 505);
		}

		internal static void SetAutoScaleMode( global::System.Windows.Forms.ContainerControl control, global::System.Windows.Forms.AutoScaleMode mode, int key1, int key2 )
		{
			control.AutoScaleMode = mode;
		}

		internal static void SetAutoSizeMode( global::System.Windows.Forms.UserControl control, global::System.Windows.Forms.AutoSizeMode mode, int key1, int key2 )
		{
			control.AutoSizeMode = mode;
		}

		internal static void SetControlText( global::System.Windows.Forms.Control control, string text, int key1, int key2 )
		{
			control.Text = text;
		}

		internal static int GetStringLength( string text, int key1, int key2 )
		{
			return text.Length;
		}

		internal static string ConvertObjectToString( object value, int key1, int key2 )
		{
			// A null value throws NullReferenceException, since there is no fallback string.
			return value.ToString();
		}

		internal static string JoinStrings( string first, string second, string third, int key1, int key2 )
		{
			// C# concatenation treats any null argument as an empty string, so JoinStrings(null,
			// "a", null, …) returns "a".
			return first + second + third;
		}

		internal static global::DevExpress.XtraEditors.PopupContainerEdit GetOwnerEdit( global::DevExpress.XtraEditors.PopupContainerControl control, int key1, int key2 )
		{
			return control.OwnerEdit;
		}

		internal static void SetToolTipInfo( global::DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs args, global::DevExpress.Utils.ToolTipControlInfo info, int key1, int key2 )
		{
			args.Info = info;
		}

		internal static void AddLinkRange( global::DevExpress.XtraBars.LinksInfo links, global::DevExpress.XtraBars.LinkPersistInfo[] items, int key1, int key2 )
		{
			links.AddRange(items);
		}

		/// <summary>
		/// Taking the Message by ref lets WParam be read without copying the struct.
		/// </summary>
		internal static global::System.IntPtr GetMessageWParam( ref global::System.Windows.Forms.Message message, int key1, int key2 )
		{
			return message.WParam;
		}

		internal static int ConvertIntPtrToInt( global::System.IntPtr value, int key1, int key2 )
		{
			// The explicit IntPtr-to-int conversion throws OverflowException when a 64-bit value
			// does not fit in an int.
			return (int)value;
		}

		internal static global::DevExpress.LookAndFeel.UserLookAndFeel GetLookAndFeel( global::DevExpress.XtraBars.BarAndDockingController controller, int key1, int key2 )
		{
			return controller.LookAndFeel;
		}

		internal static void SetUseDefaultLookAndFeel( global::DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, bool value, int key1, int key2 )
		{
			lookAndFeel.UseDefaultLookAndFeel = value;
		}

		internal static void SetCloseOnOuterMouseClick( global::DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit item, bool value, int key1, int key2 )
		{
			item.CloseOnOuterMouseClick = value;
		}

		internal static void ApplyTreeListViewOption( global::DevExpress.XtraTreeList.TreeListOptionsView options, bool value, int key1, int key2 )
		{
			// The XOR of the two keys picks the property. Keys 100 and 18 give 118 and set
			// ShowRoot, while 100 and 17 give 117 and set ShowVertLines. Any other result leaves
			// options unchanged.
			switch (key2 ^ key1)
			{
			case 118:
				options.ShowRoot = value;
				break;
			case 117:
				options.ShowVertLines = value;
				break;
			}
		}

		internal static global::System.Reflection.Assembly GetCurrentAssembly( int key1, int key2 )
		{
			return global::System.Reflection.Assembly.GetExecutingAssembly();
		}

		internal static global::System.Delegate CombineDelegates( global::System.Delegate first, global::System.Delegate second, int key1, int key2 )
		{
			// Delegate.Combine returns the other argument when one is null, and returns null when
			// both are null.
			return global::System.Delegate.Combine(first, second);
		}

		internal static long SeekStream( global::System.IO.Stream stream, long offset, global::System.IO.SeekOrigin origin, int key1, int key2 )
		{
			// Returns the stream's new position after the seek.
			return stream.Seek(offset, origin);
		}

		internal static global::System.Type ResolveTypeFromHandle( global::System.RuntimeTypeHandle handle, int key1, int key2 )
		{
			return global::System.Type.GetTypeFromHandle(handle);
		}

		internal static void SetToolTipText( global::DevExpress.XtraEditors.BaseControl control, string text, int key1, int key2 )
		{
			control.ToolTip = text;
		}

		internal static global::System.Delegate RemoveDelegate( global::System.Delegate source, global::System.Delegate value, int key1, int key2 )
		{
			// Returns null when removing value empties the invocation list, and returns source
			// unchanged when value is not in it.
			return global::System.Delegate.Remove(source, value);
		}

		internal static global::System.Type GetObjectType( object value, int key1, int key2 )
		{
			return value.GetType();
		}

		internal static int GetControlHeight( global::System.Windows.Forms.Control control, int key1, int key2 )
		{
			return control.Height;
		}

		internal static global::System.IO.FileStream OpenFileStream( string path, global::System.IO.FileMode mode, global::System.IO.FileAccess access, global::System.IO.FileShare share, int key1, int key2 )
		{
			// The returned FileStream is owned by the caller, who must dispose it to release the
			// file handle and share lock.
			return global::System.IO.File.Open(path, mode, access, share);
		}

		internal static unsafe void* ConvertIntPtrToPointer( global::System.IntPtr value, int key1, int key2 )
		{
			return (void*)value;
		}

		internal static string DecodeBytesToString( global::System.Text.Encoding encoding, byte[] bytes, int key1, int key2 )
		{
			// Encoding.GetString throws ArgumentNullException when bytes is null.
			return encoding.GetString(bytes);
		}

		internal static int GetPointY( ref global::System.Drawing.Point point, int key1, int key2 )
		{
			// Taking the Point by ref reads Y without copying the struct.
			return point.Y;
		}

		internal static bool DirectoryExists( string path, int key1, int key2 )
		{
			// Returns false instead of throwing for null, empty or malformed paths, and also when
			// the caller lacks permission.
			return global::System.IO.Directory.Exists(path);
		}

		internal static global::DevExpress.XtraBars.BarOptions GetBarOptions( global::DevExpress.XtraBars.Bar bar, int key1, int key2 )
		{
			return bar.OptionsBar;
		}
	}
}
