/*
 * Wraps shell file operations behind boolean results: deleting a set of paths, and transferring
 * one path to another with a caller-chosen operation code. Each reports true only when the shell
 * call returns zero, and false otherwise. Two helpers change a handler subscription or a grid
 * option only when the XOR of their two integer arguments matches a fixed value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using API;
using CALVETO.Framework;
using DevExpress.XtraGrid.Views.Grid;
using Localization;

namespace WebLinkCollection
{
    public static class FileOperations
    {
        /// <summary>
        /// Shell result code treated as cancellation; it gives false like any other nonzero result.
        /// </summary>
        private const int ErrorCancelled = 1223;

	    /// <summary>
	    /// Deletes file system objects.
	    /// </summary>
	    /// <param name="hWndOwner">Handle of the dialog box to use as the owner window for any message and dialog boxes displayed by the system.</param>
	    /// <param name="srcFiles">Source files to operate on.</param>
	    /// <param name="fileFlags">Flags that control the file operation.</param>
	    /// <returns></returns>
	    internal static bool TryShellFileOperation(Control hWndOwner, string[] srcFiles, ShellOperations.FILEOP_FLAGS fileFlags = ShellOperations.FILEOP_FLAGS.FOF_ALLOWUNDO)
	    {
		    // An empty array counts as success without calling the shell; a null array throws
		    // here.
		    if (srcFiles.Length == 0)
		    {
			    return true;
		    }

		    // A null owner passes a zero window handle, so no owner window is used.
		    var result = ShellOperations.SHFileOperation(srcFiles, srcFiles, ShellOperations.FO_FUNC.FO_DELETE, fileFlags, hWndOwner == null ? IntPtr.Zero : hWndOwner.Handle);
		    if (result == 0)
		    {
			    return true;
		    }

		    if (result == ErrorCancelled)
		    {
			    return false;
		    }

		    return false;
	    }

		internal static bool TransferPaths(Form hWndOwner, PathInfo srcFile, PathInfo destFile, ShellOperations.FO_FUNC fileOP)
		{
			// If either check on the destination holds, a localized message is shown and no
			// transfer is attempted.
			if (LinkInfoList.IsFilePath(destFile, 13, 15) || TaskDialogContext.TryDeletePath(destFile, 610, 616))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(CALVETO.Localization.LocalizationHelper.Localize(@"\output\ai\optimized_processing_render_2.doc", 104, 0));
                return false;
			}

			{
				// Undo is allowed, and any folder creation at the destination is not confirmed.
				var result = ShellOperations.SHFileOperation(srcFile.Path, destFile.Path,
							fileOP, ShellOperations.FILEOP_FLAGS.FOF_ALLOWUNDO | ShellOperations.FILEOP_FLAGS.FOF_NOCONFIRMMKDIR, hWndOwner.Handle);

				if (result == 0)
				{
					return true;
				}

				if (result == ErrorCancelled)
				{
					return false;
				}

				return false;
			}
		}

        internal static void TogglePropertyChanged(BaseDataObject baseDataObject, PropertyChangedEventHandler eventHandler, int _dummy_CalculationCategory, int _dummy_TransformationFactors)
        {
            // Example: arguments 4 and 110 give 106, so the handler is attached. A pair giving 105
            // detaches it, and any other result leaves the subscription unchanged.
            if ((_dummy_TransformationFactors ^ _dummy_CalculationCategory) == 106)
            {
                baseDataObject.PropertyChanged += eventHandler;
            }
            else if ((_dummy_TransformationFactors ^ _dummy_CalculationCategory) == 105)
            {
                baseDataObject.PropertyChanged -= eventHandler;
            }
        }

        internal static void SetColumnMoving(GridOptionsCustomization gridOptionsCustomization, bool allowColumnMoving, int _dummy_CalculationCategory, int _dummy_TransformationFactors)
        {
            // Any XOR other than 83 leaves the grid option as it was.
            if ((_dummy_TransformationFactors ^ _dummy_CalculationCategory) == 83)
            {
                gridOptionsCustomization.AllowColumnMoving = allowColumnMoving;
            }
        }
    }
}
