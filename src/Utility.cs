/*
 * Helpers for file names and display text: sanitizing names, finding a free file name, formatting
 * durations and byte counts, and centering one rectangle on another.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;

namespace Common
{
    /// <summary>
    /// Thrown by EnsureUniqueFileName when every numbered alternative is taken.
    /// </summary>
    class FileNameConflictException : ApplicationException
    {
        public FileNameConflictException()
        {
        }
    }
    class Utility
    {
        /// <summary>
        /// Matches the characters Windows forbids in file names, which FilterFilename removes.
        /// </summary>
        static Regex filenameRegex = new Regex(@"[\\/:*?""<>|]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        public static string FilterFilename(string filename)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(filename))
            {
                return filename;
            }

            string result = filenameRegex.Replace(filename, "");

            // Length is capped at 100 characters after removal, e.g. "a:b" first becomes "ab".
            if (result.Length > 100)
            {
                result = result.Substring(0, 100);
            }

            return result;
        }

        public static string FilterFolderName(string inputFolderName)
        {
            // Trims whitespace, then drops one trailing backslash, so " C:\Music\ " yields
            // "C:\Music".
            string folderName = inputFolderName.Trim();

            if (folderName.EndsWith("\\"))
            {
                folderName = folderName.Substring(0, folderName.Length - 1);
            }

            return folderName;
        }

        public static string MakeRandomFilename()
        {
            // The "N" format gives 32 hex digits with no hyphens.
            return Guid.NewGuid().ToString("N");
        }

        public static string FormatSecond(int seconds)
        {
            int totalSecond = seconds;
            // Example: 3725 seconds gives hour 1, remainder 125, min 2, sec 5, formatted "1h2m5s";
            // 45 gives "45s".
            int hour = totalSecond / 3600;
            totalSecond = totalSecond % 3600;

            int min = totalSecond / 60;

            totalSecond = totalSecond % 60;
            int sec = totalSecond;

            string result = string.Empty;

            if (hour > 0)
            {
                result = String.Format("{0}h{1}m{2}s", hour, min, sec);
            }
            else if (min > 0)
            {
                result = String.Format("{0}m{1}s", min, sec);
            }
            else
            {
                result = String.Format("{0}s", sec);
            }

            return result;
        }

        public static string FormatByte(long bytes)
        {
            long bytesCount = bytes;
            // Uses decimal units of 1000, not 1024.
            long bytesIn1GB = 1000000000;
            long GBCount = bytesCount / bytesIn1GB;
            bytesCount = bytesCount % bytesIn1GB;

            long bytesIn1MB = 1000000;
            long MBCount = bytesCount / bytesIn1MB;
            bytesCount = bytesCount % bytesIn1MB;

            long bytesIn1KB = 1000;
            long KBCount = bytesCount / bytesIn1KB;
            bytesCount = bytesCount % bytesIn1KB;
            long BCount = bytesCount;

            string result = string.Empty;

            if (GBCount > 0)
            {
                // The fraction is the next unit divided by 100, a single truncated digit:
                // 1,500,000,000 bytes gives 1 GB and 500 MB, shown as "1.5GB"; 2,345,000 bytes
                // shows "2.3MB".
                result = string.Format("{0}.{1}GB", GBCount, MBCount / 100);
            }
            else if (MBCount > 0)
            {
                result = string.Format("{0}.{1}MB", MBCount, KBCount / 100);
            }
            else if (KBCount > 0)
            {
                result = string.Format("{0}.{1}KB", KBCount, BCount / 100);
            }
            else
            {
                // Below 1000 bytes the plain count is shown, e.g. 512 gives "512B".
                result = string.Format("{0}B", BCount);
            }

            return result;
        }

        public static string EnsureUniqueFileName(string filename)
        {

            string newName = string.Empty;

            // A name not yet on disk is returned as is; otherwise a numbered suffix goes before
            // the extension.
            if (File.Exists(filename))
            {
                string folder = Path.GetDirectoryName(filename);
                string filenameWithoutExtension = Path.GetFileNameWithoutExtension(filename);
                string extension = Path.GetExtension(filename);

                bool foundNewName = false;

                for (int i = 0; i < Config.FilenameConflictResolveMaxAttempt; ++i)
                {
                    // Example: for "song.mp3" it tries "song_0.mp3", "song_1.mp3" and so on up to
                    // "song_999.mp3".
                    newName = Path.Combine(folder, string.Format("{0}_{1}{2}", filenameWithoutExtension, i, extension));

                    if (!File.Exists(newName))
                    {
                        foundNewName = true;
                        break;
                    }
                }

                if (!foundNewName)
                {
                    // Thrown after FilenameConflictResolveMaxAttempt numbered names all exist.
                    throw new FileNameConflictException();
                }
            }
            else
            {
                newName = filename;
            }

            return newName;
        }

        public static Rectangle CenterRectangle(Rectangle outerRectangle , Rectangle innerRectangle)
        {
            // Centers by aligning midpoints: outer (0,0,800,600) and inner 400x300 give left 200
            // and top 150. The result extends past the outer rectangle when the inner one is
            // larger.
            int left = (outerRectangle.Left + outerRectangle.Right) / 2 - innerRectangle.Width / 2;
            int top = (outerRectangle.Top + outerRectangle.Bottom) / 2 - innerRectangle.Height / 2;

            return new Rectangle(left, top, innerRectangle.Width, innerRectangle.Height);
        }
    }
}
