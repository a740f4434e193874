/*
 * Static forwarding methods that pass calls for wizard page text, hashing, assembly loading,
 * control text, error providers, popup containers, list columns, delegates, string joins, waits
 * and string comparison on to helper classes. Each method ignores the two trailing int arguments
 * it receives and passes its own fixed pair of int constants to the helper instead, so callers'
 * values for those arguments have no effect. No method in this part keeps state, and every result
 * comes straight from the helper it calls.
 */
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;
namespace App.Ui
{
    using System;
    using System.Drawing.Text;
    using System.Threading;
    using System.Resources;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Security.Cryptography.X509Certificates;
    using System.Reflection.Emit;
	using DevExpress.XtraEditors;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraBars;
	using System.ComponentModel.Design;
	using DevExpress.Utils;
	using System.Security.Cryptography;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.Data.Filtering;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraSplashScreen;
	using DevExpress.Data.Filtering.Helpers;
	using DevExpress.XtraEditors.Popup;
	using System.Xml.Serialization;
	internal sealed partial class StringDecoder
    {
        /// <summary>
        /// Being static readonly, these arrays can be assigned only in a static initializer or
        /// static constructor of this partial class; none of the methods shown here read them.
        /// </summary>
        private static readonly char[] TrimChars;
        private static readonly char[] SplitChars2;
        private static readonly char[] SplitChars;
        private static readonly char[] MaskChars;
        internal static string GetWelcomePageText(DevExpress.XtraWizard.BaseWelcomeWizardPage page, int key1, int key2)
        {
			
			// The page is passed through with a fixed argument pair, and key1 and key2 are not
			// used.
			return UiHelpers.GetProceedText( page , 0x2f5, 0x2c5 ) ; 
        }
        internal static byte[] ComputeHashBytes(System.Security.Cryptography.HashAlgorithm algorithm, byte[] buffer, int key1, int key2)
        {
            // The algorithm and buffer go through unchanged, and the returned bytes are whatever
            // the accessor produces; nothing is checked or copied here.
            return CALVETO.Framework.ComponentAccessors.ComputeHashBytes(algorithm, buffer, 0x1ca, 0x1df);
        }
        internal static System.Reflection.Assembly LoadAssembly(byte[] rawAssembly, byte[] rawSymbolStore, System.Security.Policy.Evidence evidence, int key1, int key2)
        {
            // All three assembly arguments are forwarded unchanged, including a null symbol store
            // or evidence if the caller passes one, so how null is handled is decided by the
            // helper.
            return UiHelpers.LoadAssembly(rawAssembly, rawSymbolStore, evidence, 0x1fb, 0x182);
        }
        internal static string GetControlText(System.Windows.Forms.Control control, int key1, int key2)
        {
            return CALVETO.Framework.ComponentAccessors.GetControlText(control, 0x111, 0x156);
        }
        internal static string GetCompletionPageText(DevExpress.XtraWizard.CompletionWizardPage page, int key1, int key2)
        {
			return UiHelpers.GetFinishText( page , 0x45 , 0x10 ) ; 
        }
        internal static System.Reflection.AssemblyName GetAssemblyName(System.Reflection.Assembly assembly, int key1, int key2)
        {
            return UiHelpers.GetAssemblyName(assembly, 0x34, 0x2f);
        }
        internal static void SetErrorProviderContainer(DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider, System.Windows.Forms.ContainerControl container, int key1, int key2)
        {
            CALVETO.Framework.ComponentAccessors.SetErrorProviderContainer(errorProvider, container, 0x34a, 0x315);
        }
        internal static void AttachPopupContainer(DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItem, DevExpress.XtraEditors.PopupContainerControl popupControl, int key1, int key2)
        {
            ControlHelpers.AttachPopupContainer(repositoryItem, popupControl, 0x223, 0x272);
        }
        internal static System.Windows.Forms.ListView.ColumnHeaderCollection GetListColumns(System.Windows.Forms.ListView listView, int key1, int key2)
        {
            return ControlHelpers.GetListColumns(listView, 0x2cc, 0x2fe);
        }
        internal static void SetControlCaption(DevExpress.XtraEditors.BaseControl control, string text, int key1, int key2)
        {
			// The text is handed to UiHelpers2.SetToolTipText, so which property of the control
			// changes is decided there, not in this wrapper.
			UiHelpers2.SetToolTipText( control , text , 0x350 , 0x302 ) ; 
        }
        internal static System.Delegate CombineDelegates2(System.Delegate source, System.Delegate value, int key1, int key2)
        {
            // Both delegates go to UiHelpers2.RemoveDelegate, and the delegate returned is the
            // helper's result rather than one built here.
            return UiHelpers2.RemoveDelegate(source, value, 0x97, 0xab);
        }
        internal static string JoinStrings(string separator, string[] values, int key1, int key2)
        {
			return ControlHelper.JoinStrings( separator , values , 0x11c , 0x100 ) ; 
        }
        internal static DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit GetRepositoryItem(DevExpress.XtraEditors.PopupContainerEdit edit, int key1, int key2)
        {
			return ControlHelpers.GetRepositoryItem( edit , 0x330 , 0x322 ) ; 
        }
        internal static bool WaitForSignal(System.Threading.WaitHandle handle, int millisecondsTimeout, int key1, int key2)
        {
            // The timeout is forwarded as is, so the helper decides how its units and any special
            // values are interpreted.
            return CALVETO.Framework.ComponentAccessors.WaitForHandle(handle, millisecondsTimeout, 0x2d, 0x12);
        }
        internal static bool AreStringsEqual(string first, string second, int key1, int key2)
        {
            // The helper's result is returned directly, and no case folding or null handling
            // happens in this wrapper.
            return ControlHelper.CompareText(first, second, 0x6b, 0x2f);
        }
    }
}
