/*
 * Loads an object of type DerivedT from a file. It retries the open, then tries to deserialize the
 * file as a plain BinaryFormatter stream. It falls back to a framed layout: a signature, a second
 * int, a 20-byte SHA-1 hash, then the payload, which is hash-checked before it is deserialized.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using CALVETO.Localization;
using CALVETO.Organizer;
using App.Ui;

namespace CALVETO.Framework
{
    public partial class BaseDataObject : IDisposable, INotifyPropertyChanged, IMessages
    {
        public static DerivedT ReadFromFile<DerivedT>(string file, int file_signature)
        where DerivedT : class
        {
            FileStream m = null;

            // Tries to open the file at most 60 times and stops as soon as a stream is obtained.
            for (int attempt = 0; attempt < 60 && m == null; attempt++)
            {
                try
                {
                    m = OrgLocationControl.OpenFile(file, FileMode.Open, FileAccess.Read, FileShare.Read, 478, 511);
                }
                catch (FileNotFoundException)
                {
                    // Missing files, bad arguments, over-long paths and unsupported paths end the
                    // retries at once.
                    break;
                }
                catch (ArgumentException)
                {
                    break;
                }
                catch (PathTooLongException)
                {
                    break;
                }
                catch (NotSupportedException)
                {
                    break;
                }
                catch
                {
                    // Any other failure runs this call before the next attempt.
                    OrgIndexSelectorPopup.RunStateSequence(50, 580, 632);
                }
            }

            // Reached when every attempt failed or a non-retryable error broke the loop.
            if (m == null)
                throw new IOException();

            try
            {
                try
                {
                    SeekStream(m, 0L, SeekOrigin.Begin, 79, 108);
                    // Builds a little-endian int from four reads; bytes 01, 02, 03, 04 give
                    // 0x04030201.
                    int leadingSignature = small_images.ReadStreamInt(m, 277, 269)
                        | small_images.ReadStreamInt(m, 670, 646) << 8
                        | small_images.ReadStreamInt(m, 990, 966) << 16
                        | small_images.ReadStreamInt(m, 25, 1) << 24;
                    // A leading int that differs from file_signature means an unframed stream. A
                    // match, or any exception here, falls through to the framed path.
                    if (leadingSignature != file_signature)
                        return new BinaryFormatter().Deserialize(m) as DerivedT;
                }
                catch
                {
                }

                // Rewinds because the probe already consumed bytes.
                SeekStream(m, 0L, SeekOrigin.Begin, 421, 390);
                using (BinaryReader reader = new BinaryReader(m))
                {
                    int signature = ErrorStateInfo.ReadCount(reader, 236, 195);
                    ErrorStateInfo.ReadCount(reader, 874, 837);
                    byte[] storedHash = ApplicationInstanceMutex.ReadByteArray(reader, 20, 74, 115);

                    if (signature != file_signature || storedHash.Length != 20)
                        throw new Exception(WinFormsLocalizationModule.LookupString(2080427835));

                    // Saves the payload offset before hashing moves the position.
                    int dataStart = (int)FailInfo.ReadStreamLength(m, 126, 108);
                    HashValue hash = HashValue.ComputeHash(m, HashType.sha1, (string)null, (HashAlgorithm)null);

                    if (hash._Data.Length != 20)
                        throw new Exception(OrgController.DecodeString(761512990));

                    for (int i = 0; i < 20; i++)
                    {
                        if (hash._Data[i] != storedHash[i])
                            throw new Exception(LayoutHelpers.ReadCachedString(1431988747));
                    }

                    // Returns to the payload start so deserialization reads the data just
                    // verified.
                    StringDecoder.SeekStream(m, (long)dataStart, SeekOrigin.Begin, 200, 160);
                    return new BinaryFormatter().Deserialize(m) as DerivedT;
                }
            }
            finally
            {
                // Runs on every exit, including returns and exceptions.
                UiHelpers2.FlushStream(m, 831, 772);
            }
        }
    }
}
