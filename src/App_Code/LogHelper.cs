/*
 * Writes operation log rows through SqLiteExt and looks up the operation templates those rows are
 * built from. A user or device log first fetches the template matching an operation id and
 * language from a list of all templates cached for ten hours. It then fills the template's
 * placeholders, stamps the current time and a level, and inserts the row. Insert failures become
 * false or -1 rather than exceptions.
 */
using DBHelper;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App_Code
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// 添加一条日记
        /// </summary>
        /// <param name="newLog"></param>
        /// <returns></returns>
        public static long AddALog(Log newLog)
        {
            // Returns whatever Insert returns, or -1 if it throws.
            try
            {
                //logID为自动生成的
                return DBHelper.SqLiteExt.Insert(newLog);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// 添加用户的操作日记
        /// </summary>
        /// <param name="userID">账户ID</param>
        /// <param name="operateID">操作码</param>
        /// <param name="lan">语言码</param>
        public static bool AddAUserLog(string userID, int operateID, string lan,string dateFormat= "yyyy-MM-dd HH:mm:ss")
        {
            // If no template matches id and lan, GetAOperate returns null, and reading
            // operate.type then throws here, outside the try, so the caller gets the exception
            // instead of false.
            var operate = GetAOperate(operateID, lan);
            Log log = new Log();
            // LogTime is stored as text in dateFormat. The default format sorts chronologically
            // as a string.
            log.LogTime = DateTime.Now.ToString(dateFormat);
            log.UserID = userID;
            log.Operate = operate.type;
            // The [用户名] placeholder takes the user ID. Level 1 marks user logs, while device logs
            // use 2.
            log.Detail = operate.detail.Replace("[用户名]", userID);
            log.Level = 1;
            try
            {
                //logID为自动生成的
                SqLiteExt.Insert(log);
                // true only means Insert did not throw; its return value is ignored.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 添加设备的操作日志
        /// </summary>
        /// <param name="userID">账户ID</param>
        /// <param name="device">设备名称</param>
        /// <param name="operateID">操作码</param>
        /// <param name="lan">语言码</param>
        /// <returns></returns>
        public static bool AddADeviceLog(string userID, string device, int operateID, string lan, string dateFormat = "yyyy-MM-dd HH:mm:ss")
        {
            var operate = GetAOperate(operateID, lan);
            Log log = new Log();
            log.LogTime = DateTime.Now.ToString(dateFormat);
            log.UserID = userID;
            log.Operate = operate.type;
            // Here the same placeholder takes the device name, not the user ID.
            log.Detail = operate.detail.Replace("[用户名]", device);
            log.Level = 2;
            try
            {
                //logID为自动生成的
                SqLiteExt.Insert(log);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 添加设备的操作日志,指定传感器的序列号
        /// </summary>
        /// <param name="userID">账户ID</param>
        /// <param name="device">设备名称</param>
        /// <param name="operateID">操作码</param>
        /// <param name="lan">语言码</param>
        /// <returns></returns>
        public static bool AddADeviceLog(string userID, string device, int operateID,string sn, string lan, string dateFormat = "yyyy-MM-dd HH:mm:ss")
        {
            var operate = GetAOperate(operateID, lan);
            Log log = new Log();
            log.LogTime = DateTime.Now.ToString(dateFormat);
            log.UserID = userID;
            log.Operate = operate.type;
            // Also fills [序列号] with the serial number, and a template with neither placeholder is
            // stored unchanged.
            log.Detail = operate.detail.Replace("[用户名]", device).Replace("[序列号]",sn);
            log.Level = 2;
            try
            {
                //logID为自动生成的
                SqLiteExt.Insert(log);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 获取特定语言的操作操作码
        /// </summary>
        /// <param name="id">操作码</param>
        /// <param name="lan">语言码</param>
        /// <returns></returns>
        public static UserOperate GetAOperate(int id, string lan)
        {
            var operates = GetAllOperate();

            // Returns the first template whose id and language both match, or null when none does,
            // with a linear scan on every call.
            return operates.Find(o => o.id == id && o.language == lan);
        }

        /// <summary>
        /// 获取所有的操作细节
        /// </summary>
        /// <returns></returns>
        public static List<UserOperate> GetAllOperate()
        {
            // Reads every UserOperate row once and keeps it under this key for ten hours (the int
            // overload of SetCache), so template changes in the database show only after expiry.
            // Callers receive the cached list object itself.
            if (DataCache.GetCache("UserOpeate") == null)
            {
                var data = SqLiteExt.GetAll< UserOperate>().ToList();
                DataCache.SetCache("UserOpeate", data, 10);
            }
            return (List<UserOperate>)DataCache.GetCache("UserOpeate");
        }

        /// <summary>
        /// 获取所有的日志信息
        /// </summary>
        /// <returns></returns>
        public static List<Log> GetAllLogs()
        {
            // Not cached, so each call reads every Log row again.
            return SqLiteExt.GetAll<Log>().ToList();
        }
    }
}
