/*
 * Saves a memory stream to a data file by first writing a header and the payload to a write-back
 * file, then copying that file into the data file and deleting it. The header holds the signature,
 * the payload length and its SHA-1 hash. Both files are opened, with retries, before anything is
 * written. Any exception after that returns false, and the outer finally disposes whichever
 * streams were opened.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using CALVETO.Organizer;

namespace CALVETO.Framework
{
    public partial class BaseDataObject  : IDisposable, INotifyPropertyChanged, IMessages
    {

        #region Protected Methods
        /// <summary>
        /// Writes a MemoryStream's contents to disk, using wback_file as a temporary location
        /// </summary>
        /// <param name="data"></param>
        /// <param name="data_file"></param>
        /// <param name="wback_file"></param>
        /// <param name="file_signature"></param>
        /// <returns></returns>
        protected bool WriteToFile(MemoryStream data, string data_file, string wback_file, int file_signature)
        {
            // determine number of open attempts
            int openattempts = 60;
            int currattempt = 0;
            FileStream fs = null;
            FileStream fswback = null;

            try
            {
                // Allows up to 60 passes with a 50 ms pause after each failed open, so the method
                // waits roughly three seconds before giving up.
                while (currattempt < openattempts)
                {
                    // A file opened on an earlier pass is kept, so only the file that is still
                    // missing is retried.
                    if (fs != null && fswback != null)
                        break;

                    try
                    {
                        // FileShare.Read lets other readers in but makes a second writer's open
                        // fail, which is what the retry loop waits out.
                        if (fs == null)
                            fs = new FileStream(data_file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                        if (fswback == null)
                            fswback = new FileStream(wback_file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(50);
                    }

                    ++currattempt;
                }

                if (fs == null || fswback == null)
                    return false;

                data.Seek(0, SeekOrigin.Begin);
                HashValue hash = HashValue.ComputeHash(data, HashType.sha1, null, null);
                BinaryWriter bw = new BinaryWriter(fswback);

                try
                {
                    // Write file attributes
                    bw.Write(file_signature);
                    bw.Write((int)data.Length);
                    bw.Write(hash._Data, 0, hash._Data.Length);				// write the SHA hash of the uncompressed file
                    // GetBuffer can return a buffer longer than the stream, so only Length bytes
                    // are written.
                    bw.Write(data.GetBuffer(), 0, (int)data.Length);		// write the reference database to disk

                    int datafilelength = (int)fswback.Length;
                    fswback.Flush();
                    fswback.SetLength(datafilelength);
                    fswback.Flush();
                    fswback.Seek(0, System.IO.SeekOrigin.Begin);

                    // copy the temporary file using a 4096 byte buffer
                    byte[] lpbBuffer = new byte[4096];

                    // Copies in chunks of at most 4096 bytes. For example, 10000 bytes go across
                    // as 4096, 4096 and 1808.
                    int remaining = datafilelength;

                    int bytesleft;
                    if (remaining > 4096)
                        bytesleft = 4096;
                    else
                        bytesleft = remaining;

                    int dsize;
                    while (bytesleft > 0 && (dsize = fswback.Read(lpbBuffer, 0, bytesleft)) > 0)
                    {
                        remaining -= dsize;
                        fs.Write(lpbBuffer, 0, dsize);

                        if (remaining > 4096)
                            bytesleft = 4096;
                        else
                            bytesleft = remaining;
                    }

                    fs.Flush();
                    // OpenOrCreate does not truncate, so this drops any tail left over from a
                    // longer earlier data file.
                    fs.SetLength(datafilelength);
                    fs.Close();
                    fswback.Close();
                }
                finally
                {
                    // Disposing the writer also disposes the write-back stream it wraps.
                    if (bw != null)
                        bw.Dispose();
                }

                try
                {
                    // A failed delete is ignored because the data file is already complete.
                    File.Delete(wback_file);
                }
                catch
                {
                }

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();

                if (fswback != null)
                    fswback.Dispose();
            }
        }
        #endregion
    }
}
