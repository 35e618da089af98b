/*
 * Resolves per-user folders for the application: each property maps a system special folder to an
 * application-named subfolder inside it, creating that subfolder when it is missing.
 */
using System;
using System.IO;

namespace Common
{
    class ApplicationFolder
    {
        public static string DataFolder
        {
            get
            {
                return GetFolder(Environment.SpecialFolder.LocalApplicationData);
            }
        }

        public static string DocumentFolder
        {
            get
            {
                return GetFolder(Environment.SpecialFolder.Personal);
            }
        }
        private static string GetFolder(Environment.SpecialFolder folderType)
        {
            string folder = Environment.GetFolderPath(folderType) + Path.DirectorySeparatorChar + Config.AppName;

            // Reading either property may therefore create a directory as a side effect.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            return folder;
        }
    }
}
