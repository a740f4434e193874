using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace WebLinkCollection.Tests
{
    // A saved list and a saved object, written the way the program's own data classes
    // (LinkCollection, LinkSettings) write theirs.
    [Serializable]
    public class NoteList : BaseDataList<string>, ISerializable
    {
        public const int Signature = 0x4E4F5400;

        public NoteList() { }

        protected NoteList(SerializationInfo info, StreamingContext context)
        {
            foreach (string note in (string[])info.GetValue("notes", typeof(string[])))
                Add(note);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("notes", this.ToArray());
        }

        public bool Save(string file)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, this);
                return WriteToFile(stream, null, file, file + ".bak", Signature);
            }
        }
    }

    public class NoteSettings : BaseDataObject
    {
        public const int Signature = 0x53455400;

        public bool Save(string file, string[] values)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, values);
                return WriteToFile(stream, file, file + ".bak", Signature);
            }
        }
    }

    public class StorageTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "wlc-tests-" + Guid.NewGuid().ToString("N"));

        public StorageTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DataListIsWrittenAndReadBack()
        {
            string file = Path.Combine(folder, "notes.dat");
            var list = new NoteList { "first", "second" };

            Assert.True(list.Save(file));
            NoteList read = BaseDataList<string>.ReadFromFile<NoteList>(file, NoteList.Signature);

            Assert.Equal(new[] { "first", "second" }, read.ToArray());
            Assert.False(File.Exists(file + ".bak"));
        }

        [Fact]
        public void DataObjectIsWrittenAndReadBack()
        {
            string file = Path.Combine(folder, "settings.dat");

            Assert.True(new NoteSettings().Save(file, new[] { "a", "b" }));

            Assert.Equal(new[] { "a", "b" }, BaseDataObject.ReadFromFile<string[]>(file, NoteSettings.Signature));
        }

        [Fact]
        public void SavedFilesWhosePayloadNoLongerMatchesTheirChecksumAreRefused()
        {
            string listFile = Path.Combine(folder, "notes.dat");
            string objectFile = Path.Combine(folder, "settings.dat");
            new NoteList { "guarded" }.Save(listFile);
            new NoteSettings().Save(objectFile, new[] { "guarded" });

            // The payload stays a readable serialized object; only the checksum tells of the change.
            foreach (string file in new[] { listFile, objectFile })
            {
                byte[] bytes = File.ReadAllBytes(file);
                int at = System.Text.Encoding.ASCII.GetString(bytes).IndexOf("guarded", StringComparison.Ordinal);
                bytes[at] = (byte)'G';
                File.WriteAllBytes(file, bytes);
            }

            Assert.ThrowsAny<Exception>(() => BaseDataList<string>.ReadFromFile<NoteList>(listFile, NoteList.Signature));
            Assert.ThrowsAny<Exception>(() => BaseDataObject.ReadFromFile<string[]>(objectFile, NoteSettings.Signature));
        }
    }
}
