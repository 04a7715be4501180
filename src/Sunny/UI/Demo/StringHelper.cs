using System;
using System.Text;

namespace Common
{
    public static class StringHelper
    {
        /// <summary>
        /// 将16进制字符串，转成byte[]
        /// </summary>
        /// <param name="hexString">16进制字符串,如:"7B307D" </param>
        /// <returns>bytes[]</returns>
        public static byte[] strToHexBytes(string hexString)
        {
            // Two characters make one byte; a trailing odd character is ignored, and non-hex text
            // throws FormatException. For example, "7B307D" gives 7B 30 7D.
            var returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            return returnBytes;
        }
        /** * byte数组转16进制 * * @param bytes * @return */
        public static string bytesToHexString(byte[] bytes)
        {
            // The output matches byteArrayToHexString: uppercase, two digits per byte.
            string result = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                string hexString = Convert.ToString(bytes[i] & 0xFF, 16);
                hexString = hexString.PadLeft(2, '0');
                result += hexString.ToUpper();
            }
            return result;
        }

        /***
         * 字节数组数转成16进制表示格式的字符串
         * @param byteArray 需要转换的字节数组 (byte[]，如何传递一个空数组？答：byte[] by = new byte[]{}; )
         * @return 16进制表示格式的字符串
         */
        public static string byteArrayToHexString(byte[] byteArray)
        {
            //首先初始化一个字符洗你表，用来存储每个16进制字符
            char[] hexDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            //接着初始化两个字符，分别表示一个字节的高4位和低4位
            char[] resultCharArray = new char[byteArray.Length * 2];

            //遍历字节数组，通过位运算（位运算效率高），转换成字符放到字符数组中去
            int index = 0;
            foreach (byte b in byteArray)
            {
                // High nibble first, then low nibble, so 0x3C gives "3C".
                resultCharArray[index++] = hexDigits[(b >> 4) & 0xf];
                resultCharArray[index++] = hexDigits[(int)((short)b) & 0xf];
            }
            //字符数组组合成字符串返回
            return new string(resultCharArray);
        }

        /**
         * 字节数组转换为十六进制字符串
         * @param b[] 需要转换的字节数组
         * @param iLen 需要转换的字节数组的长度
         * @return 十六进制字符串
        */
        public static string Bytes2String(byte[] b, int iLen)
        {
            string sTmp;
            StringBuilder sb = new StringBuilder("");
            // Converts only the first iLen bytes, and an iLen beyond the array length throws.
            for (int n = 0; n < iLen; n++)
            {
                sTmp = Convert.ToString(b[n], 16);
                if (sTmp.Length < 2)
                    sb.Append(0);
                sb.Append(sTmp);
            }
            return sb.ToString().ToUpper();
        }

        public static byte[] getNewByteArray(byte[] source, int len)
        {
            // Shorter arrays are left-padded with zeros, so {01 02} at length 4 gives {00 00 01
            // 02}. Longer or equal arrays come back as the same instance, not truncated.
            if (source.Length >= len)
            {
                return source;
            }
            else//不足一字节的
            {
                byte[] newbyte = new byte[len];
                source.CopyTo(newbyte, len - source.Length);
                return newbyte;
            }
        }

        /**
         * 十六进制字符串转换为字节数组
         * @param s 十六进制字符串
         * @return 转换后的字节数组
        */
        public static byte[] HexStrToByteArray(String s)
        {
            byte[] buf = new byte[s.Length / 2];
            for (int i = 0; i < buf.Length; i++)
            {
                try
                {
                    // Works like strToHexBytes, but without trimming each pair.
                    buf[i] = (byte)(0xff & System.Convert.ToInt32(s.Substring(i * 2, 2), 16));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return buf;
        }

        /** 
         * 不大于0xFFFF的int转2位byte数组，不够补0 
         * @return byte[] 
         */
        public static byte[] intToBytes(int n)
        {
            byte[] b = new byte[2];

            // Values 1 to 254 go into b[0] with b[1] zero, so 10 gives {0A 00}. Other values are
            // big-endian, so 300 gives {01 2C} and 255 gives {00 FF}.
            if (n < 255 && n > 0)//2位数
                b[0] = Convert.ToByte(n.ToString("X"), 16);
            else
            {
                b[0] = (byte)(n >> 8);
                b[1] = (byte)n;
            }
            return b;
        }

        /// <summary>
        /// 摄氏转华氏, e.g. 25 gives 77.
        /// </summary>
        public static float C2F(this float celsius)
        {
            return celsius * 9 / 5 + 32;
        }

        /// <summary>
        /// A reading or figure as shown: one decimal, e.g. 23.46 gives "23.5".
        /// </summary>
        public static string GetStrValue(this float value)
        {
            return value.ToString("f1");
        }

        /// <summary>
        /// Seconds as a duration: type 0 as the device page writes it ("1D 2H 3M 4S", days only
        /// when there are some), type 1 as the chart page writes it ("1day 2hour 3min 4sec").
        /// </summary>
        public static string GetString4Second(int second, int type = 0)
        {
            TimeSpan ts = TimeSpan.FromSeconds(second);
            if (type == 1)
                return (ts.Days > 0 ? ts.Days + "day " : "") + ts.Hours + "hour " + ts.Minutes + "min " + ts.Seconds + "sec";
            return (ts.Days > 0 ? ts.Days + "D " : "") + ts.Hours + "H " + ts.Minutes + "M " + ts.Seconds + "S";
        }

        /// <summary>
        /// True when the text holds a Chinese character.
        /// </summary>
        public static bool HasChinese(string str)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// The number a message key ends with, e.g. "msg12" and "Temp_Message12" give "12".
        /// </summary>
        public static string subMsgString(string name)
        {
            int start = name.Length;
            while (start > 0 && char.IsDigit(name[start - 1]))
                start--;
            return name.Substring(start);
        }
    }
}
