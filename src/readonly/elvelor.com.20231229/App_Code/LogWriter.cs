/*
 * Appends one tab-separated, timestamped line per call to a log file named by the current day
 * under App_Data/Log/ plus the given folder, creating that folder first when needed.
 */
using System;
using System.IO;
using System.Web;

namespace FT
{
    public class LogWriter
    {
        public static void WriteLog(string sPage, string sMethod, string sMessage, string sFolder)
        {
            string sPath = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data/Log/" + sFolder);
            Directory.CreateDirectory(sPath);
            // Environment.NewLine sequences in the message become spaces so they cannot split one
            // entry across lines.
            File.AppendAllText(Path.Combine(sPath, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + sPage + "\t" + sMethod + "\t" + sMessage.Replace(Environment.NewLine, " ") + Environment.NewLine);
        }
    }
}
