using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

using DevExpress.Utils;
using DevExpress.XtraTab;

using CALVETO;
using CALVETO.Framework;
using CALVETO.Localization;

namespace WebLinkCollection
{
	public static class HelpInfo
	{
		public static void ShowHelp(Control parent_ontrol, string topic_path)
		{
			try
			{
                // Looks for the help file under HelpInfo, in a folder named after the current UI
                // culture, with the executable's name and a .chm extension.
                PathInfo file_path = new PathInfo(AppDomain.CurrentDomain.BaseDirectory).Combine("HelpInfo", CultureInfo.CurrentUICulture.Name ?? "2019-CAD", Path.ChangeExtension(Path.GetFileName(Application.ExecutablePath), ".chm"));
                // If there is no copy for this culture, the fixed "2019" folder is used instead,
                // with the same file name built a different way. This path is not checked for
                // existence; a failure surfaces through the catch below.
                if (!file_path.Exists())
                    file_path = new PathInfo(AppDomain.CurrentDomain.BaseDirectory).Combine("HelpInfo", "2019", Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".chm");
                Help.ShowHelp(parent_ontrol, @"file://" + file_path.Path, topic_path);
			}
			catch		
			{
				// Any exception during path building or opening ends here, so the caller only ever
				// sees a localized message box and never an exception.
				DevExpress.XtraEditors.XtraMessageBox.Show(LocalizationHelper.Localize("Help.ErrorMessage"));
			}
		}
        /// <summary>
        /// Returns the number of images in the collection.
        /// </summary>
        /// <param name="imageList">The imageList<see cref="Images"/>.</param>
        /// <returns>The collection entries count<see cref="int"/>.</returns>
        internal static int GetImageCount(DevExpress.Utils.Images imageList)
        {
            return imageList.Count;
        }
        /// <summary>
        /// Computes the hash of an array of bytes with the given algorithm.
        /// </summary>
        /// <param name="algorithm">The algorithm<see cref="System.Security.Cryptography.HashAlgorithm"/>.</param>
        /// <param name="imageData">The imageData<see cref="byte[]"/>.</param>
        /// <returns>The computed hash code<see cref="byte[]"/>.</returns>
        internal static byte[] ComputeDigest(System.Security.Cryptography.HashAlgorithm algorithm, byte[] imageData)
        {
            return algorithm.ComputeHash(imageData);
        }
        /// <summary>
        /// Returns the XtraTabPage that corresponds to the currently selected tab.
        /// </summary>
        /// <param name="tabPage">The tabPage<see cref="XtraTabControl"/>.</param>
        /// <returns>The <see cref="XtraTabPage"/>.</returns>
        internal static XtraTabPage GetSelectedTabPage(XtraTabControl tabPage)
        {
            return tabPage.SelectedTabPage;
        }
	}
}
