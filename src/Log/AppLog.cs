using System;
using System.IO;
using TalbeVex.SelvoMex.Enums;

namespace TalbeVex.SelvoMex.Log
{
    /// <summary>
    /// Writes the program's log to a file beside the program. Nothing is written while the level
    /// is None.
    /// </summary>
    public static class AppLog
    {
        private static readonly object _locker = new object();

        public static string LogFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TalbeVex.SelvoMex.log");

        public static LogLevelEnum LogLevel { get; set; } = LogLevelEnum.Medium;

        public static void LogMessageOnFile(string format, params object[] args)
        {
            if (LogLevel == LogLevelEnum.None)
                return;

            // A message without arguments is written as it is, so braces in it need no escaping.
            string text = (args == null || args.Length == 0) ? format : string.Format(format, args);
            lock (_locker)
            {
                File.AppendAllText(LogFileName, string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} {1}{2}", DateTime.Now, text, Environment.NewLine));
            }
        }

        public static void LogMessageOnFile(Exception ex)
        {
            LogMessageOnFile("{0}", ex);
        }
    }
}
