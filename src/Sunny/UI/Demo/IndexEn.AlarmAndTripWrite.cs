/*
 * Builds two fixed-layout command frames from the page's controls and sends them to the device.
 * Each frame is assembled as a hex string: header AA, a command byte, a length byte, the data
 * bytes, a one-byte checksum and tail EE. The checksum is the low byte of the sum of header,
 * command, length and data. The frame is logged, turned back into bytes and written to the device.
 */
using Sunny.UI;
using System;

namespace Sunny.UI.Demo
{
    public partial class IndexEn : UIPage
    {
        /// <summary>
        /// 检测提示组包
        /// </summary>
        private void SaveWarningData()
        {
            string Head = "AA";//帧头
            string CmdId = "D2";//命令号
            string Len = "";
            string Ck = "";//校验
            string End = "EE";//帧尾
            string frame = "";
            var sum = 0;
            frame = string.Empty;//初始化数据内容
            int DataSizeTotal = 46;//总字节数
            byte[] DataAll = new byte[DataSizeTotal];//初始化数据内容字节数组
            // 0xFF marks unused space, so any slot or text field left empty is sent as 0xFF.
            for (int i = 0; i < DataAll.Length; i++)
                DataAll[i] = 0xFF;//内容先初始完成ff

            byte[][] bytesTemp = new byte[][]{new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, new byte[]{0xFF,0xFF,0xFF,0xFF,0xFF }, new byte[] { 0xFF, 0xFF, 0xFF,0xFF,0xFF },
                new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF } };

            // Within each group of three, a set is read only if every earlier checkbox in its
            // chain is checked. So the third set needs all three boxes checked.
            if (uiCheckBox3.Checked)
            {
                var firstSet = GetAWarningSet(uiComboBox6.SelectedValue.ToString(), uiTextBox17.Text.Trim(), uiRadioButton16.Checked ? 1 : 3, uiTextBox24.Text.Trim(), uiTextBox23.Text.Trim());
                Array.Copy(firstSet, 0, bytesTemp[0], 0, 5);
                if (uiCheckBox2.Checked)
                {
                    var secondSet = GetAWarningSet(uiComboBox5.SelectedValue.ToString(), uiTextBox8.Text.Trim(), uiRadioButton14.Checked ? 1 : 3, uiTextBox22.Text.Trim(), uiTextBox21.Text.Trim());
                    Array.Copy(secondSet, 0, bytesTemp[1], 0, 5);

                    if (uiCheckBox1.Checked)
                    {
                        var thirdSet = GetAWarningSet(uiComboBox4.SelectedValue.ToString(), uiTextBox14.Text.Trim(), uiRadioButton11.Checked ? 1 : 3, uiTextBox15.Text.Trim(), uiTextBox16.Text.Trim());
                        Array.Copy(thirdSet, 0, bytesTemp[2], 0, 5);
                    }
                }
            }
            if (uiCheckBox4.Checked)
            {
                // This group passes 0 or 2 to GetAWarningSet, where the first group passes 1 or 3.
                var firstSet = GetAWarningSet(uiComboBox7.SelectedValue.ToString(), uiTextBox18.Text.Trim(), uiRadioButton18.Checked ? 0 : 2, uiTextBox26.Text.Trim(), uiTextBox25.Text.Trim());
                Array.Copy(firstSet, 0, bytesTemp[3], 0, 5);

                if (uiCheckBox5.Checked)
                {
                    var secondSet = GetAWarningSet(uiComboBox8.SelectedValue.ToString(), uiTextBox19.Text.Trim(), uiRadioButton20.Checked ? 0 : 2, uiTextBox28.Text.Trim(), uiTextBox27.Text.Trim());
                    Array.Copy(secondSet, 0, bytesTemp[4], 0, 5);

                    if (uiCheckBox6.Checked)
                    {
                        var thirdSet = GetAWarningSet(uiComboBox9.SelectedValue.ToString(), uiTextBox20.Text.Trim(), uiRadioButton22.Checked ? 0 : 2, uiTextBox30.Text.Trim(), uiTextBox29.Text.Trim());
                        Array.Copy(thirdSet, 0, bytesTemp[5], 0, 5);
                    }
                }
            }
            // Compacts the slots: a slot is kept only if its first byte is not 0xFF, so unfilled
            // slots are skipped and later sets move forward. Six sets fill at most 30 bytes,
            // ending before offset 30.
            int n = 0;
            for (int i = 0; i < 6; i++)
            {
                if (bytesTemp[i][0] != 0xFF)
                {
                    Array.Copy(bytesTemp[i], 0, DataAll, n, 5);
                    n += 5;
                }
            }
            // Field layout: tag 0x01, then the byte length, then the text zero-padded to 6 bytes.
            // If the box is empty, the length and text bytes stay 0xFF.
            DataAll[30] = 0x01;
            if (!string.IsNullOrEmpty(uiTextBox7.Text.Trim()))
            {
                byte[] textBytes = System.Text.Encoding.Default.GetBytes(uiTextBox7.Text.Trim());
                byte[] padded = new byte[6];
                // The text must encode to at most 6 bytes. Longer text makes Array.Copy throw, and
                // no frame is sent.
                Array.Copy(textBytes, 0, padded, 0, textBytes.Length);
                DataAll[31] = Convert.ToByte(textBytes.Length);
                Array.Copy(padded, 0, DataAll, 32, 6);
            }

            // Same layout at offset 38, with tag 0x02.
            DataAll[38] = 0x02;
            if (!string.IsNullOrEmpty(uiTextBox3.Text.Trim()))
            {
                byte[] textBytes = System.Text.Encoding.Default.GetBytes(uiTextBox3.Text.Trim());
                byte[] padded = new byte[6];
                Array.Copy(textBytes, 0, padded, 0, textBytes.Length);
                DataAll[39] = Convert.ToByte(textBytes.Length);
                Array.Copy(padded, 0, DataAll, 40, 6);
            }


            // 46 formats as "2E", which matches the 46 bytes appended below.
            Len = DataSizeTotal.ToString("X2");
            frame = Head + CmdId + Len;//帧头+命令字+数据长度     
            sum = Convert.ToByte(Head, 16) + Convert.ToByte(CmdId, 16) + Convert.ToByte(Len, 16);//帧头+命令字+数据长度的和
            for (int i = 0; i < DataSizeTotal; i++)
            {
                sum += DataAll[i];//循环求和
                frame += DataAll[i].ToString("X2");//累加字符串
            }
            // Only the low byte is kept. The header part alone is AA+D2+2E = 426, and 426 & 0xFF =
            // 0xAA, before the data bytes are added.
            Ck = (sum & 0xFF).ToString("X2");
            frame = frame + Ck + End;

            WriteLog("=>设备  " + frame);

            // The hex string is converted to raw bytes just before writing, so the logged text
            // matches what is sent.
            byte[] arr = Common.StringHelper.strToHexBytes(frame);//转字符数组
            device.write(arr);
        }
        /// <summary>
        /// 下载TD菜单
        /// </summary>
        private void SaveTripDesData()
        {
            string Head = "AA";//帧头
            string CmdId = "D3";//命令号
            string Len = "";//固定50个字节
            string Ck = "";//校验
            string End = "EE";//帧尾
            string frame = "";
            var sum = 0;
            frame = string.Empty;//初始化数据内容

            // "32" is hex for 50, the field size that the padding loop fills to.
            Len = "32";//数据长度约定的是50个字节的长度
            frame = Head + CmdId + Len;//帧头+命令字+数据长度     
            sum = Convert.ToByte(Head, 16) + Convert.ToByte(CmdId, 16) + Convert.ToByte(Len, 16);//帧头+命令字+数据长度的和

            byte[] descBytes = System.Text.Encoding.Default.GetBytes(uiRichTextBox1.Text.Trim());
            for (int i = 0; i < descBytes.Length; i++)
            {
                sum += descBytes[i];//循环求和
                frame += descBytes[i].ToString("X2");//累加字符串
            }
            // The padding adds "00" bytes, which leave the checksum unchanged. An empty
            // description gives AA+D3+32 = 431, and 431 & 0xFF = 0xAF.
            for (int i = descBytes.Length; i < 50; i++)
            {
                frame += "00";//累加字符串
            }
            Ck = (sum & 0xFF).ToString("X2");
            frame = frame + Ck + End;

            WriteLog("=>设备  " + frame);

            byte[] arr = Common.StringHelper.strToHexBytes(frame);//转字符数组
            device.write(arr);
        }

    }
}
