/*
 * Appends text lines through one shared log writer and reads or deletes .xj files in a DB folder
 * under the current directory. The writer is created on the first AddLog call and kept for the
 * rest of the process. A lock around each write keeps concurrent callers from writing at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace App_Code
{
    public class RecordLogger
    {
        /// <summary>
        /// Shared by all AddLog calls: only the first call's fileName is used, and later names are
        /// ignored once this is set.
        /// </summary>
        private static RecordTxtLog myLog = null;


        /// <summary>
        /// Fixed when the class is first used, whereas ReadLog reads the current directory on each
        /// call.
        /// </summary>
        private static string path = Path.Combine(Environment.CurrentDirectory, "DB");

        public static void AddLog(string log,string fileName)
        {

            if (myLog == null)
            {
                // Two first calls at once keep one writer, so both lock the same one.
                Interlocked.CompareExchange(ref myLog, new RecordTxtLog(fileName), null);
            }
            lock (myLog)
            {
                myLog.AddLog(log);
            }
        }

        /// <summary>
        /// async void, so the caller cannot await it and the delete may finish after the call
        /// returns.
        /// </summary>
        public static async void DeleteLog(string fileName)
        {
            //删除文件
            string filePath = Path.Combine(path, fileName + ".xj");
            if (File.Exists(filePath))
            {
                // A file that cannot be removed stays; the error must not escape this async void.
                try
                {
                    await Task.Run(() =>
                    {
                        File.Delete(filePath);
                    });
                }
                catch (Exception)
                {
                }
            }
        }
       
        public static List<string> ReadLog(string fileName)
        {
            List<string> list = new List<string>();
            string fileFolder = Environment.CurrentDirectory;
            fileFolder = Path.Combine(fileFolder, "DB");
            string filePath = Path.Combine(fileFolder, fileName + ".xj");
            try
            {
                string txt;
                using (StreamReader sr = new StreamReader(filePath))
                {
                    // Any error yields the lines read before it, so a missing file gives an empty
                    // list.
                    while((txt = sr.ReadLine()) != null)
                    {
                        list.Add(txt);
                    }
                }
            }
            catch(Exception)
            {

            }
            return list;
        }
    }
}
