/*
 * Supplies two pieces of Windows Forms support: a localization module that fills its
 * BaseDictionary with one of two string tables chosen by the current locale, and a NativeWindow
 * subclass that holds taskbar thumbnail toolbar buttons for one window. The window class is built
 * either from a native handle, which it subclasses so its WndProc sees that window's messages, or
 * from a WPF UIElement with no handle of its own. Each incoming message is first offered to
 * TaskbarMessageDispatcher with the stored Context, and the base window procedure runs when the
 * dispatcher reports it unhandled or for a few message ids that always pass through. Both classes
 * run ModuleBootstrap.Initialize from their static constructors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Microsoft.WindowsAPICodePack.Taskbar;

namespace Localization
{
    sealed class DictionaryLocalizationModule2 : ShellShortcuts.Localization.WinFormsDevExpressLocalizationModule
    {
        public DictionaryLocalizationModule2()
        {
            // A null locale skips both branches, so BaseDictionary is not assigned by this
            // constructor.
            string locale = Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.GetCurrentLocale(257, 298);
            if (locale != null)
            {
                // The locale is tested against two lookup strings in turn, and the first match
                // wins. When neither matches, BaseDictionary is left as it was.
                if (Lucene.Net.Search.FilteredTermEnum.StringsEqual(locale, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921546), 816, 873))
                {
                    // Six entries. Both branches build their keys from the same six lookup calls
                    // and ids, so the two tables share keys and differ only in their values.
                    BaseDictionary =
                    new Dictionary<string, string>()
                    {
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277204), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379963) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921663), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836543) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801993), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512626) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167259), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906811) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477360), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833364) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277205), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379956) }
                    };
                }
                else if (Lucene.Net.Search.FilteredTermEnum.StringsEqual(locale, Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833462), 653, 724))
                {
                    // The same keys as the first branch, with values taken from neighbouring ids.
                    BaseDictionary = 
                    new Dictionary<string, string>()
                    {
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277204), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379957) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921663), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString(1613836542) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801993), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString2(1875512627) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString(320167259), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetCachedString(329906812) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString4(1169477360), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString3(1512833367) },
                        { Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277205), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.GetDecodedString(257379958) }
                    };
                }
            }    
        }

        /// <summary>
        /// C# runs a static constructor once, before the first instance is created or any static
        /// member is used, so ModuleBootstrap.Initialize always precedes the constructor and
        /// helpers below.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static DictionaryLocalizationModule2()
        {
            ModuleBootstrap.Initialize();
        }

        /// <summary>
        /// Each helper in this class takes a key pair that must XOR to a fixed value: 76 here, for
        /// example keyA 0 and keyB 76. The empty loop body changes neither key, so any other pair
        /// keeps the loop running and the method never returns.
        /// </summary>
        internal static bool IsRadioButtonChecked(System.Windows.Forms.RadioButton radioButton, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 76)
            {
            }
            return radioButton.Checked;
        }

        /// <summary>
        /// Returns stream.Length once the keys XOR to 77.
        /// </summary>
        internal static long GetStreamLength(Stream stream, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 77)
            {
            }
            return stream.Length;
        }

        /// <summary>
        /// Returns Math.Abs(value) once the keys XOR to 66.
        /// </summary>
        internal static int AbsoluteValue(int value, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 66)
            {
            }
            return Math.Abs(value);
        }

        /// <summary>
        /// Returns path.FileInfo() once the keys XOR to 34.
        /// </summary>
        internal static System.IO.FileInfo ToFileInfo(ShellShortcuts.Framework.PathInfo path, int keyA, int keyB)
        {
            while ((keyB ^ keyA) != 34)
            {
            }
            return path.FileInfo();
        }
    }

    sealed class ThumbnailToolBarWindow : NativeWindow, IDisposable
    {
        /// <summary>
        /// Buttons shown in the thumbnail toolbar. Set to null on explicit disposal.
        /// </summary>
        Microsoft.WindowsAPICodePack.Taskbar.ThumbnailToolBarButton[] buttons;
        /// <summary>
        /// The native handle passed to the handle constructor. It stays IntPtr.Zero when the object
        /// is built from a UIElement.
        /// </summary>
        IntPtr internalHandle;
        System.Windows.UIElement element;
        /// <summary>
        /// Passed to TaskbarMessageDispatcher.Dispatch on every message.
        /// </summary>
        TaskbarWindowContext context;

        internal System.Windows.UIElement Element
        {
            get { return element; }
            set { element = value; }
        }

        internal IntPtr TargetHandle
        {
            get
            {
                // Prefers the stored internal handle. When that is zero, as after the UIElement
                // constructor, it falls back to NativeWindow.Handle.
                return 
                    Lucene.Net.Documents.LoadFirstFieldSelector.HandlesDiffer(internalHandle, IntPtr.Zero, 257, 329) ? internalHandle : Handle;
            }
        }

        internal TaskbarWindowContext Context
        {
            get { return context; }
            set { context = value; }
        }

        internal ThumbnailToolBarWindow(IntPtr windowHandle, ThumbnailToolBarButton[] buttons)
        {
            // A zero handle is rejected before any state is set.
            if (Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System.AppUserModel.HandlesEqual(windowHandle, IntPtr.Zero, 816, 844))
                throw new ArgumentException(ResourceStrings.InvalidWindowHandle(), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921648));
            // An empty array is rejected. A null array passes this check, but Array.ForEach then
            // throws ArgumentNullException on it.
            if (buttons != null && buttons.Length == 0)
                throw new ArgumentException(ResourceStrings.EmptyButtonList(), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeLiteral(703277275));
            // Assigned before the buttons are prepared, because PrepareButton hands this handle to
            // each button.
            internalHandle = windowHandle;
            this.buttons = buttons;

            Array.ForEach(this.buttons, new Action<ThumbnailToolBarButton>(PrepareButton));

            // Subclasses the window only after the buttons are ready, so WndProc starts receiving
            // its messages from this point.
            AssignHandle(windowHandle);
        }

        /// <summary>
        /// No AssignHandle call is made here. Each button is given IntPtr.Zero as its window
        /// handle.
        /// </summary>
        internal ThumbnailToolBarWindow(System.Windows.UIElement windowContext, ThumbnailToolBarButton[] buttons)
        {
            if (windowContext == null)
                throw new ArgumentNullException(Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecryptString2(1569801994));
            if (buttons != null && buttons.Length == 0)
                throw new ArgumentException(ResourceStrings.EmptyButtonList(), Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellProperties.PropertySystemCommunication.DecodeString2(2134921649));
            internalHandle = IntPtr.Zero;
            Element = windowContext;
            this.buttons = buttons;

            Array.ForEach(this.buttons, new Action<ThumbnailToolBarButton>(PrepareButton));
        }

        /// <summary>
        /// Binds a button to the current internal handle and marks it as not yet added to the
        /// taskbar.
        /// </summary>
        void PrepareButton(ThumbnailToolBarButton button)
        {
            button.SetWindowHandle(internalHandle);
            button.SetAddedToTaskbar(false);
        }

        protected override void WndProc(ref Message m)
        {
            // The dispatcher runs first for every message, including the pass-through ones below.
            bool     retVal = TaskbarMessageDispatcher.Dispatch(ref m, Context);

            // Messages with id 2 or 130, or id 274 whose wParam converts to 61536, always reach
            // the base procedure, whatever the dispatcher returned.
            if (Lucene.Net.Search.ConstantScoreQuery.ConstantScorer.GetMessageId(ref m, 30, 42) == 2
                || Lucene.Net.Search.ConstantScoreQuery.ConstantScorer.GetMessageId(ref m, 43, 31) == 130
                || (Lucene.Net.Search.ConstantScoreQuery.ConstantScorer.GetMessageId(ref m, 395, 447) == 274
                    && PointerHelper.ToInt32(Lucene.Net.Search.TopScoreDocCollector.GetWParam(ref m, 238, 129), 743, 671) == 61536))
            {
                base.WndProc(ref m);
                return;
            }

            // For all other messages, the base procedure runs only when the dispatcher did not
            // handle the message.
            if (!retVal)
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// The finalizer passes false, so the buttons field is left untouched on that path.
        /// </summary>
        ~ThumbnailToolBarWindow()
        {
            ReleaseResources(false);
        }

        public void Dispose()
        {
            ReleaseResources(true);

            // Called with this instance after the resources are released, on the explicit Dispose
            // path only.
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.SuppressFinalizer(this, 610, 585);
        }

        /// <summary>
        /// Only the true branch does work: it drops the reference to the buttons array.
        /// </summary>
        public void ReleaseResources(bool disposing)
        {
            if (disposing)
            {
                buttons = null;
            }
        }

        [System.Security.SecuritySafeCritical]
        static ThumbnailToolBarWindow()
        {
            ModuleBootstrap.Initialize();
        }
    }
}
