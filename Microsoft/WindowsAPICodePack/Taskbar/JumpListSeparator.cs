using System;
using System.Runtime.InteropServices;
using Localization;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using MS.WindowsAPICodePack.Internal;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    /// <summary>
    /// Class for a JumpList Separator.
    /// </summary>
    public class JumpListSeparator : JumpListTask, IDisposable
    {
        /// <summary>
        /// Not readonly, because SetValue takes the key by ref and a static readonly field cannot
        /// be passed by ref outside a static constructor.
        /// </summary>
        internal static PropertyKey DestinationListSeparatorKey = SystemProperties.System.AppUserModel.IsDestinationListSeparator;

        private IShellObjectW shellObject;
        private IPropertyStore propertyStore;


        /// <summary>
        /// Each call builds a new native shell object and releases any earlier ones first, so
        /// repeated calls do not pile up COM references.
        /// </summary>
        internal override IShellObjectW CreatePropertyStore()
        {
            if (this.shellObject != null)
            {
                Marshal.ReleaseComObject(this.shellObject);
                this.shellObject = null;
            }

            this.shellObject = (IShellObjectW)new NativeShellObject();

            if (this.propertyStore != null)
            {
                Marshal.ReleaseComObject(this.propertyStore);
                this.propertyStore = null;
            }

            // The property store is the same native object as shellObject, seen through the
            // IPropertyStore interface.
            this.propertyStore = (IPropertyStore)this.shellObject;

            using (PropVariant pv = new PropVariant(true))
            {
                HResult hr = this.propertyStore.SetValue(ref DestinationListSeparatorKey, pv);
                // A failed HRESULT throws before Commit, so nothing is committed.
                if (!LocalizationSetup.Succeeded(hr))
                    throw new ShellException(hr);
                this.propertyStore.Commit();
            }
            return this.shellObject;
        }
        #region IDisposable implementation

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers. 
        /// </summary>
        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);           
        }

		/// <summary>
		/// Protected implementation of Dispose pattern. 
		/// </summary>
		/// <param name="disposing">Whether the call is done by code or from the finalizer.</param>
		protected virtual void Dispose(bool disposing)
		{
            // Can run more than once: each field is nulled after release, so a second call does
            // nothing.
            if (this.propertyStore != null)
            {
                Marshal.ReleaseComObject(this.propertyStore);
                this.propertyStore = null;
            }

            if (this.shellObject != null)
            {
                Marshal.ReleaseComObject(this.shellObject);
                this.shellObject = null;
            }
		}

          ~JumpListSeparator()
         {
            //Allow resources to be freed if the user forgets to call Dispose.
            Dispose(disposing: false);
         }
        #endregion
    }
}
