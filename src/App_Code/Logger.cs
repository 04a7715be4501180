using Obnelor.Toolkit;
using System.Collections;

namespace App_Code
{
    /// 
    ///  日志类使用方法
    ///  首先对要记录日志的文件实例化此类
    ///  然后调用AddLog方法即可
    ///  如：Logger.AddLog(实现日志报警的语句);
    /// 

    public class Logger
    {
        static TxtLog myLog = new TxtLog();

        public static void AddLog(string log)
        {
            // One lock serializes every thread's writes to the single shared general log.
            lock (myLog)//创建独占锁
            {
                if (myLog == null)
                {
                    myLog = new TxtLog();
                    myLog.AddLog("Start Log", true);//调用这个方法创建指定命名的日志文件
                }
                myLog.AddLog(log, true);
            }
        }
    }

    /// 
    /// 高级日志类： 针对不同的文件使用不同的日志文件
    /// 
    public class LoggerAdvance
    {

        static Hashtable myAdvanceLogList = new Hashtable();

        /// <summary>
        /// Each typeName gets its own log, created on first use. logDirectory only counts on that
        /// first call; later calls with the same typeName write to the first directory ("" is the
        /// Log folder beside the program). A null typeName throws from Hashtable.
        /// </summary>
        public static void AddLog(string log, string typeName = "Log", string logDirectory = "", bool startWithDateTime = true)
        {
            lock (myAdvanceLogList)
            {
                TxtLog myTempLog = null;
                if (myAdvanceLogList.ContainsKey(typeName))
                {
                    myTempLog = (TxtLog)myAdvanceLogList[typeName];
                }
                else
                {
                    myTempLog = new TxtLog(typeName, logDirectory);
                    myAdvanceLogList.Add(typeName, myTempLog);
                    // The creation line is always timestamped, whatever startWithDateTime says.
                    myTempLog.AddLog("Create Log File！",true);
                }

                myTempLog.AddLog(log, startWithDateTime);
            }
        }
    }
}
