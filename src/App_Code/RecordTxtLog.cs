using System;
using System.IO;

namespace App_Code
{
    /// <summary>
    /// Appends lines to fileName.xj in the DB folder of the working directory, made on the first
    /// write; RecordLogger.ReadLog reads them back.
    /// </summary>
    public class RecordTxtLog
    {
        private readonly string filePath;

        public RecordTxtLog(string fileName)
        {
            filePath = Path.Combine(Environment.CurrentDirectory, "DB", fileName + ".xj");
        }

        public void AddLog(string log)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            File.AppendAllText(filePath, log + Environment.NewLine);
        }
    }
}
