/*
 * Builds command frames for a device protocol as byte arrays. Frames start 7A 12 34; in most, the
 * next bytes are 00, a length byte and a command byte (C3 with a sub-command, C5 or C6). The
 * fields follow, and the last byte is the low byte of a sum of 0x12, 0x34, the command, the fields
 * and the constant 0xA9. Date and time fields go in as their decimal values, and the builders cut
 * each field to one byte. protocol_write_24 uses another prefix and has no sum byte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Sunny.UI.Demo
{
    /// <summary>
    /// All members are static, and no state is kept between calls.
    /// </summary>
    public class ProtocolContent
    {
        #region 语言指令 用户MARK  滴答打点功能

        /**出厂前设置* 写入出厂时间   FB*/
        public static byte[] protocol_write_01 ={ 0x7A, 0x12, 0x34, 0x00, 0x00, 0x10, 
        (byte)0xFF, (byte)0xFF, (byte)0xFF, (byte)0xFF, (byte)0xFF, (byte)0xFF, 0x15, 0x07, 0x15, 0x0F, 0x00,
        0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
        (byte)0xA7};
        /**设置UTC为android UTC*/
        public static byte[] protocol_write_02 ={ 0x7A, 0x12, 0x34, 0x00, 0x00, 0x03, 
        (byte)0xC2, (byte)0xFF, (byte)0xFF, (byte)0x31};
        /**语言复位 默认英文*/
        public static byte[] protocol_write_03 ={ 0x7A, 0x12, 0x34, 0x00, 0x00, 0x04, 
        0x40, 0x00, 0x00, 0x00, 0x03, (byte)0xA9};

        /** 温度、湿度查询 C5 从温度-9950 开始读* flag == true  温度41开始; flag == false 温度21开始  */
        public static byte[] protocol_write_06(bool flag)
        {
            // The two frames differ only in the start byte, 0x28 or 0x14, and the matching last
            // byte; both are fixed.
            if (flag)
                return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x03, 0xC5, 0x00, 0x00, 0x00, 0x28, (byte)0xA9, (byte)0xDB };
            else
                return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x03, 0xC5, 0x00, 0x00, 0x00, 0x14,  (byte)0xA9, (byte)0xC7 };
        }
        /**采样一次 04 13 15 16 17 18 23 24 *interval 周期　*startFlag  启动方式(0是开关 1是按钮) yzlSampleFlag 温度2启动 bnz  minute*/
        public static byte[] protocol_write_09(int day, int month, int year, int hour, int second, int minute, int interval, int startFlag, int yzlSampleFlag)
        {
            // Each field is turned into its hex text and read back as hex, so it keeps its value:
            // 25 is sent as 0x19.
            day = int.Parse(day.ToString("x"), NumberStyles.HexNumber);
            month = int.Parse(month.ToString("x"), NumberStyles.HexNumber);
            year = int.Parse((year % 100).ToString("X"), NumberStyles.HexNumber);
            hour = int.Parse(hour.ToString("x"), NumberStyles.HexNumber);
            minute = int.Parse(minute.ToString("x"), NumberStyles.HexNumber);
            second = int.Parse(second.ToString("x"), NumberStyles.HexNumber);

            // Minute and interval keep only their tens: 35 gives 3 and 20 gives 2, and values
            // under 10 give 0.
            minute = minute < 10 ? 0 : minute / 10;
            interval = interval < 10 ? 0 : interval / 10;

            var rec_value = 0;
            int n = minute << 4;
            int rec_1 = n | interval;
            // Minute tens go in the high nibble and interval tens in the low nibble, with the
            // flags ORed on top: 3 and 2 with no flags give 0x32.
            rec_value = rec_1 | startFlag | yzlSampleFlag;

            int m = 0x12 + 0x34 + 0xC3 + day + month + year + hour;
            // The sum adds day through second, minute and interval tens, both flags one by one,
            // and 0xA9; only its low byte is sent.
            int m2 = m + 0xA9 + minute + second + interval + startFlag + yzlSampleFlag;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x0A, 0xC3, (byte)day, (byte)month, (byte)year, (byte)hour, (byte)minute,
            (byte)second, 0x00, (byte)rec_value, 0x00, (byte)(m2 & 255) };
        }

        /**开始*flag   复位前的时间显示功能  0表示需保留，  1表示不保留*/
        public static byte[] protocol_write_10(params bool[] flag)
        {
            // Flag i sets bit i: (true, false, true) gives 5.
            int rec_value = 0;
            for (int i = 0; i < flag.Length; i++)
            {
                if (flag[i]) rec_value += (int)System.Math.Pow(2, i);
            }
            int m = 0x12 + 0x34 + 0xC3 + rec_value;
            int m2 = m + 0xA9 + 0 + 0;
            // rec_value is cast to a byte, so more than eight flags lose the higher bits.
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x04, 0xC3, (byte)rec_value, (byte)0, (byte)0, 0x00, (byte)(m2 & 255) };
        }

        /**停止*complete 1复位并停止; 2清除IC内容恢复出厂时间和设置; 3清除状态不停止*/
        public static byte[] protocol_write_11(int complete)
        {
            // Worked sum for complete = 1: 0x12 + 0x34 + 0xC3 + 0x0B = 276, plus 0xA9 and 1 gives
            // 446, sent as 446 & 255 = 0xBE.
            int m = 0x12 + 0x34 + 0xC3 + 0x0b;
            int m2 = m + 0xA9 + complete;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x03, 0xC3, 0x0B, (byte)complete, 0x00, (byte)(m2 & 255) };
        }
        /**报警（重新写报警参量并复位）*/
        public static byte[] protocol_write_15(int day, int month, int year, int hour, int second, int minute, int heighType, int level, int warningHeigh, int warningLower, int lowType, int sampleFlag, int delay, int sampleType)
        {
            // As in protocol_write_09, the hex round trip leaves each value as it was. Warning
            // limits and delay above 255 are cut to their low byte in the frame.
            day = int.Parse(day.ToString("x"), NumberStyles.HexNumber);
            month = int.Parse(month.ToString("x"), NumberStyles.HexNumber);
            year = int.Parse((year % 100).ToString("X"), NumberStyles.HexNumber);
            hour = int.Parse(hour.ToString("x"), NumberStyles.HexNumber);
            minute = int.Parse(minute.ToString("x"), NumberStyles.HexNumber);
            second = int.Parse(second.ToString("x"), NumberStyles.HexNumber);
            warningHeigh = int.Parse(warningHeigh.ToString("x"), NumberStyles.HexNumber);
            warningLower = int.Parse(warningLower.ToString("x"), NumberStyles.HexNumber);
            delay = int.Parse(delay.ToString("x"), NumberStyles.HexNumber);
            int rec_value = 0;
            // The pair of type flags picks the mode byte: 1/1 gives 0x0E, 1/0 0x0B, 0/1 0x0D and
            // 0/0 0x09; any other value leaves 0.
            if (heighType == 1 && lowType == 1)
                rec_value = 0x0E;
            else if (heighType == 1 && lowType == 0)
                rec_value = 0x0B;
            else if (heighType == 0 && lowType == 1)
                rec_value = 0x0D;
            else if (heighType == 0 && lowType == 0)
                rec_value = 0x09;

            int m = 0x12 + 0x34 + 0xC3 + day + month + year + hour;
            // The sum adds every field from day to sampleFlag in full. Only its low byte is kept,
            // so the result equals summing the truncated bytes.
            int m2 = m + 0xA9 + minute + second + rec_value + level + warningHeigh + warningLower + sampleType + delay + sampleFlag;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, (byte)0x10, 0xC3, (byte)day, (byte)month, (byte)year, (byte)hour, (byte)minute, (byte)second, (byte)0, (byte)rec_value,
            (byte)level, (byte)warningHeigh, (byte)warningLower, (byte)sampleType, (byte)0, (byte)delay, (byte)sampleFlag, (byte)(m2 & 255) };
        }

        /** 报警2*level 某温度超限报警级別（1,	2,	3	，	4） */
        public static byte[] protocol_write_16(int day, int month, int year, int hour, int second, int minute, int heighType, int level, int warningHeigh, int warningLower, int lowType, int sampleFlag, int delay, int sampleType)
        {
            // Same body as protocol_write_15, so both give identical frames for the same
            // arguments.
            day = int.Parse(day.ToString("x"), NumberStyles.HexNumber);
            month = int.Parse(month.ToString("x"), NumberStyles.HexNumber);
            year = int.Parse((year % 100).ToString("X"), NumberStyles.HexNumber);
            hour = int.Parse(hour.ToString("x"), NumberStyles.HexNumber);
            minute = int.Parse(minute.ToString("x"), NumberStyles.HexNumber);
            second = int.Parse(second.ToString("x"), NumberStyles.HexNumber);
            warningHeigh = int.Parse(warningHeigh.ToString("x"), NumberStyles.HexNumber);
            warningLower = int.Parse(warningLower.ToString("x"), NumberStyles.HexNumber);
            delay = int.Parse(delay.ToString("x"), NumberStyles.HexNumber);
            int rec_value = 0;
            if (heighType == 1 && lowType == 1)
                rec_value = 0x0E;
            else if (heighType == 1 && lowType == 0)
                rec_value = 0x0B;
            else if (heighType == 0 && lowType == 1)
                rec_value = 0x0D;
            else if (heighType == 0 && lowType == 0)
                rec_value = 0x09;

            int m = 0x12 + 0x34 + 0xC3 + day + month + year + hour;
            int m2 = m + 0xA9 + minute + second + rec_value + level + warningHeigh + warningLower + sampleType + delay + sampleFlag;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, (byte)0x10, 0xC3, (byte)day, (byte)month, (byte)year, (byte)hour, (byte)minute, (byte)second, (byte)0, (byte)rec_value,
            (byte)level, (byte)warningHeigh, (byte)warningLower, (byte)sampleType, (byte)0, (byte)delay, (byte)sampleFlag, (byte)(m2 & 255) };
        }
        /**停止传输 for Shooter* 0开始上传  1为开始复位 2 全部清除*/
        public static byte[] protocol_write_17_clear(string flag)
        {
            // flag must be decimal text, or int.Parse throws. For sub-command 0x17, flag 0 gives a
            // sum of 0x12 + 0x34 + 0xC3 + 0x17 + 0xA9 = 457, sent as 0xC9.
            int flagint = int.Parse(flag);
            int m = 0x12 + 0x34 + 0xC3 + 0x17;
            int m2 = m + 0xA9 + flagint;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x03, 0xC3, 0x17, (byte)flagint, 0x00, (byte)(m2 & 255) };
        }
        /// <summary>
        /// Identical to protocol_write_17_clear; the same flag gives the same frame.
        /// </summary>
        public static byte[] protocol_write_17_start(string flag)
        {
            int flagint = int.Parse(flag);
            int m = 0x12 + 0x34 + 0xC3 + 0x17;
            int m2 = m + 0xA9 + flagint;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x03, 0xC3, 0x17, (byte)flagint, 0x00, (byte)(m2 & 255) };
        }
        /**读取标签内记录数*0读取全部记录数   1 启动到复位      2复位到当前     3标签当前记录*/
        public static byte[] protocol_write_18(string flag)
        {
            // Sub-command 0x18 with the flag byte, built the same way as 0x17.
            int flagint = int.Parse(flag);
            int m = 0x12 + 0x34 + 0xC3 + 0x18;
            int m2 = m + 0xA9 + flagint;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x03, 0xC3, 0x18, (byte)flagint, 0x00, (byte)(m2 & 255) };
        }
        /**继续传输数据包信号*packageId 包ID*/
        public static byte[] protocol_write_21(int packageId)
        {
            // packageId is cut to one byte in the frame, so 300 is sent as 44; the sum adds the
            // full value, and only its low byte is kept.
            int m = 0x7A + 0x12 + 0x34 + 0xC3 + 0x1b;
            int m2 = m + 0xA9 + packageId;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x03, 0xC3, 0x1B, (byte)packageId, 0x00, (byte)(m2 & 255) };
        }
        /** 倒计时启动  uint8 延时时间 uint16 时间差  */
        public static byte[] protocol_write_19(string time, string day, int month, int year, string hour, string minute, string second, string delayMinute, string differMinue)
        {
            // day, hour, minute and second arrive as decimal text and go through hex text back to
            // the same value: "25" becomes "19", read as 0x19 = 25. Values over 255 make
            // Convert.ToByte throw.
            int timeint = int.Parse(time);
            day = int.Parse(day).ToString("x");
            month = int.Parse(month.ToString("x"), NumberStyles.HexNumber);
            year = int.Parse((year % 100).ToString("X"), NumberStyles.HexNumber);
            hour = int.Parse(hour).ToString("x");
            minute = int.Parse(minute).ToString("x");
            second = int.Parse(second).ToString("x");
            int delayint = int.Parse(delayMinute);
            int differint = int.Parse(differMinue);
            // The sum adds time, the date fields, delay and difference in full, while the frame
            // carries each one cut to one byte.
            int m = 0x12 + 0x34 + 0xC3 + 0x19 + timeint + Convert.ToByte(day, 16) + month + year + Convert.ToByte(hour, 16);
            int m2 = m + 0xA9 + Convert.ToByte(minute, 16) + Convert.ToByte(second, 16) + delayint + differint;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x0A, 0xC3, 0x19, (byte)timeint, Convert.ToByte(day, 16), (byte)month, (byte)year, Convert.ToByte(hour, 16), Convert.ToByte(minute, 16), 
            Convert.ToByte(second, 16), (byte)delayint, (byte)differint, (byte)(m2 & 255) };
        }
        /**倒计时重写**/
        public static byte[] protocol_write_20(string time, string day, int month, int year, string hour, string minute, string second, string delayMinute, string differMinue)
        {
            // Same as protocol_write_19, but with sub-command 0x20 in both the frame and the sum.
            int timeint = int.Parse(time);
            day = int.Parse(day).ToString("x");
            month = int.Parse(month.ToString("x"), NumberStyles.HexNumber);
            year = int.Parse((year % 100).ToString("X"), NumberStyles.HexNumber);
            hour = int.Parse(hour).ToString("x");
            minute = int.Parse(minute).ToString("x");
            second = int.Parse(second).ToString("x");
            int delayint = int.Parse(delayMinute);
            int differint = int.Parse(differMinue);
            int m = 0x12 + 0x34 + 0xC3 + 0x20 + timeint + Convert.ToByte(day, 16) + month + year + Convert.ToByte(hour, 16);
            int m2 = m + 0xA9 + Convert.ToByte(minute, 16) + Convert.ToByte(second, 16) + delayint + differint;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x0A, 0xC3, 0x20, (byte)timeint, Convert.ToByte(day, 16), (byte)month, (byte)year, Convert.ToByte(hour, 16), Convert.ToByte(minute, 16),
            Convert.ToByte(second, 16), (byte)delayint, (byte)differint, (byte)(m2 & 255) };
        }
        /**备注*/
        public static byte[] protocol_write_22()
        {
            // A fixed frame: sub-command 0x1C with value 1.
            int m = 0x12 + 0x34 + 0xC3 + 0x1c;
            int m2 = m + 0xA9 + 0x01;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x03, 0xC3, 0x1C, 0x01, 0x00, (byte)(m2 & 255) };
        }
        /**读取采样时刻时间**/
        public static byte[] protocol_write_23()
        {
            // Command C6 with a zero length byte and a single 00 field before the sum.
            int m = 0x12 + 0x34 + 0xC6;
            int m2 = m + 0xA9 + 0x00;
            return new byte[] { 0x7A, 0x12, 0x34, 0x00, 0x00, 0xC6, 0x00, (byte)(m2 & 255) };
        }


        /**
         * 设置盐水物理移位
         */
        public static byte[] protocol_write_24(params int[] args)
        {
            // A fixed 11-byte prefix; no length is computed from args and no sum byte is added.
            List<byte> list = new List<byte> { 0x7A, 0x12, 0x34, 0xC4, 0x00, 0x10, 0x03, 0x00, 0x00, 0x00, 0x08 };
            foreach (int temp in args)
            {
                // Each value adds two bytes, high byte first: 0x1234 gives 12 34, and anything
                // above 0xFFFF loses its upper bits.
                list.Add((byte)((temp >> 8) & 0xff));
                list.Add((byte)(temp & 0xff));
            }
            return list.ToArray();
        }

        #endregion
    }
}
