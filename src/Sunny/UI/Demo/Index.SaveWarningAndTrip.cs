/*
 * Builds two device frames from form input, logs each one as hex text and sends it through
 * device.write. Both frames are assembled as a hex string with the same layout: AA, a type byte
 * (D2 or D3), a length byte, the payload, a checksum, and EE. The checksum is the low eight bits
 * of the sum of every byte before it. Common.StringHelper.strToHexBytes turns the finished string
 * back into bytes just before the write.
 */
using System;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        /// <summary>
        /// The 46-byte payload holds up to six 5-byte alarm entries packed from byte 0. Marker 1
        /// sits at byte 30, followed by a length-prefixed six-byte field from uiTextBox7 at bytes
        /// 31..37. Marker 2 sits at byte 38, followed by the same kind of field from uiTextBox3 at
        /// bytes 39..45.
        /// </summary>
        private void SaveWarningData()
        {
            //=======帧头=============
            string head = "AA";
            string type = "D2";
            string length = "";
            string result = "";
            string last = "EE";
            string data = "";
            int totalValue = 0;
            data = string.Empty;
            int count = 46;
            byte[] save = new byte[count];
            // Every byte starts as 0xff, so any entry slot or text field that stays unused is sent
            // as 0xff.
            for (int i = 0; i < save.Length; i++)
            {
                save[i] = 0xff;
            }
            //1:上限报警,3:下限报警
            byte[][] aWarnSetting = new byte[][]{
                new byte[]{0xff,0xff,0xff,0xff,0xff},//1-1
                new byte[]{0xff,0xff,0xff,0xff,0xff},//1-2
                new byte[]{0xff,0xff,0xff,0xff,0xff},//1-3
                new byte[]{0xff,0xff,0xff,0xff,0xff},//2-1
                new byte[]{0xff,0xff,0xff,0xff,0xff},//2-2
                new byte[]{0xff,0xff,0xff,0xff,0xff},//2-3
            };
            // Entries are chained within a group: the second is read only when the first checkbox
            // is checked, and the third only when the second is checked too. Group A passes type 1
            // or 3 and group B passes 0 or 2, picked by a radio button.
            if (uiCheckBox3.Checked)
            {
                byte[] dataA1 = GetAWarningSet(uiComboBox6.SelectedValue.ToString(), uiTextBox17.Text.Trim(), uiRadioButton16.Checked ? 1 : 3, uiTextBox24.Text.Trim(), uiTextBox23.Text.Trim());
                Array.Copy(dataA1, 0, aWarnSetting[0], 0, 5);
                if (uiCheckBox2.Checked)
                {
                    byte[] dataA2 = GetAWarningSet(uiComboBox5.SelectedValue.ToString(), uiTextBox8.Text.Trim(), uiRadioButton14.Checked ? 1 : 3, uiTextBox22.Text.Trim(), uiTextBox21.Text.Trim());
                    Array.Copy(dataA2, 0, aWarnSetting[1], 0, 5);
                    if (uiCheckBox1.Checked)
                    {
                        byte[] dataA3 = GetAWarningSet(uiComboBox4.SelectedValue.ToString(), uiTextBox14.Text.Trim(), uiRadioButton11.Checked ? 1 : 3, uiTextBox15.Text.Trim(), uiTextBox16.Text.Trim());
                        Array.Copy(dataA3, 0, aWarnSetting[2], 0, 5);
                    }
                }
            }
            if (uiCheckBox4.Checked)
            {

                byte[] dataB1 = GetAWarningSet(uiComboBox7.SelectedValue.ToString(), uiTextBox18.Text.Trim(), uiRadioButton18.Checked ? 0 : 2, uiTextBox26.Text.Trim(), uiTextBox25.Text.Trim());
                Array.Copy(dataB1, 0, aWarnSetting[3], 0, 5);
                if (uiCheckBox5.Checked)
                {
                    byte[] dataB2 = GetAWarningSet(uiComboBox8.SelectedValue.ToString(), uiTextBox19.Text.Trim(), uiRadioButton20.Checked ? 0 : 2, uiTextBox28.Text.Trim(), uiTextBox27.Text.Trim());
                    Array.Copy(dataB2, 0, aWarnSetting[4], 0, 5);
                    if (uiCheckBox6.Checked)
                    {
                        byte[] dataB3 = GetAWarningSet(uiComboBox9.SelectedValue.ToString(), uiTextBox20.Text.Trim(), uiRadioButton22.Checked ? 0 : 2, uiTextBox30.Text.Trim(), uiTextBox29.Text.Trim());
                        Array.Copy(dataB3, 0, aWarnSetting[5], 0, 5);
                    }
                }
            }
            int index = 0;
            // Any slot whose first byte is 0xff is skipped, whether it was never set or
            // GetAWarningSet returned it that way. The remaining slots are packed without gaps.
            // For example, if only A1 and B1 are filled, B1 lands at bytes 5..9 and bytes 10..29
            // stay 0xff.
            for (int i = 0; i < 6; i++)
            {
                if (aWarnSetting[i][0] != 0xff)
                {
                    System.Array.Copy(aWarnSetting[i], 0, save, index, 5);
                    index += 5;
                }
            }
            //第31字节
            save[30] = 1;
            if (!string.IsNullOrEmpty(uiTextBox7.Text.Trim()))
            {
                // The length byte counts encoded bytes, not characters. The rest of the six bytes
                // is zero-filled, so "123" gives 03 31 32 33 00 00 00.
                byte[] passwordBytes = System.Text.Encoding.Default.GetBytes(uiTextBox7.Text.Trim());
                byte[] paddedPassword = new byte[6];
                System.Array.Copy(passwordBytes, 0, paddedPassword, 0, passwordBytes.Length);
                save[31] = Convert.ToByte(passwordBytes.Length);
                System.Array.Copy(paddedPassword, 0, save, 32, 6);
            }
            //第39字节
            save[38] = 2;
            if (!string.IsNullOrEmpty(uiTextBox3.Text.Trim()))
            {
                byte[] passwordBytes = System.Text.Encoding.Default.GetBytes(uiTextBox3.Text.Trim());
                byte[] paddedPassword = new byte[6];
                System.Array.Copy(passwordBytes, 0, paddedPassword, 0, passwordBytes.Length);
                save[39] = Convert.ToByte(passwordBytes.Length);
                System.Array.Copy(paddedPassword, 0, save, 40, 6);
            }
            // 46 is written as "2E".
            length = count.ToString("X2");
            data = head + type + length;
            // The header adds AA+D2+2E = 170+210+46 = 426 before the payload bytes are summed.
            // Only totalValue & 0xff is sent.
            totalValue = Convert.ToByte(head, 16) + Convert.ToByte(type, 16) + Convert.ToByte(length, 16);
            for (int i = 0; i < count; i++)
            {
                totalValue += save[i];
                data += save[i].ToString("X2");
            }
            // The checksum is appended after the payload and before the EE terminator.
            result = (totalValue & 0xff).ToString("X2");
            data = data + result + last;

            WriteLog("=>设备  " + data);
            byte[] writeData = Common.StringHelper.strToHexBytes(data);
            device.write(writeData);

        }
        private void SaveTripDesData()
        {
            //=======帧头=============
            string head = "AA";
            string type = "D3";
            string length = "";

            string result = "";
            string last = "EE";
            string data = "";
            int totalValue = 0;
            data = string.Empty;
            // "32" is hex for 50, which matches the 50-byte payload built below.
            length = "32";
            data = head + type + length;
            totalValue = Convert.ToByte(head, 16) + Convert.ToByte(type, 16) + Convert.ToByte(length, 16);
            byte[] bytes = System.Text.Encoding.Default.GetBytes(uiRichTextBox1.Text.Trim());
            for (int i = 0; i < bytes.Length; i++)
            {
                totalValue += bytes[i];
                data += bytes[i].ToString("X2");
            }
            // Zero padding fills the payload out to 50 bytes and adds nothing to the sum. With
            // empty text the sum is 170+211+50 = 431, so the frame is AAD332, then 100 zeros, then
            // AFEE.
            for (int i = bytes.Length; i < 50; i++)
            {
                totalValue += 0;
                data += "00";
            }
            result = (totalValue & 0xff).ToString("X2");
            data = data + result + last;
            WriteLog("=>设备  " + data);
            byte[] writeData = Common.StringHelper.strToHexBytes(data);
            device.write(writeData);
        }
    }
}
