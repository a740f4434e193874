/*
 * Writes a data stream to a file by way of a second, write-back file. Both files are opened with
 * retries. The write-back file gets a header (signature, optional password hint, data length),
 * then 20 bytes computed from the data with hashAlgorithm, then the data itself. That whole stream
 * is then copied into the data file. Any exception makes the method return false.
 */
using System;
using System.ComponentModel;
using System.IO;
using App.Ui;
using CALVETO.Localization;
using CALVETO.Organizer;

namespace CALVETO.Framework
{
    public partial class BaseDataList<T> : BindingList<T>, IDisposable, INotifyPropertyChanged, IMessages, IModifiable
    {
        protected bool WriteToFile(MemoryStream data, string password_hint, string data_file, string wback_file, int file_format_signature)
        {
            // Clears bit 31 and the low byte, leaving bit 0 as the hint flag; for example
            // 0x12345678 becomes 0x12345600, or 0x12345601 when a hint is given.
            file_format_signature &= 0x7FFFFF00;
            if (password_hint != null)
            {
                file_format_signature |= 1;
            }

            int maxAttempts = 60;
            FileStream file = null;
            FileStream fileStream = null;
            bool result;
            try
            {
                // Each pass retries only the files still unopened, so a file opened on an earlier
                // pass is kept; after 60 passes without both open, the loop ends.
                for (int attempt = 0; attempt < maxAttempts; attempt++)
                {
                    if (file != null && fileStream != null)
                    {
                        break;
                    }
                    try
                    {
                        if (file == null)
                        {
                            file = OrgLocationControl.OpenFile(data_file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 801, 768);
                        }
                        if (fileStream == null)
                        {
                            fileStream = OrgLocationControl.OpenFile(wback_file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 623, 590);
                        }
                    }
                    catch
                    {
                        OrgIndexSelectorPopup.RunStateSequence(50, 364, 336);
                    }
                }

                // Nothing is written unless both files are open.
                if (file == null || fileStream == null)
                {
                    return false;
                }

                // Header order matters to any reader: a 4-byte signature, then a 4-byte length and
                // the encoded hint only when a hint exists, then the 4-byte data length.
                ResourceStrings.WriteBytes(fileStream, ErrorStateInfo.LoadBytes(file_format_signature, 425, 490), 0, 4, 944, 955);
                if (password_hint != null)
                {
                    byte[] hintBytes = FilesFolder.GetEncodedBytes(PIDL.GetEncoding(625, 516), password_hint, 938, 1003);
                    ResourceStrings.WriteBytes(fileStream, ErrorStateInfo.LoadBytes(hintBytes.Length, 837, 774), 0, 4, 292, 303);
                    ResourceStrings.WriteBytes(fileStream, hintBytes, 0, hintBytes.Length, 346, 337);
                }
                ResourceStrings.WriteBytes(fileStream, ErrorStateInfo.LoadBytes((int)FailInfo.ReadStreamLength(data, 171, 184), 228, 167), 0, 4, 66, 73);

                // The data stream is rewound before hashing and again before copying, so each step
                // starts from its first byte.
                BaseDataObject.SeekStream(data, 0L, SeekOrigin.Begin, 200, 235);
                // Only the first 20 bytes of the computed hash are written.
                ResourceStrings.WriteBytes(fileStream, BaseDataObject.ComputeHash(hashAlgorithm, data, 934, 907), 0, 20, 930, 937);

                BaseDataObject.SeekStream(data, 0L, SeekOrigin.Begin, 548, 519);
                LocalizationException.CopyStreamLocalized(data, fileStream, 293, 374);
                // The value read back here is cast to int and passed to the segment calls on both
                // files, keeping the two files in step.
                int length = (int)UiHelpers.ReadStreamValue(fileStream, 280, 270);

                UiHelpers2.CopyStreamSegment(fileStream, (long)length, 298, 359);
                UiHelpers2.FlushStream(fileStream, 956, 896);
                // Rewinding lets the whole write-back content, header included, be copied into the
                // data file.
                StringDecoder.SeekStream(fileStream, 0L, SeekOrigin.Begin, 342, 318);
                UiHelpers2.CopyStream(fileStream, file, 516, 534);
                UiHelpers.ProcessStream(fileStream, 203, 183);

                UiHelpers2.CopyStreamSegment(file, (long)length, 1006, 931);
                UiHelpers2.FlushStream(file, 559, 531);
                UiHelpers.ProcessStream(file, 83, 47);

                // Errors from this status call are swallowed so they cannot turn a completed write
                // into a false result.
                try
                {
                    UiHelpers2.ReportStatus(wback_file, 47, 17);
                }
                catch
                {
                }
                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                // Runs on every path, including the early false return, so neither file is left
                // open.
                if (file != null)
                {
                    UiHelpers.DisposeStream(file, 691, 709);
                }
                if (fileStream != null)
                {
                    UiHelpers.DisposeStream(fileStream, 841, 831);
                }
            }
            return result;
        }
    }
}
