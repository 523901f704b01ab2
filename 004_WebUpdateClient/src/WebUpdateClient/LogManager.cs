/*
 * Appends timestamped lines to EBSpusLog.Log in the application's startup folder. Each public
 * overload only builds a prefix, |INFO| or |ERROR| plus an optional [program] tag, and hands the
 * text to WriteLog. WriteLog opens the file, writes one line and closes it on every call, creating
 * the file the first time.
 */
using System;

using System.Windows.Forms;

using System.IO;

namespace WebUpdateClient
{
    public class LogManager
    {
        public LogManager()
        {}

        public static void WriteLogFile(String megLog)
        {
            WriteLog("|INFO|" + megLog);
        }

        public static void WriteLogFile(String program, String megLog)
        {
            WriteLog("|INFO|[" + program + "]" + megLog);
        }
        public static void WriteLogFile(System.Exception ex)
        {
            WriteLog("|ERROR|Exception:" + ex.ToString());
        }

        public static void WriteLogFile(String program, System.Exception ex)
        {
            WriteLog("|ERROR|[" + program + "]Exception:" + ex.ToString());
        }

        private static void WriteLog(String megLog)
        {
            String pth = Application.StartupPath;
            // An empty startup path drops the message without writing anything.
            if (pth == "")
                return;
            if (!Directory.Exists(pth))
            {
                Directory.CreateDirectory(pth);
            }
            String name = "EBSpusLog.Log";
            pth = pth + "\\" + name;
            // The timestamp is joined directly to the prefix, giving lines shaped like "yyyy-MM-dd
            // HH:mm:ss|INFO|message".
            String megTo = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + megLog;

            if (File.Exists(pth))
            {
                StreamWriter stem = File.AppendText(pth);
                stem.WriteLine(megTo);
                stem.Close();
            }
            else
            {
                StreamWriter stem = File.CreateText(pth);
                stem.WriteLine(megTo);
                stem.Close();
            }
        }

    }    
}
