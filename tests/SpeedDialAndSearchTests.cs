using System;
using System.IO;
using System.Linq;
using System.Threading;
using CALVETO.Framework;
using WebLinkCollection;
using Xunit;
using Assert = Xunit.Assert;

namespace WebLinkCollection.Tests
{
    public class SpeedDialAndSearchTests : IDisposable
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wlc-search-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static void Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done());
        }

        private Index Location()
        {
            return (Index)new Controller(null).GetIndex(new ShellPathInfo(folder, null, null, null), true);
        }

        [Fact]
        public void TheIndexQueueReplacesATasksEntriesAndRemovesThem()
        {
            Index location = Location();
            LuceneController lucene = location.ForceLuceneController();
            Func<string, TextRecord> record = text => new TextRecord { CollectionName = "news", CollectionId = "a", Text = text };

            TextTask added = lucene.TryAddTask(TextTaskType.Add, "a", new[] { record("zebra crossing") }, false);
            Until(() => added.Done);
            Assert.Equal("news", lucene.Search(location, "zebra").Single().CollectionName);
            Assert.Empty(lucene.Search(location, "giraffe"));

            TextTask replaced = lucene.TryAddTask(TextTaskType.Add, "a", new[] { record("Москва столица") }, false);
            Until(() => replaced.Done);
            Assert.Empty(lucene.Search(location, "zebra"));
            Assert.Equal("Москва столица", lucene.Search(location, "москва").Single().Text);

            TextTask removed = lucene.TryAddTask(TextTaskType.Remove, "a", new TextRecord[0], false);
            Until(() => removed.Done);
            Assert.Empty(lucene.Search(location, "москва"));
            location.Dispose();
        }
    }
}
