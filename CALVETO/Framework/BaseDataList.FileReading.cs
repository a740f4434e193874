namespace CALVETO.Framework
{
	using CALVETO.Localization;
	using CALVETO.Organizer;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Security.Cryptography;
	using System.Threading;
	using App.Ui;

	public partial class BaseDataList<T> : BindingList<T>, IDisposable, INotifyPropertyChanged, IMessages, 
                                                  IModifiable
    {
        /// <summary>
        /// Reads an object of type DerivedT from the given file
        /// Files without the format signature are read as they are, the others must pass the SHA-1 check
        /// </summary>
        /// <typeparam name="DerivedT">The type of object to read</typeparam>
        /// <param name="file"></param>
        /// <param name="file_format_signature">Signature of the file format of the file to be read</param>
        /// <returns>Object of type DerivedT or null if it could not be read</returns>
        public static DerivedT ReadFromFile<DerivedT>(string file, int file_format_signature) where DerivedT : class
        {
            const int MAX_TRIES = 60;
            const int HASH_SIZE = 20;
            byte[] signature_buffer = new Byte[4];
            FileStream signature_file = null;
            int file_retry = 0;

            file_format_signature &= 0x7FFFFF00; // clear compression flag and last byte (if set)

            // Retry several times if the file is locked
            while (file_retry < MAX_TRIES && signature_file == null)
            {
                try
                {
                    signature_file = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
                catch (FileNotFoundException)
                {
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
                    Thread.Sleep(50);
                }

                ++file_retry;
            }

            if (signature_file == null)
            {
                throw new IOException(WinFormsLocalizationModule.GetLocalizedString(1938005748));
            }

            // Makes sure we close the stream in any case
            try
            {
                // Try to read only format signature from the file
                try
                {
                    signature_file.Seek(0, SeekOrigin.Begin);
                    signature_file.Read(signature_buffer, 0, 4);
                    int file_signature = BitConverter.ToInt32(signature_buffer, 0);
                    file_signature &= 0x7FFFFF00; // clear compression flag and last byte (if set)
                    if (file_signature != file_format_signature)
                    {
                        // File without signature: the whole file is the serialized object
                        signature_file.Seek(0, SeekOrigin.Begin);
                        return new BinaryFormatter().Deserialize(signature_file) as DerivedT;
                    }
                }
                catch { }

                signature_file.Seek(0, SeekOrigin.Begin);

                using (BinaryReader reader = new BinaryReader(signature_file))
                {
                    int header_signature = reader.ReadInt32();
                    reader.ReadInt32();

                    // Read the sha1 hash of the content
                    byte[] expect_hash = reader.ReadBytes(HASH_SIZE);

                    if (header_signature != file_format_signature)
                    {
                        throw new Exception(WinFormsLocalizationModule.GetLocalizedString(1938005749));
                    }

                    // Check length of the stored hash
                    if (expect_hash.Length != HASH_SIZE)
                    {
                        throw new Exception(WinFormsLocalizationModule.GetLocalizedString(1938005749));
                    }

                    // The file content begins here
                    int content_start = (int)signature_file.Position;

                    // Make sure we have a good hash by comparing it to the hash we compute here
                    HashValue actual_hash = HashValue.ComputeHash(signature_file, HashType.sha1, null, null);

                    if (actual_hash._Data.Length != HASH_SIZE)
                    {
                        throw new Exception(LayoutHelpers.ReadCachedString(1431988783));
                    }

                    // Hash must be same
                    for (int i = 0; i < HASH_SIZE; ++i)
                    {
                        if (actual_hash._Data[i] != expect_hash[i])
                        {
                            throw new Exception(WinFormsLocalizationModule.LookupString(2080427807));
                        }
                    }

                    signature_file.Seek(content_start, SeekOrigin.Begin);

                    var file_object = new BinaryFormatter().Deserialize(signature_file) as DerivedT;

                    return file_object;
                }
            }
            finally
            {
                signature_file.Close();
            }
        }

    }
}
