/*
 * Appends timestamped error lines to errorlog\errorLog.txt under the application's base directory
 * and, after each write, moves the file into errorlog\history once it exceeds 1 MiB; every
 * exception is swallowed, so logging never throws to callers.
 */
using System;
using System.IO;

namespace brarilia
{
    public static class MainClass
    {
        public static void RecordErrlog(string errInfo, string strMod, string strProc, string strInfo)
        {
            try
            {
                string fn = AppDomain.CurrentDomain.BaseDirectory + "\\errorlog\\" + "errorLog" + ".txt";
                DateTime now = DateTime.Now;
                string time = string.Format("{0:yyyy-MM-dd HH:mm:ss}", now);
                // A null errInfo makes Trim throw, which the empty catch absorbs, so nothing is
                // written.
                string line = "[" + time + "] " + errInfo.Trim() + ";" + strInfo;
                // Runs before the append because AppendAllText creates the file but not its
                // folder.
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\errorlog");
                File.AppendAllText(fn, line + "\r\n");
                CheckFileSize();
            }
            catch
            {
            }
        }
        
        private static void CheckFileSize()
        {
            FileInfo myFile;
            string strFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\errorlog\\" + "errorLog" + ".txt";
            string strHistorylogPath = AppDomain.CurrentDomain.BaseDirectory + "\\errorlog\\" + "history";

            try
            {
                myFile = new FileInfo(strFilePath);
                // 1024 * 1024 is 1,048,576 bytes; the check follows the write, so the moved file
                // keeps the line that crossed the limit.
                if (myFile.Length > 1024 * 1024)
                {
                    if (!Directory.Exists(strHistorylogPath))
                    {
                        Directory.CreateDirectory(strHistorylogPath);
                    }
                    // The archived name gets a seconds-resolution timestamp, and the next
                    // RecordErrlog call starts a fresh errorLog.txt.
                    myFile.MoveTo(strHistorylogPath + "\\" + "errLog" + string.Format("{0:yyyyMMddHHmmss}", DateTime.Now) + ".txt");
                }
            }
            catch
            {
            }
        }
    }
}
