/*
 * Checks UserConfig and Config together. Settings written through UserConfig must land in
 * config.dat under the local application data folder, and a fresh application domain must load
 * them back. Config.SaveFolder must fall back to Documents\Mp3 Player and create it when nothing
 * is set, and it must strip a trailing backslash. Config.Key and UserConfig.Key must share one
 * value. All of this is static state shared by the tests.
 */
using System;
using System.IO;
using Common;
using NUnit.Framework;

namespace Mp3Player.Tests
{
    [TestFixture]
    public class SettingsTests
    {
        [Test]
        public void EverySettingIsSavedToConfigDatAndReadBackByAFreshLoad()
        {
            UserConfig.Key = "KEY-1";
            UserConfig.BallonTipShowCount = 2;
            UserConfig.SaveFolder = "/music";
            UserConfig.Mute = true;
            UserConfig.Volume = 70;

            string dataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Mp3 Player");
            // After the sets above, the file must already exist at this path.
            Assert.AreEqual(Path.Combine(dataFolder, "config.dat"), Config.UserConfigFile);
            Assert.IsTrue(File.Exists(Config.UserConfigFile));

            // A new application domain runs UserConfig's static constructor again, which loads the file.
            AppDomain fresh = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack runs the static ReadSettings inside the new domain, and SetData and
                // GetData carry its string back across the boundary.
                fresh.DoCallBack(ReadSettings);
                // Booleans join as "True", so the five values read back as
                // "KEY-1|2|/music|True|70".
                Assert.AreEqual("KEY-1|2|/music|True|70", fresh.GetData("settings"));
            }
            finally
            {
                AppDomain.Unload(fresh);
            }
        }

        static void ReadSettings()
        {
            AppDomain.CurrentDomain.SetData("settings", string.Join("|", UserConfig.Key, UserConfig.BallonTipShowCount,
                UserConfig.SaveFolder, UserConfig.Mute, UserConfig.Volume));
        }

        [Test]
        public void SaveFolderFallsBackToTheDocumentsFolderAndLosesATrailingBackslash()
        {
            // An empty setting makes Config fall back to the documents folder and create it.
            UserConfig.SaveFolder = string.Empty;
            string documents = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Mp3 Player");
            Assert.AreEqual(documents, Config.SaveFolder);
            Assert.IsTrue(Directory.Exists(documents));

            // The trailing backslash is removed before storing, so both views read "C:\Music".
            Config.SaveFolder = "C:\\Music\\";
            Assert.AreEqual("C:\\Music", Config.SaveFolder);
            Assert.AreEqual("C:\\Music", UserConfig.SaveFolder);
        }

        [Test]
        public void ConfigKeyReadsAndWritesTheUserSetting()
        {
            Config.Key = "ABCDE";
            Assert.AreEqual("ABCDE", UserConfig.Key);
            UserConfig.Key = "FGHIJ";
            Assert.AreEqual("FGHIJ", Config.Key);
        }
    }
}
