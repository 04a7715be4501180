/*
 * Applies the Chinese-language layout to the Index page by reassigning Text, Location and Size on
 * controls the page already holds, one screen section at a time: the right-hand button column, the
 * alarm table, statistics, report settings, time settings, start/stop settings and device
 * information. No controls are created, removed or re-parented, and only the listed properties
 * change, so any property not assigned here keeps whatever value it had before CNStyle ran. The
 * coordinates form row and column grids, so moving one control usually means moving the siblings
 * that share its row or column too.
 */
using System;
using System.Drawing;
using Sunny.UI;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        // ----------> 切换为中文界面
        private void CNStyle() {
            // The side column sits at x=1513, right of the 1470-wide group boxes below. Buttons
            // run down from y=41 to y=282, and the rich text box starts at y=372, so with height
            // 424 it reaches y=796.
            uiRichTextBox2.Location = new Point(1513, 372);
            uiRichTextBox2.Size = new Size(150, 424);

            uiButton10.Location = new Point(1513, 282);
            uiButton10.Text = "导出配置";
            uiButton9.Location = new Point(1513, 237);
            uiButton9.Text = "导入配置";

            uiButton4.Location = new Point(1513, 153);
            uiButton4.Text = "停止记录";
            uiButton3.Location = new Point(1513, 95);
            uiButton3.Text = "重新加载";
            uiButton1.Location = new Point(1513, 41);
            uiButton1.Text = "保存参数";

            // <------------------- 分割 ------------------- >

            uiGroupBox6.Size = new Size(1470, 325);
            uiGroupBox6.Text = "报警信息";

            // The ColumnStyles indexer replaces existing entries, so the table must already define
            // at least seven column styles, or this throws ArgumentOutOfRangeException. Only
            // columns 0 (fixed 300 px) and 6 (fixed 120 px) change; the other column styles stay
            // as they were.
            uiTableLayoutPanel1.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F);
            uiTableLayoutPanel1.ColumnStyles[6] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F);
            uiTableLayoutPanel1.Size = new Size(1460, 287);

            // Header labels share y=11. Their x positions (305, 468, 649) line up with the
            // threshold, type and delay columns of the six data rows below.
            uiLabel46.Location = new Point(649, 11);
            uiLabel46.Text = "报警延时";
            uiLabel45.Location = new Point(468, 11);
            uiLabel45.Text = "报警类型";
            uiLabel41.Location = new Point(305, 11);
            uiLabel41.Text = "报警阈值";

            uiLabel38.Size = new Size(88, 23);
            uiLabel38.Text = "报警";

            // <------------------- A1开始---------------------- >
            uiPanel2.Size = new Size(298, 37);
            // Each alarm row panel is 298 wide and holds a check box plus a temperature/humidity
            // radio pair. The 76-wide buttons at x=96 and x=178 end at 172 and 254, leaving 6 px
            // between them.
            uiRadioButton12.Location = new Point(178, 3);
            uiRadioButton12.Size = new Size(76, 29);
            uiRadioButton12.Text = "湿度";
            uiRadioButton11.Location = new Point(96, 3);
            uiRadioButton11.Size = new Size(76, 29);
            uiRadioButton11.Text = "温度";
            // The six row check boxes read, top to bottom, above 3, above 2, above 1, below 1,
            // below 2, below 3. The highest upper limit comes first and the lowest lower limit
            // comes last.
            uiCheckBox1.Text = "高于3:";
            uiPanel3.Location = new Point(647, 42);

            uiComboBox4.Location = new Point(469, 46);
            // <--------------------- A1结束------------------------- >


            // <------------------- A2开始---------------------- >
            uiPanel4.Size = new Size(298, 37);
            // Numbering within a pair is not consistent across rows: here uiRadioButton13 is
            // humidity and 14 is temperature, while in the first row 11 is temperature. Go by the
            // assigned Text, not by the number, when matching buttons.
            uiRadioButton13.Location = new Point(178, 3);
            uiRadioButton13.Size = new Size(76, 29);
            uiRadioButton13.Text = "湿度";
            uiRadioButton14.Location = new Point(96, 3);
            uiRadioButton14.Size = new Size(76, 29);
            uiRadioButton14.Text = "温度";
            uiCheckBox2.Text = "高于2:";

            uiPanel5.Size = new Size(298, 37);
            uiRadioButton15.Location = new Point(178, 3);
            uiRadioButton15.Size = new Size(76, 29);
            uiRadioButton15.Text = "湿度";
            uiRadioButton16.Location = new Point(96, 3);
            uiRadioButton16.Size = new Size(76, 29);
            uiRadioButton16.Text = "温度";
            uiCheckBox3.Text = "高于1:";

            uiPanel6.Size = new Size(298, 37);
            uiRadioButton17.Location = new Point(178, 3);
            uiRadioButton17.Size = new Size(76, 29);
            uiRadioButton17.Text = "湿度";
            uiRadioButton18.Location = new Point(96, 3);
            uiRadioButton18.Size = new Size(76, 29);
            uiRadioButton18.Text = "温度";
            // Of the six row check boxes, only this one gets an explicit Location of (0, 3). The
            // others keep their existing positions.
            uiCheckBox4.Location = new Point(00, 3);
            uiCheckBox4.Text = "低于1:";

            uiPanel7.Size = new Size(298, 37);
            uiRadioButton19.Location = new Point(178, 3);
            uiRadioButton19.Size = new Size(76, 29);
            uiRadioButton19.Text = "湿度";
            uiRadioButton20.Location = new Point(96, 3);
            uiRadioButton20.Size = new Size(76, 29);
            uiRadioButton20.Text = "温度";
            uiCheckBox5.Text = "低于2:";

            // The last row panel is 43 high rather than 37, the only height that differs among the
            // six.
            uiPanel8.Size = new Size(298, 43);
            uiRadioButton21.Location = new Point(178, 3);
            uiRadioButton21.Size = new Size(76, 29);
            uiRadioButton21.Text = "湿度";
            uiRadioButton22.Location = new Point(96, 3);
            uiRadioButton22.Size = new Size(76, 29);
            uiRadioButton22.Text = "温度";
            uiCheckBox6.Text = "低于3:";

            // The alarm-type combo boxes form a column at x=469, stepping 40 px from y=46
            // (uiComboBox4) to y=246. That gives one combo per alarm row.
            uiComboBox5.Location = new Point(469, 86);
            uiComboBox6.Location = new Point(469, 126);
            uiComboBox7.Location = new Point(469, 166);
            uiComboBox8.Location = new Point(469, 206);
            uiComboBox9.Location = new Point(469, 246);

            // The delay panels share x=647 and step 40 px from y=42 (uiPanel3) to y=242, matching
            // the six alarm rows.
            uiPanel9.Location = new Point(647, 82);
            uiPanel10.Location = new Point(647, 122);
            uiPanel11.Location = new Point(647, 162);
            uiPanel12.Location = new Point(647, 202);
            uiPanel13.Location = new Point(647, 242);

            // The threshold-row panels sit at x=303, just past the 300 px first column, at y=42,
            // 82, …, 242. They are 4 px above the combo boxes in the same rows.
            uiPanel14.Location = new Point(303, 42);
            uiPanel15.Location = new Point(303, 82);
            uiPanel16.Location = new Point(303, 122);
            uiPanel17.Location = new Point(303, 162);
            uiPanel18.Location = new Point(303, 202);
            uiPanel19.Location = new Point(303, 242);
            // <------------------- A2结束---------------------- >

            uiLabel37.Location = new Point(850, 11);
            uiLabel37.Text = "超限时长";
            uiLabel39.Location = new Point(1071, 11);
            uiLabel39.Size = new Size(114, 23);
            uiLabel39.Text = "超限次数";
            uiLabel67.Location = new Point(1192, 11);
            uiLabel67.Size = new Size(264, 23);
            uiLabel67.Text = "报警状态";

            // Each result row places duration at x=850, count at x=1071 (114 wide, ending at 1185)
            // and status at x=1192 (264 wide). The 38 px height leaves 2 px before the next row,
            // 40 px lower, from y=41 down to y=241.
            uiLabel68.Location = new Point(850, 41);
            uiLabel69.Location = new Point(1071, 41);
            uiLabel69.Size = new Size(114, 38);
            uiLabel70.Location = new Point(1192, 41);
            uiLabel70.Size = new Size(264, 38);

            uiLabel71.Location = new Point(850, 81);
            uiLabel72.Location = new Point(1071, 81);
            uiLabel72.Size = new Size(114, 38);
            uiLabel73.Location = new Point(1192, 81);
            uiLabel73.Size = new Size(264, 38);

            uiLabel74.Location = new Point(850, 121);
            uiLabel75.Location = new Point(1071, 121);
            uiLabel75.Size = new Size(114, 38);
            uiLabel76.Location = new Point(1192, 121);
            uiLabel76.Size = new Size(264, 38);

            uiLabel77.Location = new Point(850, 161);
            uiLabel78.Location = new Point(1071, 161);
            uiLabel78.Size = new Size(114, 38);
            uiLabel79.Location = new Point(1192, 161);
            uiLabel79.Size = new Size(264, 38);

            uiLabel80.Location = new Point(850, 201);
            uiLabel81.Location = new Point(1071, 201);
            uiLabel81.Size = new Size(114, 38);
            uiLabel82.Location = new Point(1192, 201);
            uiLabel82.Size = new Size(264, 38);

            uiLabel83.Location = new Point(850, 241);
            uiLabel84.Location = new Point(1071, 241);
            uiLabel84.Size = new Size(114, 38);
            uiLabel85.Location = new Point(1192, 241);
            uiLabel85.Size = new Size(264, 38);

            // <------------------- 分割 ------------------- >

            uiGroupBox5.Size = new Size(1470, 185);
            uiGroupBox5.Text = "统计信息";

            // Statistics use three rows at roughly y=45, 89 and 130. Each caption is 80 wide and
            // its value starts 6 px after it: 213+80=293 gives 299, and 408+80=488 gives 494.
            uiMarkLabel19.Location = new Point(494, 45);
            uiLabel23.Size = new Size(80, 23);
            uiLabel23.Text = "总  容  量:";

            uiLabel44.Size = new Size(80, 23);
            uiLabel44.Text = "最大湿度:";
            uiLabel29.Size = new Size(80, 23);
            uiLabel29.Text = "最高温度:";

            uiLabel25.Location = new Point(213, 45);
            uiLabel25.Size = new Size(80, 23);
            uiLabel25.Text = "当前条数:";
            uiLabel43.Location = new Point(213, 131);
            uiLabel43.Size = new Size(80, 23);
            uiLabel43.Text = "最小湿度:";
            uiLabel30.Location = new Point(213, 89);
            uiLabel30.Size = new Size(80, 23);
            uiLabel30.Text = "最低温度:";

            uiLabel26.Location = new Point(408, 45);
            uiLabel26.Size = new Size(80, 23);
            uiLabel26.Text = "记录时长:";
            uiMarkLabel6.Location = new Point(812, 130);
            uiMarkLabel26.Location = new Point(1183, 89);
            uiLabel42.Location = new Point(408, 131);
            uiLabel42.Size = new Size(80, 23);
            uiLabel42.Text = "平均湿度:";
            uiLabel31.Location = new Point(408, 90);
            uiLabel31.Size = new Size(80, 23);
            uiLabel31.Text = "平均温度:";

            // In the timing columns, the first-record value sits at x=752 on the first row. On the
            // second and third rows, beside the 184-wide MKT caption and the humidity alarm
            // caption, the values are placed further right at x=812. The last-record and
            // temperature-alarm values use x=1142 and x=1183.
            uiMarkLabel21.Location = new Point(1142, 45);
            uiLabel27.Location = new Point(634, 45);
            uiLabel27.Text = "首条记录时间:";
            uiMarkLabel25.Location = new Point(812, 90);
            uiMarkLabel25.Size = new Size(180, 23);
            uiLabel32.Location = new Point(634, 89);
            uiLabel32.Size = new Size(184, 23);
            uiLabel32.Text = "平均动力学温度(MKT):";
            uiMarkLabel20.Location = new Point(752, 45);
            uiLabel28.Location = new Point(1021, 45);
            uiLabel28.Text = "末条记录时间:";
            uiLabel40.Location = new Point(634, 130);
            uiLabel40.Text = "首次报警时间(湿度):";
            uiLabel33.Location = new Point(1022, 89);
            uiLabel33.Text = "首次报警时间(温度):";
            uiMarkLabel4.Location = new Point(494, 130);
            uiMarkLabel4.Size = new Size(110, 23);
            uiMarkLabel24.Location = new Point(494, 88);
            uiMarkLabel24.Size = new Size(110, 23);
            uiMarkLabel1.Location = new Point(100, 45);
            uiMarkLabel3.Location = new Point(100, 130);
            uiMarkLabel22.Location = new Point(100, 89);
            uiMarkLabel2.Location = new Point(299, 130);
            uiMarkLabel16.Location = new Point(299, 45);
            uiMarkLabel23.Location = new Point(299, 88);


            // <------------------- 分割 ------------------- >
            uiGroupBox4.Location = new Point(939, 5);
            uiGroupBox4.Size = new Size(535, 312);
            uiGroupBox4.Text = "报告设置";

            uiLabel36.Size = new Size(80, 23);
            uiLabel36.Text = "文档密码:";

            uiLabel35.Size = new Size(80, 23);
            uiLabel35.Text = "软件密码:";

            uiLabel24.Size = new Size(80, 23);
            uiLabel24.Text = "行程描述:";
            uiTextBox7.Location = new Point(103, 131);

            // Three radio pairs share columns x=325 and x=438, on rows y≈42, 87 and 130. Only the
            // first pair (uiRadioButton5/6, allow/disallow) gets new Text; the other pairs keep
            // their existing text.
            uiRadioButton9.Location = new Point(438, 87);
            uiRadioButton10.Location = new Point(325, 87);
            uiRadioButton6.Location = new Point(438, 42);
            uiRadioButton6.Text = "不允许";

            uiTextBox3.Location = new Point(103, 89);
            uiRadioButton8.Location = new Point(438, 130);
            uiRadioButton5.Location = new Point(325, 42);
            uiRadioButton5.Text = "允许";

            uiRadioButton7.Location = new Point(325, 130);

            uiComboBox3.Location = new Point(103, 43);
            uiLabel19.Size = new Size(80, 23);
            uiLabel19.Text = "报告格式:";

            uiLabel20.Location = new Point(239, 45);
            uiLabel20.Size = new Size(80, 23);
            uiLabel20.Text = "临时报告:";
            uiLabel21.Location = new Point(239, 89);
            uiLabel21.Size = new Size(80, 23);
            uiLabel21.Text = "报告语言:";
            uiLabel22.Location = new Point(239, 133);
            uiLabel22.Size = new Size(80, 23);
            uiLabel22.Text = "温度单位:";


            // <------------------- 分割 ------------------- >

            uiGroupBox3.Location = new Point(606, 5);
            uiGroupBox3.Size = new Size(325, 312);
            uiGroupBox3.Text = "时间设置";

            uiLabel14.Size = new Size(80, 23);
            uiLabel14.Text = "时        区:";

            // Three combo boxes sit side by side on row y=169, 71 px apart starting at x=102.
            uiComboBox16.Location = new Point(244, 169);
            uiComboBox15.Location = new Point(173, 169);
            uiComboBox11.Location = new Point(102, 169);

            uiDatetimePicker1.Location = new Point(102, 130);
            uiDatetimePicker1.Size = new Size(205, 29);

            uiComboBox2.Location = new Point(102, 45);
            uiComboBox2.Size = new Size(205, 29);

            uiComboBox1.Location = new Point(102, 88);
            uiComboBox1.Size = new Size(205, 29);

            uiLabel15.Size = new Size(80, 23);
            uiLabel15.Text = "时间格式:";
            // On the record-period row, the text box starts at x=102, the "天" label sits at x=151
            // and uiLabel86 runs from 192 to 307. That right edge equals the 102+205 edge of the
            // date picker and the two wide combo boxes above.
            uiLabel86.Location = new Point(192, 214);
            uiLabel86.Size = new Size(115, 23);
            uiLabel34.Location = new Point(151, 214);
            uiLabel34.Text = "天";
            uiLabel17.Size = new Size(80, 23);
            uiLabel17.Text = "记录间隔:";
            uiLabel18.Size = new Size(80, 23);
            uiLabel18.Text = "记录周期:";
            uiTextBox11.Location = new Point(102, 210);
            uiLabel16.Size = new Size(80, 23);
            uiLabel16.Text = "设备时间:";


            // <------------------- 分割 ------------------- >
            uiGroupBox2.Size = new Size(313, 312);
            uiGroupBox2.Text = "开关机设置";

            uiDatetimePicker2.Location = new Point(100, 130);

            // Key stop (x=100) and software stop (x=204) are check boxes on one row, y=170, so
            // both can be ticked together. The start-delay combos above share row y=90, at x=100
            // and x=171.
            uiCheckBox8.Location = new Point(204, 170);
            uiCheckBox8.Text = "软件停止";
            uiComboBox18.Location = new Point(171, 90);
            uiCheckBox7.Location = new Point(100, 170);
            uiCheckBox7.Text = "按键停止";

            uiComboBox17.Location = new Point(100, 90);
            uiComboBox10.Location = new Point(100, 43);
            uiComboBox10.Size = new Size(134, 29);

            // The yes/no radio buttons are grouped by row: uiRadioButton1/2 on y=208 and 3/4 on
            // y=247. In each row, "是" is at x=100 and "否" at x=171.
            uiRadioButton4.Location = new Point(171, 247);
            uiRadioButton4.Text = "否";
            uiRadioButton2.Location = new Point(171, 208);
            uiRadioButton2.Text = "否";
            uiRadioButton3.Location = new Point(100, 247);
            uiRadioButton3.Text = "是";
            uiRadioButton1.Location = new Point(100, 208);
            uiRadioButton1.Text = "是";

            uiLabel7.Size = new Size(80, 23);
            uiLabel7.Text = "启动模式:";
            uiLabel9.Size = new Size(80, 23);
            uiLabel9.Text = "启动延时:";
            uiLabel10.Size = new Size(80, 23);
            uiLabel10.Text = "启动时间:";
            uiLabel11.Size = new Size(80, 23);
            uiLabel11.Text = "停止模式:";
            uiLabel12.Size = new Size(80, 23);
            uiLabel12.Text = "暂停功能:";
            uiLabel13.Size = new Size(80, 23);
            uiLabel13.Text = "重复启动:";

            // <------------------- 分割 ------------------- >
            uiGroupBox1.Text = "设备信息";

            // Device-info inputs form a 150-wide column at x=99, on rows y=42, 87, 127 and 170.
            // The battery indicator is at y=215 with uiLabel6 beside it at x=153, and uiLabel60 is
            // below at y=251.
            uiTextBox4.Location = new Point(99, 127);
            uiTextBox4.Size = new Size(150, 29);
            uiLabel60.Location = new Point(99, 251);
            uiLabel49.Size = new Size(80, 23);
            uiLabel49.Text = "设备状态:";
            uiComboBox14.Location = new Point(99, 170);
            uiComboBox14.Size = new Size(150, 29);
            uiTextBox2.Location = new Point(99, 87);
            uiTextBox2.Size = new Size(150, 29);
            uiTextBox1.Location = new Point(99, 42);
            uiTextBox1.Size = new Size(150, 29);
            uiLabel1.Size = new Size(80, 23);
            uiLabel1.Text = "设备编号:";
            uiLabel6.Location = new Point(153, 216);
            uiBattery1.Location = new Point(99, 215);
            // <------------------- 分割 ------------------- >
            uiLabel3.Size = new Size(80, 23);
            uiLabel3.Text = "设备型号:";
            uiLabel5.Size = new Size(80, 23);
            uiLabel5.Text = "监测类型:";
            uiLabel2.Size = new Size(80, 23);
            uiLabel2.Text = "探头类型:";
            uiLabel4.Size = new Size(80, 23);
            uiLabel4.Text = "设备电量:";
        }
        // <---------- 切换为中文界面
    }
}
