using System;
using System.IO;
using SelsaLor.Lifetime.Interfaces;

namespace SelsaLor.Lifetime.Services
{
    /// <summary>
    /// Appends one line (time, level, message) per call to ValtaTec\ValtaTec.log in the user's
    /// application-data folder.
    /// </summary>
    public class LoggerService : ILoggerService
    {
        readonly string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValtaTec", "ValtaTec.log");

        public void WriteToLogLevel(string message, LogLevelEnum level)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(logFile));
            File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + message + Environment.NewLine);
        }
    }
}
