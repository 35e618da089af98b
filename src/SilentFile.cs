/*
 * File operations that swallow every exception, so callers cannot tell whether a delete, recycle
 * or move happened and must check the file system if it matters.
 */
using System;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace Common
{
    class SilentFile
    {
        public static void Delete(string filename)
        {
            try
            {
                File.Delete(filename);
            }
            catch (Exception)
            {
            }
        }

        public static void SendToRecycleBin(string filename)
        {
            try
            {
                // Shows no progress or confirmation UI, only error dialogs.
                FileSystem.DeleteFile(filename, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
            }
            catch (Exception)
            {
            }
        }

        public static void Move(string fromFile, string toFile)
        {
            try
            {
                File.Move(fromFile, toFile);
            }
            catch (Exception)
            { }
        }
    }
}
