/*
 * Reads a binary file whose header carries a signature, an optional password hint, a payload
 * length and a 20-byte check value, and returns the payload only if everything validates. The file
 * is opened with up to 60 attempts, the header is parsed in a fixed order, and the first 20 bytes
 * of hashAlgorithm's digest of the payload must equal the stored check value. The stream is closed
 * on every exit path, including the early null return.
 */
using System;
using System.ComponentModel;
using System.IO;
using CALVETO.Localization;
using CALVETO.Organizer;
using App.Ui;

namespace CALVETO.Framework
{
    public partial class BaseDataList<T> : BindingList<T>, IDisposable, INotifyPropertyChanged, IMessages, IModifiable
    {
        public static byte[] ReadFromFile2(string file, int file_format_signature,out string password_hint, bool read_encrypted, int data_size_limit) {
            byte[] data = null;
            password_hint = null;
            Stream s = null;

            // Only bits 8 to 30 are compared; the low byte holds per-file format flags and bit 31
            // is dropped.
            file_format_signature &= 0x7FFFFF00;

            // Path, argument and not-found errors end the loop at once; any other failure calls
            // RunStateSequence and tries again, so s stays null after 60 failures.
            for (int attempt = 0; attempt < 60 && s == null; attempt++) {
                try {
                    s = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                } catch (FileNotFoundException) {
                    break;
                } catch (ArgumentException) {
                    break;
                } catch (PathTooLongException) {
                    break;
                } catch (NotSupportedException) {
                    break;
                } catch (Exception) {
                    OrgIndexSelectorPopup.RunStateSequence(50, 790, 810);
                }
            }

            try {
                // A null stream here means every open attempt failed or was abandoned.
                if (s == null)
                    throw new IOException(OrgController.DecodeString(761513011));

                // read header

                byte[] tmp = new byte[4];

                s.Seek(0, SeekOrigin.Begin);

                const int protection_key_length = 20;

                int n = s.Read(tmp, 0, 4);
                int length;
                int signature;
                int file_format;
                byte[] protection_key = new byte[protection_key_length];

                signature = GetInt32(tmp, 0);

                bool known_signature = signature == 544266521
                    || signature == 1938871111
                    || signature == 1731716983
                    || signature == 1634563986
                    || signature == 1958627196;

                // For example, a signature of 0x12345601 gives file_format 0x01 and a masked
                // signature of 0x12345600.
                file_format = signature & 0xFF;
                signature &= 0x7FFFFF00;

                // The hint block exists only when flag bit 0 is set and the raw signature is not
                // in the listed set; its length must fit in the remaining stream.
                if (!known_signature && (file_format & 1) != 0) { // has hint on password
                    s.Read(tmp, 0, 4);

                    int length_of_hint = GetInt32(tmp, 0);

                    if (length_of_hint < 0 || length_of_hint > s.Length - s.Position)
                        throw new Exception(WinFormsLocalizationModule.GetLocalizedString(1938005749));

                    var data_of_hint = new byte[length_of_hint];

                    s.Read(data_of_hint, 0, length_of_hint);

                    password_hint = PIDL.GetEncoding(987, 942).GetString(data_of_hint);

                    if (password_hint == null)
                        password_hint = WinFormsLocalizationModule.DecodeString(341851733);

                    // The out hint is still filled when null is returned, and the finally block
                    // closes the stream.
                    if (!read_encrypted)
                        return null;
                }

                n += s.Read(tmp, 0, 4);

                length = GetInt32(tmp, 0);

                // read protection key

                n += s.Read(protection_key, 0, protection_key_length);

                // The 28 bytes are the signature, length and key (4 + 4 + 20); the hint bytes are
                // not counted.
                if (n != 28)
                    throw new Exception(WinFormsLocalizationModule.GetLocalizedString(1938005749));

                if (signature != file_format_signature)
                    throw new Exception(WinFormsLocalizationModule.GetLocalizedString(1938005749));

                if (length < 0 || length > data_size_limit)
                    throw new Exception(WinFormsLocalizationModule.GetLocalizedString(1938005749));

                byte[] data_encrypted = new byte[length];

                n = s.Read(data_encrypted, 0, length);

                if (n != length)
                    throw new Exception(LayoutHelpers.ReadCachedString(1431988768));

                // The payload is returned unchanged, after being checked against the stored key.
                byte[] key = hashAlgorithm.ComputeHash(data_encrypted);

                for (int i = 0; i < protection_key_length; i++)
                    if (key[i] != protection_key[i])
                        throw new Exception(OrgController.DecodeString(761513008));

                data = data_encrypted;

            } finally {
                if (s != null)
                    s.Close();
            }

            return data;

        }

        /// <summary>
        /// Reads four bytes in the platform's byte order.
        /// </summary>
        private static int GetInt32(byte[] buffer, int startIndex)
        {
            return BitConverter.ToInt32(buffer, startIndex);
        }
    }
}
