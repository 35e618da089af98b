/*
 * Central settings: fixed constants plus properties that pass through to UserConfig, whose setters
 * persist to disk immediately.
 */
using System.IO;

namespace Common
{
    class Config
    {
        public const string Domain = "www.ixrivio.biz";
        public const string AppName = "Mp3 Player";

        public const int FilenameConflictResolveMaxAttempt = 1000;
        public const int BaloonTipMaxShow = 3;

        public static string Key
        {
            get { return UserConfig.Key; }
            set { UserConfig.Key = value; }
        }

        public static string UserConfigFile
        {
            // Reading DataFolder creates the data folder if needed, so the config file's directory
            // exists before UserConfig opens it.
            get { return ApplicationFolder.DataFolder + Path.DirectorySeparatorChar + "config.dat"; }
        }


        public static string SaveFolder
        {
            get
            {
                string folderName = UserConfig.SaveFolder;

                // An unset or empty stored folder falls back to the application subfolder under
                // the user's documents.
                if (!string.IsNullOrEmpty(folderName))
                {
                    return folderName;
                }

                return ApplicationFolder.DocumentFolder;
            }
            set 
            {
                UserConfig.SaveFolder = value;
            }
        }
    }
}
