/*
 * Rewrites the text, position and size of the Index page's controls so that the page shows English
 * captions at widths that fit them. The single method, USStyle, only assigns fixed values to Text,
 * Location and Size and reads nothing back. Running it twice therefore gives the same layout, and
 * any property it does not set keeps whatever value it had before. It works section by section:
 * the action buttons, the alarm table, statistics, report, time, on/off and device groups. Every
 * control it names must already exist, because a null field throws NullReferenceException on the
 * first assignment to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;


namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        /// <summary>
        /// Switches the page to English wording and layout by overwriting properties in place. It
        /// does not create, add or remove controls, so the control tree must be built before it
        /// runs. Coordinates are pixels relative to each control's parent, so a value only makes
        /// sense against its container; for example, the alarm-table cells are measured against
        /// uiTableLayoutPanel1.
        /// </summary>
        private void USStyle()
        {
            // Action buttons - English version
            uiRichTextBox2.Location = new Point(1699, 479);
            // The buttons share x = 1719, just right of the text box's x = 1699. The box starts at
            // y = 479 and is 363 high, so its bottom edge lands at 842.
            uiRichTextBox2.Size = new Size(204, 363);
            uiButton10.Location = new Point(1719, 282);
            uiButton10.Text = "Export Template";
            uiButton9.Location = new Point(1719, 237);
            uiButton9.Text = "Import Template";
            uiButton4.Location = new Point(1719, 153);
            uiButton4.Text = "Stop Recording";
            uiButton3.Location = new Point(1719, 95);
            uiButton3.Text = "Reloading";
            uiButton1.Location = new Point(1719, 41);
            uiButton1.Text = "Save Parameter";

            // Alarm Information - English version
            uiGroupBox6.Size = new Size(1671, 325);
            // The group box is 1671 wide and the table inside it is set to 1661, which leaves 10
            // pixels for the frame. Keep the two widths in step when changing either.
            uiGroupBox6.Text = "Alarm Information";
            // Replacing entries by index requires ColumnStyles to hold at least seven styles;
            // otherwise the indexer throws ArgumentOutOfRangeException. The absolute styles pin
            // column 0 at 400 pixels, just above the 398-pixel width given to the radio-button
            // panels below, and column 6 at 180 pixels, however the remaining width is shared.
            uiTableLayoutPanel1.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 400F);
            uiTableLayoutPanel1.ColumnStyles[6] = new ColumnStyle(SizeType.Absolute, 180F);
            uiTableLayoutPanel1.Size = new Size(1661, 287);

            // The header labels sit on y = 11. Their x values (405, 568, 749) match the cell
            // columns used further down at 403, 569 and 747, so headings and cells line up.
            uiLabel46.Location = new Point(749, 11);
            uiLabel46.Text = "Alarm Delay";
            uiLabel45.Location = new Point(568, 11);
            uiLabel45.Text = "Alarm Type";
            uiLabel41.Location = new Point(405, 11);
            uiLabel41.Text = "Alarm Threshold";
            uiLabel38.Size = new Size(191, 23);
            uiLabel38.Text = "Alarm";

            // Channel settings English version
            uiPanel2.Size = new Size(398, 37);
            // Each channel panel holds a Temperature button at x = 99 and a Humidity button at x =
            // 253, both 130 wide. The first ends at 229, leaving a 24-pixel gap, and the second
            // ends at 383, inside the 398-pixel panel.
            uiRadioButton12.Location = new Point(253, 3);
            uiRadioButton12.Size = new Size(130, 29);
            uiRadioButton12.Text = "Humidity";
            uiRadioButton11.Location = new Point(99, 2);
            uiRadioButton11.Size = new Size(130, 29);
            uiRadioButton11.Text = "Temperature";
            // The check box captions H3, H2, H1, L1, L2 and L3 are set as given; only uiCheckBox4
            // also gets a new Location.
            uiCheckBox1.Text = "H3:";

            uiPanel3.Location = new Point(747, 42);
            // The type combo boxes run down x = 569 from y = 46 in steps of 40 (46, 86, 126, 166,
            // 206, 246). Each sits four pixels below the matching delay and threshold panels at
            // 42, 82 … 242.
            uiComboBox4.Location = new Point(569, 46);

            uiPanel4.Size = new Size(398, 37);
            uiRadioButton13.Location = new Point(253, 3);
            uiRadioButton13.Size = new Size(130, 29);
            uiRadioButton13.Text = "Humidity";
            uiRadioButton14.Location = new Point(99, 2);
            uiRadioButton14.Size = new Size(130, 29);
            uiRadioButton14.Text = "Temperature";
            uiCheckBox2.Text = "H2:";

            uiPanel5.Size = new Size(398, 37);
            uiRadioButton15.Location = new Point(253, 2);
            uiRadioButton15.Size = new Size(130, 29);
            uiRadioButton15.Text = "Humidity";
            uiRadioButton16.Location = new Point(99, 2);
            uiRadioButton16.Size = new Size(130, 29);
            uiRadioButton16.Text = "Temperature";
            uiCheckBox3.Text = "H1:";

            uiPanel6.Size = new Size(398, 37);
            uiRadioButton17.Location = new Point(253, 2);
            uiRadioButton17.Size = new Size(130, 29);
            uiRadioButton17.Text = "Humidity";
            uiRadioButton18.Location = new Point(99, 4);
            uiRadioButton18.Size = new Size(130, 29);
            uiRadioButton18.Text = "Temperature";
            uiCheckBox4.Location = new Point(0, 4);
            uiCheckBox4.Text = "L1:";

            uiPanel7.Size = new Size(398, 37);
            uiRadioButton19.Location = new Point(253, 1);
            uiRadioButton19.Size = new Size(130, 29);
            uiRadioButton19.Text = "Humidity";
            uiRadioButton20.Location = new Point(99, 3);
            uiRadioButton20.Size = new Size(130, 29);
            uiRadioButton20.Text = "Temperature";
            uiCheckBox5.Text = "L2:";

            // uiPanel8 is given a height of 43, where the other five channel panels get 37.
            uiPanel8.Size = new Size(398, 43);
            uiRadioButton21.Location = new Point(253, 3);
            uiRadioButton21.Size = new Size(130, 29);
            uiRadioButton21.Text = "Humidity";
            uiRadioButton22.Location = new Point(99, 5);
            uiRadioButton22.Size = new Size(130, 29);
            uiRadioButton22.Text = "Temperature";
            uiCheckBox6.Text = "L3:";

            uiComboBox5.Location = new Point(569, 86);
            uiComboBox6.Location = new Point(569, 126);
            uiComboBox7.Location = new Point(569, 166);
            uiComboBox8.Location = new Point(569, 206);
            uiComboBox9.Location = new Point(569, 246);

            // Adjust alarm delay position
            uiPanel9.Location = new Point(747, 82);
            // The delay panels share x = 747 and step down by 40 from uiPanel3's y = 42, so row n
            // (counting the first as 0) sits at y = 42 + 40n. Inserting or removing a row means
            // shifting every later y by 40 in each column.
            uiPanel10.Location = new Point(747, 122);
            uiPanel11.Location = new Point(747, 162);
            uiPanel12.Location = new Point(747, 202);
            uiPanel13.Location = new Point(747, 242);

            // Adjust alarm threshold position
            uiPanel14.Location = new Point(403, 42);
            // The threshold panels use the same 40-pixel row pitch at x = 403, with six rows from
            // 42 to 242.
            uiPanel15.Location = new Point(403, 82);
            uiPanel16.Location = new Point(403, 122);
            uiPanel17.Location = new Point(403, 162);
            uiPanel18.Location = new Point(403, 202);
            uiPanel19.Location = new Point(403, 242);

            // The last three columns start at x = 950, 1171 and 1352. Each row's status label is
            // 309 wide, so 1352 + 309 = 1661 reaches exactly the table width set above. The header
            // uiLabel67 is 305 wide, four pixels short of that.
            uiLabel37.Location = new Point(950, 11);
            uiLabel37.Text = "Over-limit duration";
            uiLabel39.Location = new Point(1171, 11);
            uiLabel39.Size = new Size(174, 23);
            uiLabel39.Text = "Over-limit Times";
            uiLabel67.Location = new Point(1352, 11);
            uiLabel67.Size = new Size(305, 23);
            uiLabel67.Text = "Alarm Status";
            // The value labels follow the same 40-pixel pitch from y = 41 to 241. Those in the two
            // right-hand columns are 38 high, which leaves a 2-pixel gap before the next row.
            uiLabel68.Location = new Point(950, 41);
            uiLabel69.Location = new Point(1171, 41);
            uiLabel69.Size = new Size(174, 38);
            uiLabel70.Location = new Point(1352, 41);
            uiLabel70.Size = new Size(309, 38);
            uiLabel71.Location = new Point(950, 81);
            uiLabel72.Location = new Point(1171, 81);
            uiLabel72.Size = new Size(174, 38);
            uiLabel73.Location = new Point(1352, 81);
            uiLabel73.Size = new Size(309, 38);
            uiLabel74.Location = new Point(950, 121);
            uiLabel75.Location = new Point(1171, 121);
            uiLabel75.Size = new Size(174, 38);
            uiLabel76.Location = new Point(1352, 121);
            uiLabel76.Size = new Size(309, 38);
            uiLabel77.Location = new Point(950, 161);
            uiLabel78.Location = new Point(1171, 161);
            uiLabel78.Size = new Size(174, 38);
            uiLabel79.Location = new Point(1352, 161);
            uiLabel79.Size = new Size(309, 38);
            uiLabel80.Location = new Point(950, 201);
            uiLabel81.Location = new Point(1171, 201);
            uiLabel81.Size = new Size(174, 38);
            uiLabel82.Location = new Point(1352, 201);
            uiLabel82.Size = new Size(309, 38);
            uiLabel83.Location = new Point(950, 241);
            uiLabel84.Location = new Point(1171, 241);
            uiLabel84.Size = new Size(174, 38);
            uiLabel85.Location = new Point(1352, 241);
            uiLabel85.Size = new Size(309, 38);

            // Statistical Information - English Version
            uiGroupBox5.Size = new Size(1671, 185);
            // The statistics rows sit near y = 44/45, 88/89 and 130. Caption labels are at x =
            // 244, 477, 743 and 1139/1140, with value mark labels placed to their right.
            uiGroupBox5.Text = "Statistical Information";

            uiMarkLabel19.Location = new Point(624, 45);
            uiLabel23.Size = new Size(135, 23);
            uiLabel23.Text = "Total Memory:";
            uiLabel44.Size = new Size(140, 23);
            uiLabel44.Text = "Max. Humidity:";
            uiLabel29.Size = new Size(143, 23);
            uiLabel29.Text = "Max. Temperature:";
            uiLabel25.Location = new Point(244, 44);
            uiLabel25.Size = new Size(145, 23);
            uiLabel25.Text = "Current Readings:";
            uiLabel43.Location = new Point(244, 130);
            uiLabel43.Size = new Size(130, 23);
            uiLabel43.Text = "Min. Humidity:";
            uiLabel30.Location = new Point(244, 88);
            uiLabel30.Size = new Size(145, 23);
            uiLabel30.Text = "Min. Temperature:";
            uiLabel26.Location = new Point(477, 44);
            uiLabel26.Size = new Size(145, 23);
            uiLabel26.Text = "Logging Duration:";
            uiMarkLabel6.Location = new Point(947, 130);
            uiMarkLabel26.Location = new Point(1337, 89);

            uiLabel42.Location = new Point(477, 130);
            uiLabel42.Size = new Size(155, 23);
            uiLabel42.Text = "Average Humidity:";
            uiLabel31.Location = new Point(477, 89);
            uiLabel31.Size = new Size(170, 23);
            uiLabel31.Text = "Average Temperature:";

            uiMarkLabel21.Location = new Point(1260, 45);
            uiLabel27.Location = new Point(743, 45);
            uiLabel27.Text = "First Reading:";
            uiMarkLabel25.Location = new Point(1000, 88);
            uiMarkLabel25.Size = new Size(123, 23);
            uiLabel32.Location = new Point(743, 89);
            uiLabel32.Size = new Size(251, 23);
            // uiLabel32 starts at 743 and is 251 wide, so it ends at 994. Its value,
            // uiMarkLabel25, starts at 1000, leaving six pixels; lengthening this caption means
            // moving the mark label right as well.
            uiLabel32.Text = "Mean Kinetic Temperature(MKT):";
            uiMarkLabel20.Location = new Point(864, 44);
            uiLabel28.Location = new Point(1139, 45);
            uiLabel28.Text = "Last Reading:";

            uiLabel40.Location = new Point(743, 130);
            uiLabel40.Text = "First Alarm(Humidity):";
            uiLabel33.Location = new Point(1140, 89);
            uiLabel33.Text = "First Alarm(Temperature):";

            uiMarkLabel4.Location = new Point(647, 130);
            uiMarkLabel4.Size = new Size(87, 23);
            uiMarkLabel24.Location = new Point(644, 89);
            uiMarkLabel24.Size = new Size(90, 23);
            // The value labels at x = 158 and x = 388 form two columns across rows 45, 89 and 130.
            // The captions in the first column keep their existing Location and only get a new
            // Size and Text.
            uiMarkLabel1.Location = new Point(158, 45);
            uiMarkLabel3.Location = new Point(158, 130);
            uiMarkLabel22.Location = new Point(158, 89);
            uiMarkLabel2.Location = new Point(388, 130);
            uiMarkLabel16.Location = new Point(388, 45);
            uiMarkLabel23.Location = new Point(388, 88);

            // Report Settings - English Edition
            uiGroupBox4.Location = new Point(1012, 5);
            // The report group starts at x = 1012 and is 663 wide, ending at 1675. The time group
            // starts at 626 and is 378 wide, ending at 1004, so there is an 8-pixel gap between
            // them.
            uiGroupBox4.Size = new Size(663, 312);
            uiGroupBox4.Text = "Report Setting";

            uiLabel36.Size = new Size(141, 23);
            uiLabel36.Text = "PDF Password:";
            uiLabel35.Size = new Size(153, 23);
            uiLabel35.Text = "Software Password:";
            uiLabel24.Size = new Size(238, 23);
            uiLabel24.Text = "Trip Description:";

            uiTextBox7.Location = new Point(169, 130);
            // The option buttons form pairs at x = 443 and 556 on rows 42, 87 and 130. Only the
            // first pair gets new captions, Enable and Disable; the other four keep their existing
            // Text.
            uiRadioButton9.Location = new Point(556, 87);
            uiRadioButton10.Location = new Point(443, 87);
            uiRadioButton6.Location = new Point(556, 42);
            uiRadioButton6.Text = "Disable";
            uiTextBox3.Location = new Point(169, 88);
            uiRadioButton8.Location = new Point(556, 130);
            uiRadioButton5.Location = new Point(443, 42);
            uiRadioButton5.Text = "Enable";
            uiRadioButton7.Location = new Point(443, 130);
            uiComboBox3.Location = new Point(169, 42);

            uiLabel19.Size = new Size(141, 23);
            uiLabel19.Text = "Report Format:";
            // The captions at x = 296 are 145 wide and end at 441, two pixels before the option
            // buttons at 443.
            uiLabel20.Location = new Point(296, 45);
            uiLabel20.Size = new Size(145, 23);
            uiLabel20.Text = "Temporary Report:";
            uiLabel21.Location = new Point(296, 89);
            uiLabel21.Size = new Size(145, 23);
            uiLabel21.Text = "Report Language:";
            uiLabel22.Location = new Point(296, 133);
            uiLabel22.Size = new Size(145, 23);
            uiLabel22.Text = "Temperature Unit:";

            // Time Settings - English
            uiGroupBox3.Location = new Point(626, 5);
            uiGroupBox3.Size = new Size(378, 312);
            uiGroupBox3.Text = "Time Setting";

            uiLabel86.Location = new Point(243, 214);
            uiLabel86.Size = new Size(120, 23);
            // The three combo boxes on y = 169 start at 153, 224 and 295, which places them 71
            // pixels apart.
            uiComboBox16.Location = new Point(295, 169);
            uiComboBox15.Location = new Point(224, 169);
            uiComboBox11.Location = new Point(153, 169);
            uiDatetimePicker1.Location = new Point(153, 130);
            uiDatetimePicker1.Size = new Size(200, 29);
            uiComboBox2.Location = new Point(153, 42);
            uiComboBox2.Size = new Size(120, 29);
            uiComboBox1.Location = new Point(153, 87);
            uiComboBox1.Size = new Size(200, 29);

            uiLabel14.Size = new Size(135, 23);
            uiLabel14.Text = "Time Zone:";
            uiLabel15.Size = new Size(135, 23);
            uiLabel15.Text = "Time Format:";
            // uiTextBox11 at x = 153, the caption "Day" at 202 and uiLabel86 at 243 share one row
            // at y = 210 to 214.
            uiLabel34.Location = new Point(202, 214);
            uiLabel34.Text = "Day";
            uiLabel17.Size = new Size(135, 23);
            uiLabel17.Text = "Logging Interval:";
            uiLabel18.Size = new Size(135, 23);
            uiLabel18.Text = "Logging Duration:";
            uiTextBox11.Location = new Point(153, 210);
            uiLabel16.Size = new Size(135, 23);
            uiLabel16.Text = "Device Time:";

            // On/Off Settings - English entries
            uiGroupBox2.Size = new Size(333, 312);
            // Only Size and Text change for this group; its Location stays as it was.
            uiGroupBox2.Text = "On/Off Setting";

            uiDatetimePicker2.Location = new Point(113, 130);
            // The Button and Software check boxes share y = 170 at x = 113 and 217. The combo
            // boxes above them start at the same x = 113 and at 184 on y = 90.
            uiCheckBox8.Location = new Point(217, 170);
            uiCheckBox8.Text = "Software";
            uiComboBox18.Location = new Point(184, 90);
            uiCheckBox7.Location = new Point(113, 170);
            uiCheckBox7.Text = "Button";
            uiComboBox17.Location = new Point(113, 90);
            uiComboBox10.Location = new Point(113, 43);
            uiComboBox10.Size = new Size(120, 29);
            // The Yes and No buttons form two rows, at y = 208 and 247. In each row, Yes sits at x
            // = 126 and No at x = 197.
            uiRadioButton4.Location = new Point(197, 247);
            uiRadioButton4.Text = "No";
            uiRadioButton2.Location = new Point(197, 208);
            uiRadioButton2.Text = "No";
            uiRadioButton3.Location = new Point(126, 247);
            uiRadioButton3.Text = "Yes";
            uiRadioButton1.Location = new Point(126, 208);
            uiRadioButton1.Text = "Yes";

            // The caption widths stay between 96 and 120, and uiLabel13 is the only one given a
            // height of 25 instead of 23.
            uiLabel7.Size = new Size(104, 23);
            uiLabel7.Text = "Start Mode:";
            uiLabel9.Size = new Size(104, 23);
            uiLabel9.Text = "Start Delay:";
            uiLabel10.Size = new Size(96, 23);
            uiLabel10.Text = "Start Time:";
            uiLabel11.Size = new Size(104, 23);
            uiLabel11.Text = "Stop Mode:";
            uiLabel12.Size = new Size(120, 23);
            uiLabel12.Text = "Pause:";
            uiLabel13.Size = new Size(120, 25);
            uiLabel13.Text = "Repeat Start:";

            // Device Information English Edition
            uiGroupBox1.Text = "Device Information";
            // Only the Text of uiGroupBox1 changes. Its inputs line up at x = 142, each 120 wide,
            // on rows 42, 87, 127 and 170.
            uiTextBox4.Location = new Point(142, 127);
            uiTextBox4.Size = new Size(120, 29);
            uiLabel60.Location = new Point(136, 252);
            uiLabel49.Size = new Size(120, 23);
            uiLabel49.Text = "Device Status:";
            uiComboBox14.Location = new Point(142, 170);
            uiComboBox14.Size = new Size(120, 29);
            uiTextBox2.Location = new Point(142, 87);
            uiTextBox2.Size = new Size(120, 29);
            uiTextBox1.Location = new Point(142, 42);
            uiTextBox1.Size = new Size(120, 29);
            uiLabel1.Size = new Size(120, 23);
            uiLabel1.Text = "Device ID:";
            uiLabel6.Location = new Point(187, 216);
            // uiBattery1 at (135, 215) sits just left of uiLabel6 at (187, 216), and uiLabel60
            // goes below them at y = 252.
            uiBattery1.Location = new Point(135, 215);
            uiLabel3.Size = new Size(120, 23);
            uiLabel3.Text = "Device Model:";
            uiLabel5.Size = new Size(148, 23);
            uiLabel5.Text = "Recording Type:";
            // The caption widths here are 120, except uiLabel5, which is 148 to fit its longer
            // text.
            uiLabel2.Size = new Size(120, 23);
            uiLabel2.Text = "Sensor Type:";
            uiLabel4.Size = new Size(120, 23);
            uiLabel4.Text = "Battery Level:";
        }
    }
}
