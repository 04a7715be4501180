/*
 * Builds the whole page at run time from two text tables instead of one statement per property.
 * BuildView creates a control for every field whose name starts with ui, nests the controls
 * according to viewTree, and places those with shared geometry according to viewGeometry. It then
 * sets colours, fixed properties, event handlers and timers. A language style method afterwards
 * sets the geometry and captions for that language. ResumeView then releases the layout that was
 * suspended on every control, so the first layout pass sees the finished sizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    /// <summary>
    /// The page's two layouts. BuildView makes the controls once (their nesting, fixed properties,
    /// handlers, timers and the geometry both languages share); CNStyle or USStyle then give the
    /// Chinese or English positions, sizes and captions.
    /// </summary>
    public partial class Index : UIPage
    {
        /// <summary>
        /// Chinese layout. BuildView must run first because the style methods only set properties
        /// on the controls it creates.
        /// </summary>
        private void InitializeComponent()
        {
            BuildView();
            CNStyle();
            ResumeView();
        }

        /// <summary>
        /// English layout, built in the same three steps. USStyle has to come before ResumeView so
        /// that its sizes are part of the first layout.
        /// </summary>
        private void InitializeComponentEn()
        {
            BuildView();
            USStyle();
            ResumeView();
        }

        // Layout is suspended while the view is built, so anchors count from the final sizes.
        private void ResumeView()
        {
            // Every control was suspended exactly once in BuildView, so each one gets a single
            // matching resume. Passing false resumes without forcing an immediate layout pass.
            foreach (Control control in ControlEx.GetAllControls(this))
                control.ResumeLayout(false);
            // The page itself was suspended at the start of BuildView.
            ResumeLayout(false);
        }

        // Parent: then its children in order; a table cell is child@column,row.
        private const string viewTree = @"
            this: uiPanel1
            uiPanel1: uiRichTextBox2 uiButton10 uiButton9 uiButton4 uiButton3 uiButton1 uiGroupBox6 uiGroupBox5
            uiGroupBox4 uiGroupBox3 uiGroupBox2 uiGroupBox1
            uiGroupBox1: uiTextBox4 uiLabel60 uiLabel49 uiComboBox14 uiTextBox2 uiTextBox1 uiLabel1 uiLabel6 uiBattery1
            uiLabel3 uiLabel5 uiLabel2 uiLabel4
            uiGroupBox2: uiCheckBox8 uiComboBox18 uiCheckBox7 uiComboBox17 uiComboBox10 uiDatetimePicker2 uiRadioButton4
            uiRadioButton2 uiRadioButton3 uiRadioButton1 uiLabel7 uiLabel9 uiLabel10 uiLabel11 uiLabel12 uiLabel13
            uiGroupBox3: uiLabel86 uiComboBox16 uiComboBox15 uiComboBox11 uiDatetimePicker1 uiComboBox2 uiComboBox1
            uiLabel14 uiLabel15 uiLabel34 uiLabel17 uiLabel18 uiTextBox11 uiLabel16
            uiGroupBox4: uiLabel36 uiLabel35 uiLabel24 uiRichTextBox1 uiTextBox7 uiRadioButton9 uiRadioButton10
            uiRadioButton6 uiTextBox3 uiRadioButton8 uiRadioButton5 uiRadioButton7 uiComboBox3 uiLabel19 uiLabel20
            uiLabel21 uiLabel22
            uiGroupBox5: uiMarkLabel19 uiLabel23 uiLabel44 uiLabel29 uiLabel25 uiLabel43 uiLabel30 uiLabel26
            uiMarkLabel6 uiMarkLabel26 uiLabel42 uiLabel31 uiMarkLabel21 uiLabel27 uiMarkLabel25 uiLabel32 uiMarkLabel20
            uiLabel28 uiLabel40 uiLabel33 uiMarkLabel4 uiMarkLabel24 uiMarkLabel1 uiMarkLabel3 uiMarkLabel22
            uiMarkLabel2 uiMarkLabel16 uiMarkLabel23
            uiGroupBox6: uiTableLayoutPanel1
            uiTableLayoutPanel1: uiLabel46@3,0 uiLabel45@2,0 uiLabel41@1,0 uiLabel38@0,0 uiPanel2@0,1 uiPanel3@3,1
            uiComboBox4@2,1 uiPanel4@0,2 uiPanel5@0,3 uiPanel6@0,4 uiPanel7@0,5 uiPanel8@0,6 uiComboBox5@2,2
            uiComboBox6@2,3 uiComboBox7@2,4 uiComboBox8@2,5 uiComboBox9@2,6 uiPanel9@3,2 uiPanel10@3,3 uiPanel11@3,4
            uiPanel12@3,5 uiPanel13@3,6 uiPanel14@1,1 uiPanel15@1,2 uiPanel16@1,3 uiPanel17@1,4 uiPanel18@1,5
            uiPanel19@1,6 uiLabel37@4,0 uiLabel39@5,0 uiLabel67@6,0 uiLabel68@4,1 uiLabel69@5,1 uiLabel70@6,1
            uiLabel71@4,2 uiLabel72@5,2 uiLabel73@6,2 uiLabel74@4,3 uiLabel75@5,3 uiLabel76@6,3 uiLabel77@4,4
            uiLabel78@5,4 uiLabel79@6,4 uiLabel80@4,5 uiLabel81@5,5 uiLabel82@6,5 uiLabel83@4,6 uiLabel84@5,6
            uiLabel85@6,6
            uiPanel2: uiRadioButton12 uiRadioButton11 uiCheckBox1
            uiPanel3: uiTextBox16 uiLabel48 uiLabel47 uiTextBox15
            uiPanel4: uiRadioButton13 uiRadioButton14 uiCheckBox2
            uiPanel5: uiRadioButton15 uiRadioButton16 uiCheckBox3
            uiPanel6: uiRadioButton17 uiRadioButton18 uiCheckBox4
            uiPanel7: uiRadioButton19 uiRadioButton20 uiCheckBox5
            uiPanel8: uiRadioButton21 uiRadioButton22 uiCheckBox6
            uiPanel9: uiTextBox21 uiLabel50 uiLabel51 uiTextBox22
            uiPanel10: uiTextBox23 uiLabel52 uiLabel53 uiTextBox24
            uiPanel11: uiTextBox25 uiLabel54 uiLabel55 uiTextBox26
            uiPanel12: uiTextBox27 uiLabel56 uiLabel57 uiTextBox28
            uiPanel13: uiTextBox29 uiLabel58 uiLabel59 uiTextBox30
            uiPanel14: uiLabel61 uiTextBox14
            uiPanel15: uiLabel62 uiTextBox8
            uiPanel16: uiLabel63 uiTextBox17
            uiPanel17: uiLabel64 uiTextBox18
            uiPanel18: uiLabel65 uiTextBox19
            uiPanel19: uiLabel66 uiTextBox20";

        // Geometry that CNStyle and USStyle leave alone: name:x,y:width,height (either part may be empty).
        private const string viewGeometry = @"
            uiButton10::150,35 uiButton9::150,35 uiButton4::150,35 uiButton3::150,35
            uiButton1::150,35 uiGroupBox6:4,522: uiGroupBox5:4,327: uiGroupBox2:285,5: uiGroupBox1:4,5:273,312
            uiLabel60::127,23 uiLabel49:14,252: uiLabel1:14,45: uiLabel6::54,23 uiBattery1::48,24 uiLabel3:14,89:
            uiLabel5:14,133: uiLabel2:14,170: uiLabel4:14,214: uiCheckBox8::96,29 uiComboBox18::63,29 uiCheckBox7::96,29
            uiComboBox17::63,29 uiDatetimePicker2::200,29 uiRadioButton4::64,31 uiRadioButton2::64,29
            uiRadioButton3::64,31 uiRadioButton1::64,29 uiLabel7:13,45: uiLabel9:13,89: uiLabel10:13,133:
            uiLabel11:13,170: uiLabel12:13,214: uiLabel13:13,251: uiComboBox16::63,29 uiComboBox15::63,29
            uiComboBox11::63,29 uiLabel14:12,45: uiLabel15:12,89: uiLabel34::40,23 uiLabel17:12,170: uiLabel18:12,214:
            uiTextBox11::45,29 uiLabel16:12,133: uiLabel36:16,90: uiLabel35:16,133: uiLabel24:16,170:
            uiRichTextBox1:20,198:489,73 uiTextBox7::120,29 uiRadioButton9::83,29 uiRadioButton10::103,29
            uiRadioButton6::83,29 uiTextBox3::120,29 uiRadioButton8::83,29 uiRadioButton5::80,29 uiRadioButton7::93,29
            uiComboBox3::120,29 uiLabel19:16,45: uiMarkLabel19::110,23 uiLabel23:14,44: uiLabel44:14,130:
            uiLabel29:14,88: uiMarkLabel6::180,23 uiMarkLabel26::180,23 uiMarkLabel21::180,23 uiLabel27::115,23
            uiMarkLabel20::180,23 uiLabel28::115,23 uiLabel40::184,23 uiLabel33::191,23 uiMarkLabel1::80,23
            uiMarkLabel3::80,23 uiMarkLabel22::80,23 uiMarkLabel2::80,23 uiMarkLabel16::80,23 uiMarkLabel23::80,23
            uiTableLayoutPanel1:3,35: uiLabel46::147,23 uiLabel45::151,23 uiLabel41::139,23 uiPanel3::198,37
            uiComboBox4::150,29 uiComboBox5::150,29 uiComboBox6::150,29 uiComboBox7::150,29 uiComboBox8::150,29
            uiComboBox9::150,29 uiPanel9::198,37 uiPanel10::198,37 uiPanel11::198,37 uiPanel12::198,37 uiPanel13::198,37
            uiPanel14::147,37 uiPanel15::147,37 uiPanel16::147,37 uiPanel17::147,37 uiPanel18::147,37 uiPanel19::147,37
            uiLabel37::214,23 uiLabel68::214,38 uiLabel71::214,38 uiLabel74::214,38 uiLabel77::214,38 uiLabel80::214,38
            uiLabel83::214,38 uiCheckBox1:0,3:90,28 uiTextBox16:109,5:47,29 uiLabel48:160,8:41,23 uiLabel47:52,8:41,23
            uiTextBox15:3,5:47,29 uiCheckBox2:0,3:90,28 uiCheckBox3:0,3:90,28 uiCheckBox4::90,28 uiCheckBox5:0,3:90,28
            uiCheckBox6:0,3:90,28 uiTextBox21:109,5:47,29 uiLabel50:160,8:41,23 uiLabel51:52,8:41,23
            uiTextBox22:3,5:47,29 uiTextBox23:109,5:47,29 uiLabel52:160,8:41,23 uiLabel53:52,8:41,23
            uiTextBox24:3,5:47,29 uiTextBox25:109,5:47,29 uiLabel54:160,8:41,23 uiLabel55:52,8:41,23
            uiTextBox26:3,5:47,29 uiTextBox27:109,5:47,29 uiLabel56:160,8:41,23 uiLabel57:52,8:41,23
            uiTextBox28:3,5:47,29 uiTextBox29:109,5:47,29 uiLabel58:160,8:41,23 uiLabel59:52,8:41,23
            uiTextBox30:3,5:47,29 uiLabel61:61,8:71,23 uiTextBox14:7,5:47,29 uiLabel62:61,5:71,23 uiTextBox8:7,3:47,29
            uiLabel63:61,8:71,23 uiTextBox17:7,4:47,29 uiLabel64:61,8:71,23 uiTextBox18:7,2:47,29 uiLabel65:61,8:71,23
            uiTextBox19:7,4:47,29 uiLabel66:61,8:71,23 uiTextBox20:7,4:47,29";

        private void BuildView()
        {
            // The container owns the timers created at the end of this method, so Dispose releases
            // them together with the page.
            components = new System.ComponentModel.Container();
            SuspendLayout();
            // The outer panel's padding set below is measured against this 1920 x 900 client area.
            ClientSize = new Size(1920, 900);
            // Every "ui" field is a control of its declared type, named as the field.
            var view = new Dictionary<string, Control> { { "this", this } };
            // Only non-public instance fields are scanned. Each one whose name begins with ui must
            // be of a Control type with a public parameterless constructor, or CreateInstance or
            // the cast throws. The timers are named timer1 to timer5, so they are skipped here and
            // created at the end.
            foreach (FieldInfo field in typeof(Index).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (!field.Name.StartsWith("ui")) continue;
                var control = (Control)Activator.CreateInstance(field.FieldType);
                control.Name = field.Name;
                // Each control is suspended here and resumed once in ResumeView.
                control.SuspendLayout();
                field.SetValue(this, control);
                // The dictionary lets both text tables refer to controls by name. Its this entry
                // is the page itself, so viewTree can start with this:.
                view[field.Name] = control;
            }
            char[] blanks = { ' ', '\r', '\n' };
            Control parent = this;
            // Tokens are read in order: a token ending in a colon switches the current parent, a
            // token with a cell address goes into the table, and any other token joins the current
            // parent. Add order sets each parent's child index, which WinForms also uses for
            // z-order.
            foreach (string token in viewTree.Split(blanks, StringSplitOptions.RemoveEmptyEntries))
            {
                // Splitting on both '@' and ',' turns uiLabel70@6,1 into {uiLabel70, 6, 1}, which
                // is column 6, row 1. A plain name or a parent token such as uiPanel2: stays a
                // single part.
                string[] cell = token.Split('@', ',');
                // Cell tokens always go to uiTableLayoutPanel1, whatever the current parent is. A
                // name with no matching field throws KeyNotFoundException.
                if (token.EndsWith(":"))
                    parent = view[token.TrimEnd(':')];
                else if (cell.Length == 3)
                    uiTableLayoutPanel1.Controls.Add(view[cell[0]], int.Parse(cell[1]), int.Parse(cell[2]));
                else
                    parent.Controls.Add(view[token]);
            }
            foreach (string token in viewGeometry.Split(blanks, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each token needs exactly two colons. uiGroupBox1:4,5:273,312 gives Location (4,
                // 5) and Size (273, 312), while uiButton10::150,35 leaves the location alone and
                // sets only the size. A token with fewer colons throws when part[2] is read.
                string[] part = token.Split(':');
                if (part[1] != "")
                    view[part[0]].Location = new Point(int.Parse(part[1].Split(',')[0]), int.Parse(part[1].Split(',')[1]));
                if (part[2] != "")
                    view[part[0]].Size = new Size(int.Parse(part[2].Split(',')[0]), int.Parse(part[2].Split(',')[1]));
            }

            // The page and its table.
            Name = Text = "Index";
            Font = new Font("Arial", 12F);
            // With no automatic scaling, the pixel values in both tables and in the style methods
            // are used exactly as written.
            AutoScaleMode = AutoScaleMode.None;
            // Both the page and the outer panel scroll when their content is larger than the
            // visible area.
            AutoScroll = uiPanel1.AutoScroll = true;
            uiTableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            // Seven columns and seven rows match the cell addresses in viewTree, which run from 0
            // to 6.
            uiTableLayoutPanel1.ColumnCount = 7;
            uiTableLayoutPanel1.RowCount = 7;
            // The first six columns have fixed widths totalling 1342 pixels (400 + 162 + 180 + 200
            // + 220 + 180). The seventh is added with a default ColumnStyle.
            foreach (float width in new[] { 400F, 162F, 180F, 200F, 220F, 180F })
                uiTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
            uiTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            // Each of the seven rows takes 14.28571 percent, one seventh of the height.
            for (int i = 0; i < 7; i++)
                uiTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            // The header and status labels copy this anchor further down, so it must be set before
            // that loop.
            uiTableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The outer panel fills the page, 4 and 5 px in, as its anchored 1912 x 890 in 1920 x 900 did.
            Padding = new Padding(4, 5, 4, 5);
            uiPanel1.Dock = DockStyle.Fill;
            // The six radio-button panels in column 0 stretch with their cells on all four sides.
            foreach (Control panel in new Control[] { uiPanel2, uiPanel4, uiPanel5, uiPanel6, uiPanel7, uiPanel8 })
                panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // Colours and alignment by type.
            Color main = Color.FromArgb(0, 190, 172), back = Color.FromArgb(238, 251, 250);
            // Type tests run in the order shown, and a control takes only the first branch of the
            // else-if chain that matches. The mark-label test stands outside that chain, so a mark
            // label also keeps whatever an earlier branch set.
            foreach (Control control in view.Values)
            {
                if (control is UIPanel panel)
                {
                    panel.FillColor = back;
                    panel.RectColor = main;
                    // Group boxes keep their border; other panels lose all border sides and get a
                    // 1 pixel margin, which keeps the table cells tight.
                    if (!(panel is UIGroupBox))
                    {
                        panel.RectSides = ToolStripStatusLabelBorderSides.None;
                        panel.Margin = new Padding(1);
                    }
                }
                else if (control is UIButton button)
                    button.FillColor = button.RectColor = main;
                else if (control is UIComboBox combo)
                    combo.DropDownStyle = UIDropDownStyle.DropDownList;
                else if (control is UILabel label)
                    label.TextAlign = ContentAlignment.MiddleLeft;
                if (control is UIMarkLabel mark)
                {
                    mark.MarkColor = main;
                    mark.MarkPos = UIMarkLabel.UIMarkPos.Bottom;
                }
            }
            // The seven header labels in row 0 sit 10 pixels below the top of their cells.
            foreach (UILabel label in new[] { uiLabel46, uiLabel45, uiLabel41, uiLabel38, uiLabel37, uiLabel39, uiLabel67 })
                label.Margin = new Padding(3, 10, 3, 0);
            // This loop runs after the type loop, so these labels' MiddleLeft is replaced by
            // MiddleCenter. It also runs after the table's anchor is set, and the labels copy that
            // anchor.
            foreach (UILabel label in new[] { uiLabel37, uiLabel39, uiLabel67, uiLabel68, uiLabel69, uiLabel70, uiLabel71,
                uiLabel72, uiLabel73, uiLabel74, uiLabel75, uiLabel76, uiLabel77, uiLabel78, uiLabel79, uiLabel80, uiLabel81,
                uiLabel82, uiLabel83, uiLabel84, uiLabel85 })
            {
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Anchor = uiTableLayoutPanel1.Anchor;
            }

            // Fixed properties.
            foreach (string name in ("uiButton1 uiButton3 uiButton4 uiButton9 uiButton10 uiTextBox1 uiTextBox2 uiTextBox4 " +
                "uiComboBox16 uiDatetimePicker1 uiDatetimePicker2 uiCheckBox8 uiRadioButton10 uiCheckBox1 uiCheckBox2 uiCheckBox5 " +
                "uiCheckBox6 uiRadioButton11 uiRadioButton12 uiRadioButton13 uiRadioButton14 uiRadioButton15 uiRadioButton16 " +
                "uiRadioButton17 uiRadioButton18 uiRadioButton19 uiRadioButton20 uiRadioButton21 uiRadioButton22 uiComboBox4 " +
                "uiComboBox5 uiComboBox6 uiComboBox7 uiComboBox8 uiComboBox9 uiTextBox8 uiTextBox14 uiTextBox15 uiTextBox16 " +
                "uiTextBox17 uiTextBox18 uiTextBox19 uiTextBox20 uiTextBox21 uiTextBox22 uiTextBox23 uiTextBox24 uiTextBox25 " +
                "uiTextBox26 uiTextBox27 uiTextBox28 uiTextBox29 uiTextBox30").Split(' '))
                view[name].Enabled = false;
            // Radio buttons that share a GroupIndex form one exclusive choice. The ten pairs here
            // use indexes 1 to 10, one pair each.
            uiRadioButton3.GroupIndex = uiRadioButton4.GroupIndex = 1;
            uiRadioButton5.GroupIndex = uiRadioButton6.GroupIndex = 2;
            uiRadioButton9.GroupIndex = uiRadioButton10.GroupIndex = 3;
            uiRadioButton7.GroupIndex = uiRadioButton8.GroupIndex = 4;
            uiRadioButton11.GroupIndex = uiRadioButton12.GroupIndex = 5;
            uiRadioButton13.GroupIndex = uiRadioButton14.GroupIndex = 6;
            uiRadioButton15.GroupIndex = uiRadioButton16.GroupIndex = 7;
            uiRadioButton17.GroupIndex = uiRadioButton18.GroupIndex = 8;
            uiRadioButton19.GroupIndex = uiRadioButton20.GroupIndex = 9;
            uiRadioButton21.GroupIndex = uiRadioButton22.GroupIndex = 10;
            // Alarm delays (hours, minutes) and the trip days.
            foreach (UITextBox box in new[] { uiTextBox15, uiTextBox16, uiTextBox21, uiTextBox22, uiTextBox23, uiTextBox24,
                uiTextBox25, uiTextBox26, uiTextBox27, uiTextBox28, uiTextBox29, uiTextBox30, uiTextBox11 })
            {
                // These boxes take whole numbers of up to three characters and may be left empty.
                box.MaxLength = 3;
                box.Type = UITextBox.UIEditType.Integer;
                box.CanEmpty = true;
            }
            // uiTextBox11 also gets a range of 1 to 180 with both limits switched on, and its
            // three-character length still fits 180.
            uiTextBox11.Minimum = 1;
            uiTextBox11.Maximum = 180;
            uiTextBox11.HasMinimum = uiTextBox11.HasMaximum = uiTextBox11.MinimumEnabled = uiTextBox11.MaximumEnabled = true;
            // Alarm thresholds.
            foreach (UITextBox box in new[] { uiTextBox14, uiTextBox8, uiTextBox17, uiTextBox18, uiTextBox19, uiTextBox20 })
            {
                // Four characters fit the widest value in the -200 to 200 range, which is -200.
                box.MaxLength = 4;
                box.Type = UITextBox.UIEditType.Integer;
                box.CanEmpty = true;
                box.Minimum = -200;
                box.Maximum = 200;
                box.HasMinimum = box.HasMaximum = box.MinimumEnabled = box.MaximumEnabled = true;
            }
            // These two boxes in the first group box only display values.
            uiTextBox1.ReadOnly = uiTextBox2.ReadOnly = true;
            // The two boxes take at most six characters and show each one as an asterisk.
            uiTextBox3.MaxLength = uiTextBox7.MaxLength = 6;
            uiTextBox3.PasswordChar = uiTextBox7.PasswordChar = '*';
            uiDatetimePicker1.MaxLength = uiDatetimePicker2.MaxLength = 19;
            uiDatetimePicker1.CanEmpty = uiDatetimePicker2.CanEmpty = true;
            // This box is hidden from the start, but it is still created and nested like the
            // others.
            uiRichTextBox2.Visible = false;
            uiCheckBox8.Checked = true;
            // Each hours box and each minutes box in the alarm table has a unit label beside it,
            // captioned H or M.
            foreach (UILabel label in new[] { uiLabel47, uiLabel51, uiLabel53, uiLabel55, uiLabel57, uiLabel59 })
                label.Text = "H";
            foreach (UILabel label in new[] { uiLabel48, uiLabel50, uiLabel52, uiLabel54, uiLabel56, uiLabel58 })
                label.Text = "M";
            // The units and the language names are fixed texts set once here, not by the style
            // methods.
            uiRadioButton7.Text = "°C";
            uiRadioButton8.Text = "°F";
            uiRadioButton9.Text = "English";
            uiRadioButton10.Text = "简体中文";
            uiLabel6.Text = "100%";
            uiLabel60.Text = "N/A";

            // Handlers.
            uiButton1.Click += uiButton1_Click;
            uiButton3.Click += uiButton3_Click;
            uiButton4.Click += uiButton4_Click;
            uiButton9.Click += uiButton9Open_Click;
            uiButton10.Click += uiButton10Save_Click;
            // Each of the six checkboxes in the table panels has its own handler, while the twelve
            // radio buttons beside them share one.
            uiCheckBox1.CheckedChanged += uiCheckBox1_CheckedChanged;
            uiCheckBox2.CheckedChanged += uiCheckBox2_CheckedChanged;
            uiCheckBox3.CheckedChanged += uiCheckBox3_CheckedChanged;
            uiCheckBox4.CheckedChanged += uiCheckBox4_CheckedChanged;
            uiCheckBox5.CheckedChanged += uiCheckBox5_CheckedChanged;
            uiCheckBox6.CheckedChanged += uiCheckBox6_CheckedChanged;
            foreach (UIRadioButton radio in new[] { uiRadioButton11, uiRadioButton12, uiRadioButton13, uiRadioButton14, uiRadioButton15,
                uiRadioButton16, uiRadioButton17, uiRadioButton18, uiRadioButton19, uiRadioButton20, uiRadioButton21, uiRadioButton22 })
                radio.CheckedChanged += uiRadioButton_CheckedChanged;
            uiRadioButton7.CheckedChanged += uiRadioButton7_CheckedChanged;
            uiRadioButton8.CheckedChanged += uiRadioButton8_CheckedChanged;
            // The twelve hour and minute boxes use uiTextBox_Leave2 on Leave. The six threshold
            // boxes below add KeyUp and use uiTextBox_Leave. All of them share uiTextBox_Enter.
            foreach (UITextBox box in new[] { uiTextBox15, uiTextBox16, uiTextBox21, uiTextBox22, uiTextBox23, uiTextBox24,
                uiTextBox25, uiTextBox26, uiTextBox27, uiTextBox28, uiTextBox29, uiTextBox30 })
            {
                box.Leave += uiTextBox_Leave2;
                box.Enter += uiTextBox_Enter;
            }
            foreach (UITextBox box in new[] { uiTextBox14, uiTextBox8, uiTextBox17, uiTextBox18, uiTextBox19, uiTextBox20 })
            {
                box.KeyUp += uiTextBox_KeyUp;
                box.Leave += uiTextBox_Leave;
                box.Enter += uiTextBox_Enter;
            }
            uiTextBox11.KeyUp += uiTextBox11_KeyUp;
            uiTextBox11.Leave += uiTextBox11_Leave;
            uiTextBox11.Enter += uiTextBox_Enter;
            uiRichTextBox1.KeyUp += uiRichTextBox1_KeyUp;
            // Only these seven combo boxes get a selection handler here; the warning-type combos
            // in the table have none.
            uiComboBox2.SelectedValueChanged += uiComboBox2_SelectedValueChanged;
            uiComboBox3.SelectedValueChanged += uiComboBox3_SelectedValueChanged;
            uiComboBox10.SelectedValueChanged += uiComboBox10_SelectedValueChanged;
            uiComboBox11.SelectedValueChanged += uiComboBox11_SelectedValueChanged;
            uiComboBox14.SelectedValueChanged += uiComboBox14_SelectedValueChanged;
            uiComboBox15.SelectedValueChanged += uiComboBox15_SelectedValueChanged;
            uiComboBox17.SelectedValueChanged += uiComboBox17_SelectedValueChanged;

            // timer1 finds the logger, so it runs from the start; the others are started by the page.
            timer1 = new System.Windows.Forms.Timer(components) { Interval = 1000 };
            // Intervals are in milliseconds: one second for timers 1 to 3, 0.8 seconds for timer4
            // and 5 seconds for timer5.
            timer2 = new System.Windows.Forms.Timer(components) { Interval = 1000 };
            timer3 = new System.Windows.Forms.Timer(components) { Interval = 1000 };
            timer4 = new System.Windows.Forms.Timer(components) { Interval = 800 };
            timer5 = new System.Windows.Forms.Timer(components) { Interval = 5000 };
            timer1.Tick += timer1_Tick;
            timer2.Tick += timer2_Tick;
            timer3.Tick += timer3_Tick;
            timer4.Tick += timer4_Tick;
            timer5.Tick += timer5_Tick;
            timer1.Enabled = true;
        }
    }
}
