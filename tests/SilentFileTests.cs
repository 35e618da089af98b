/*
 * Checks that SilentFile's Move, SendToRecycleBin and Delete each remove the file they act on. On
 * a missing file none of them throws, and Move creates nothing. Each test works in its own
 * randomly named temp folder, which teardown deletes with all its contents.
 */
using System.IO;
using Common;
using NUnit.Framework;

namespace Mp3Player.Tests
{
    [TestFixture]
    public class SilentFileTests
    {
        string folder;

        [SetUp]
        public void MakeFolder()
        {
            folder = Path.Combine(Path.GetTempPath(), Utility.MakeRandomFilename());
            Directory.CreateDirectory(folder);
        }

        [TearDown]
        public void RemoveFolder()
        {
            Directory.Delete(folder, true);
        }

        [Test]
        public void DeleteMoveAndRecycleDoTheirAction()
        {
            string a = Path.Combine(folder, "a.mp3");
            string b = Path.Combine(folder, "b.mp3");
            File.WriteAllText(a, "tune");

            SilentFile.Move(a, b);
            Assert.IsFalse(File.Exists(a));
            Assert.AreEqual("tune", File.ReadAllText(b));

            SilentFile.SendToRecycleBin(b);
            Assert.IsFalse(File.Exists(b));

            File.WriteAllText(a, "tune");
            SilentFile.Delete(a);
            Assert.IsFalse(File.Exists(a));
        }

        [Test]
        public void ActionsOnAMissingFileRaiseNothing()
        {
            string missing = Path.Combine(folder, "missing.mp3");

            // Each call must return quietly, since NUnit fails the test on any exception here.
            SilentFile.Delete(missing);
            SilentFile.Move(missing, Path.Combine(folder, "other.mp3"));
            SilentFile.SendToRecycleBin(missing);
            Assert.IsFalse(File.Exists(Path.Combine(folder, "other.mp3")));
        }
    }
}
