using System;
using System.IO;

namespace Obnelor.Toolkit
{
    /// <summary>
    /// A text log: each AddLog appends one line to the day's file typeName_yyyyMMdd.txt in its
    /// directory, which is made on the first write. Callers lock around it.
    /// </summary>
    public class TxtLog
    {
        private readonly string typeName;
        private readonly string logDirectory;

        /// <summary>
        /// The general log, Logger_yyyyMMdd.txt.
        /// </summary>
        public TxtLog() : this("Logger", "")
        {
        }

        /// <summary>
        /// An empty logDirectory is the Log folder beside the program.
        /// </summary>
        public TxtLog(string typeName, string logDirectory)
        {
            this.typeName = typeName;
            this.logDirectory = string.IsNullOrEmpty(logDirectory) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log") : logDirectory;
        }

        public void AddLog(string log, bool startWithDateTime)
        {
            Directory.CreateDirectory(logDirectory);
            string file = Path.Combine(logDirectory, typeName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            File.AppendAllText(file, (startWithDateTime ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " : "") + log + Environment.NewLine);
        }
    }
}
