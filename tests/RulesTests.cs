using System.Runtime.Serialization.Formatters.Binary;

namespace WebLinkCollection.Tests
{
    public class RulesTests
    {
        [Fact]
        public void AFailureIsDroppedOnceItExpiresWhileAPermanentOneStays()
        {
            var state = new ErrorStateInfo(null);
            state.Add(new FailInfo(1, TimeSpan.FromSeconds(-1), 0, "expired"));
            Assert.Null(state.CurrentFailure);

            var permanent = new FailInfo(2, 0, "permanent");
            state.Add(permanent);
            state.Add(new FailInfo(3, TimeSpan.FromSeconds(-1), 0, "expired"));
            Assert.Same(permanent, state.CurrentFailure);
        }

        [Fact]
        public void AFolderHasOneLocationAndNoneIsMadeWithoutAsking()
        {
            string folder = Path.GetTempPath().TrimEnd('/');
            var controller = new CALVETO.Organizer.OrgController();

            var first = controller.GetIndex(new ShellPathInfo(folder, null, null, null), true);
            Assert.Same(first, controller.GetIndex(new ShellPathInfo(folder, null, null, null), true));
            Assert.Null(controller.GetIndex(new ShellPathInfo("/", null, null, null), false));
            Assert.Equal(new[] { first }, controller);
        }

        [Fact]
        public void ASavedShellPathIsReadBackWithItsPath()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wlc-path-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var stream = new MemoryStream();
                new BinaryFormatter().Serialize(stream, new ShellPathInfo(folder, null, null, null));
                stream.Position = 0;

                Assert.Equal(folder, ((ShellPathInfo)new BinaryFormatter().Deserialize(stream)).Path);
            }
            finally
            {
                Directory.Delete(folder);
            }
        }
    }
}
