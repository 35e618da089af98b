/*
 * Persists per-user settings in a binary file: the static constructor sets defaults and loads the
 * file once, and every property setter writes the whole file back immediately. Save and Load must
 * write and read the same fields in the same order and types, since the format carries no field
 * names or version.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;


namespace Common
{
    class UserConfig
    {
        static UserConfig()
        {
            s_key = string.Empty;
            s_ballonTipShowCount = 0;
            s_saveFolder = string.Empty;

            // Static field initializers for s_mute and s_volume run before this body, so Load
            // overwrites those defaults rather than the reverse.
            Load();
        }

        private static string s_key;
        public static string Key
        {
            get { return s_key; }
            set
            {
                s_key = value;
                Save();
            }
        }

        private static int s_ballonTipShowCount;
        public static int BallonTipShowCount
        {
            get { return s_ballonTipShowCount; }
            set
            {
                s_ballonTipShowCount = value;
                Save();
            }
        }

        private static string s_saveFolder;
        public static string SaveFolder
        {
            get { return s_saveFolder; }
            set
            {
                // Strips one trailing backslash, e.g. "C:\Music\" is stored as "C:\Music".
                if (value.EndsWith("\\"))
                {
                    value = value.Substring(0, value.Length - 1);
                }
                
                s_saveFolder = value;
                Save();
            }
        }

        private static bool s_mute = false;
        public static bool Mute
        {
            get { return s_mute; }
            set
            {
                s_mute = value;
                Save();
            }
        }

        private static int s_volume = 0;
        public static int Volume
        {
            get { return s_volume; }
            set
            {
                s_volume = value;
                Save();
            }
        }

        /// <summary>
        /// Synchronized on a static method locks the type, so concurrent setters cannot interleave
        /// file writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Save()
        {
            // FileMode.Create truncates, and FileShare.None fails the write if another handle has
            // the file open.
            using (FileStream fileStream = new FileStream(Config.UserConfigFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                BinaryWriter writer = new BinaryWriter(fileStream);
                // Null strings are stored as empty because BinaryWriter throws on a null string.
                writer.Write(s_key ?? string.Empty);
                writer.Write(s_ballonTipShowCount);
                writer.Write(s_saveFolder ?? string.Empty);
                writer.Write(s_mute);
                writer.Write(s_volume);
                writer.Flush();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void Load()
        {
            // A read failure partway, such as a shorter file, keeps the values already read and
            // the defaults for the rest.
            try
            {
                if (File.Exists(Config.UserConfigFile))
                {
                    using (FileStream fileStream = new FileStream(Config.UserConfigFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        BinaryReader reader = new BinaryReader(fileStream);
                        s_key = reader.ReadString();
                        s_ballonTipShowCount = reader.ReadInt32();
                        s_saveFolder = reader.ReadString();
                        s_mute = reader.ReadBoolean();
                        s_volume = reader.ReadInt32();
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
    }
}
