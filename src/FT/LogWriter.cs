using System;
using System.IO;
using System.Web.Hosting;

namespace FT
{
    public static class LogWriter
    {
        // Appends one line (date and time, page, method, message) to Logs/<module>.log under the site's root.
        public static void WriteLog(string page, string method, string message, string module)
        {
            string folder = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "Logs");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, module + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + page + "\t" + method + "\t" + message + Environment.NewLine);
        }
    }
}
