/*
 * Checks Utility's string, size and geometry helpers against fixed inputs and expected outputs.
 * The unique-name test builds its own temp folder and deletes it afterwards.
 */
using System.Drawing;
using System.IO;
using Common;
using NUnit.Framework;

namespace Mp3Player.Tests
{
    [TestFixture]
    public class UtilityTests
    {
        [Test]
        public void FilterFilenameDropsForbiddenCharactersAndCutsTo100()
        {
            Assert.AreEqual("ab.mp3", Utility.FilterFilename("a:b?.mp3"));
            // The characters \ / : * ? " < > | are all removed; 150 x's are cut to 100, and null
            // stays null.
            Assert.AreEqual("abcdefghi", Utility.FilterFilename("a\\b/c:d*e?f\"g<h>i|"));
            Assert.AreEqual(new string('x', 100), Utility.FilterFilename(new string('x', 150)));
            Assert.IsNull(Utility.FilterFilename(null));
        }

        [Test]
        public void FilterFolderNameTrimsAndDropsOneTrailingBackslash()
        {
            // The input is trimmed first, so the trailing backslash is found before the space, and
            // one backslash is removed.
            Assert.AreEqual("C:\\Music", Utility.FilterFolderName("  C:\\Music\\ "));
            Assert.AreEqual("C:\\Music", Utility.FilterFolderName("C:\\Music"));
        }

        [Test]
        public void FormatSecondShowsOnlyTheUnitsNeeded()
        {
            // 3725 seconds is 3600 + 120 + 5; once hours show, minutes and seconds show even at
            // zero, while 65 gives just "1m5s".
            Assert.AreEqual("1h2m5s", Utility.FormatSecond(3725));
            Assert.AreEqual("1h0m0s", Utility.FormatSecond(3600));
            Assert.AreEqual("1m5s", Utility.FormatSecond(65));
            Assert.AreEqual("5s", Utility.FormatSecond(5));
        }

        [Test]
        public void FormatByteUsesDecimalUnits()
        {
            // Units step by 1000, not 1024: 1500 gives "1.5KB", and 999 stays in bytes.
            Assert.AreEqual("2.5GB", Utility.FormatByte(2500000000));
            Assert.AreEqual("2.5MB", Utility.FormatByte(2500000));
            Assert.AreEqual("1.5KB", Utility.FormatByte(1500));
            Assert.AreEqual("999B", Utility.FormatByte(999));
        }

        [Test]
        public void EnsureUniqueFileNameKeepsAFreeNameAndNumbersTakenOnes()
        {
            string folder = Path.Combine(Path.GetTempPath(), Utility.MakeRandomFilename());
            Directory.CreateDirectory(folder);
            try
            {
                string song = Path.Combine(folder, "song.mp3");
                // A free name comes back unchanged; a taken one gets "_0" before the extension,
                // then "_1" when "_0" is taken too.
                Assert.AreEqual(song, Utility.EnsureUniqueFileName(song));

                File.WriteAllText(song, "");
                string first = Utility.EnsureUniqueFileName(song);
                Assert.AreEqual(Path.Combine(folder, "song_0.mp3"), first);

                File.WriteAllText(first, "");
                Assert.AreEqual(Path.Combine(folder, "song_1.mp3"), Utility.EnsureUniqueFileName(song));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Test]
        public void CenterRectangleKeepsTheInnerSizeCentredOnTheOuter()
        {
            Rectangle outer = new Rectangle(0, 0, 400, 300);
            // The centre offset is half the size difference: (400 - 100) / 2 = 150 and (300 - 100)
            // / 2 = 100, while a wider inner rectangle gives (400 - 500) / 2 = -50.
            Assert.AreEqual(new Rectangle(150, 100, 100, 100), Utility.CenterRectangle(outer, new Rectangle(7, 7, 100, 100)));
            Assert.AreEqual(new Rectangle(-50, 50, 500, 200), Utility.CenterRectangle(outer, new Rectangle(0, 0, 500, 200)));
        }
    }
}
