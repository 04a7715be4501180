/*
 * A dialog for choosing the start and end of a time filter using two pickers that show dates in
 * LineChart.DateTimeFormat. StartDT and EndDT convert between that display format and
 * FMain.standardDateTimeFormat. On load, control and title texts are replaced from the cached
 * language nodes. Whenever either picker's text changes, both values are clamped to the current
 * LineChart.group time range, but only once both backing fields hold text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Common;
using Sunny.UI.Demo;
using Sunny.UI;

namespace Sunny.UI.Demo
{
	public class Screener : UIEditForm
	{
		/// <summary>
		/// An empty value here makes uiDatetimePicker_TextChanged return without clamping; the
		/// setter and the getter both fill it.
		/// </summary>
		private string startDT;
		private string endDT;
		private UILabel uiLabel1;
		private UILabel uiLabel2;
		private UIDatetimePicker uiDatetimePicker1;
		private UIDatetimePicker uiDatetimePicker2;
		private IContainer components = null;

		public Screener()
		{
			InitializeComponent();
			uiDatetimePicker1.DateFormat = LineChart.DateTimeFormat;
			uiDatetimePicker2.DateFormat = LineChart.DateTimeFormat;
		}
		/// <summary>
		/// 筛选起始时间
		/// </summary>
		public string StartDT
		{
			get
			{
				if (string.IsNullOrEmpty(startDT)) { startDT = ""; }
				// The picker text is re-read and re-parsed on every get, so the result always
				// reflects the picker rather than the last value set. DateTime.ParseExact throws
				// FormatException if the text does not match the picker format.
				startDT = DateTime.ParseExact(uiDatetimePicker1.Text, uiDatetimePicker1.DateFormat, null).ToString(FMain.standardDateTimeFormat);
				return startDT;
			}
			set
			{
				startDT = value;
				// The incoming value must be in FMain.standardDateTimeFormat.
				uiDatetimePicker1.Text = DateTime.ParseExact(value, FMain.standardDateTimeFormat, null).ToString(uiDatetimePicker1.DateFormat);
			}
		}
		/// <summary>
		/// 筛选截止时间
		/// </summary>
		public string EndDT
		{
			get
			{
				if (string.IsNullOrEmpty(endDT)) { endDT = ""; }
				endDT = DateTime.ParseExact(uiDatetimePicker2.Text, uiDatetimePicker2.DateFormat, null).ToString(FMain.standardDateTimeFormat);
				return endDT;
			}
			set
			{
				endDT = value;
				uiDatetimePicker2.Text = DateTime.ParseExact(value, FMain.standardDateTimeFormat, null).ToString(uiDatetimePicker2.DateFormat);
			}
		}
		
		private void Screener_Load(object sender, EventArgs e)
		{
			XmlNodeList NodeList = LanguageHelper.GetNodeListFromCache(FMain.CurrLanguage, this.Name);
			for (int i = 0; i < NodeList.Count; i++)
			{
				XmlNode node = NodeList.Item(i);
				// Nodes of any NodeType other than "control" or "title" are ignored.
				if (node.Attributes["NodeType"].Value == "control")
				{
					Control control = this.GetControl(node.Name);
					if (control != null)
						control.Text = node.InnerText;
				}
				else if (node.Attributes["NodeType"].Value == "title")
					this.Text = node.InnerText;
			}
		}

		private void uiDatetimePicker_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(startDT) || string.IsNullOrEmpty(endDT)) { return; }
			DateTime.TryParseExact(uiDatetimePicker1.Text, uiDatetimePicker1.DateFormat, null, System.Globalization.DateTimeStyles.None, out DateTime oldStartDT);
			// 当前group的startTime
			DateTime nowStartDT = LineChart.group.StartTime;
			// On failure oldStartDT and oldEndDT are DateTime.MinValue, which is below any group
			// start, so an unreadable start or end is reset to the group start or end.
			DateTime.TryParseExact(uiDatetimePicker2.Text, uiDatetimePicker2.DateFormat, null, System.Globalization.DateTimeStyles.None,out DateTime oldEndDT);
			// 当前group的endTime
			DateTime nowEndDT = LineChart.group.EndTime;
			// Example: with a group running from 10:00 to 12:00, a typed start of 09:00 is reset
			// to 10:00.
			if (oldStartDT < nowStartDT || oldStartDT >= nowEndDT) { uiDatetimePicker1.Text = nowStartDT.ToString(uiDatetimePicker1.DateFormat); }
			if (oldEndDT > nowEndDT || oldEndDT <= nowStartDT) { uiDatetimePicker2.Text = nowEndDT.ToString(uiDatetimePicker2.DateFormat); }
			// This compares the values as parsed before the resets above, so a start of 11:30 with
			// an end of 11:00 resets both pickers to the full group range.
			if (oldStartDT >= oldEndDT)
			{
				uiDatetimePicker1.Text = nowStartDT.ToString(uiDatetimePicker1.DateFormat);
				uiDatetimePicker2.Text = nowEndDT.ToString(uiDatetimePicker2.DateFormat);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both pickers share uiDatetimePicker_TextChanged, so editing either one re-runs the range
		/// check.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiLabel1 = new UILabel();
			this.uiLabel2 = new UILabel();
			this.uiDatetimePicker1 = new UIDatetimePicker();
			this.uiDatetimePicker2 = new UIDatetimePicker();
			this.pnlBtm.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBtm
			// 
			this.pnlBtm.FillColor = Color.FromArgb(238, 251, 250);
			this.pnlBtm.FillColor2 = Color.FromArgb(238, 251, 250);
			this.pnlBtm.Location = new Point(1, 249);
			this.pnlBtm.RectColor = Color.FromArgb(0, 190, 172);
			this.pnlBtm.Size = new Size(428, 55);
			this.pnlBtm.Style = UIStyle.Custom;
			// 
			// btnCancel
			// 
			this.btnCancel.FillColor = Color.FromArgb(0, 190, 172);
			this.btnCancel.FillColor2 = Color.FromArgb(0, 190, 172);
			this.btnCancel.FillHoverColor = Color.FromArgb(51, 203, 189);
			this.btnCancel.FillPressColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.FillSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.Location = new Point(300, 12);
			this.btnCancel.RectColor = Color.FromArgb(0, 190, 172);
			this.btnCancel.RectHoverColor = Color.FromArgb(51, 203, 189);
			this.btnCancel.RectPressColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.RectSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.Style = UIStyle.Custom;
			// 
			// btnOK
			// 
			this.btnOK.FillColor = Color.FromArgb(0, 190, 172);
			this.btnOK.FillColor2 = Color.FromArgb(0, 190, 172);
			this.btnOK.FillHoverColor = Color.FromArgb(51, 203, 189);
			this.btnOK.FillPressColor = Color.FromArgb(0, 152, 138);
			this.btnOK.FillSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnOK.Location = new Point(185, 12);
			this.btnOK.RectColor = Color.FromArgb(0, 190, 172);
			this.btnOK.RectHoverColor = Color.FromArgb(51, 203, 189);
			this.btnOK.RectPressColor = Color.FromArgb(0, 152, 138);
			this.btnOK.RectSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnOK.Style = UIStyle.Custom;
			// 
			// uiLabel1
			// 
			this.uiLabel1.Font = new Font("Arial", 12F);
			this.uiLabel1.IsScaled = false;
			this.uiLabel1.Location = new Point(66, 85);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new Size(80, 29);
			this.uiLabel1.Style = UIStyle.Custom;
			this.uiLabel1.TabIndex = 3;
			this.uiLabel1.Text = "开始:";
			this.uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// uiLabel2
			// 
			this.uiLabel2.Font = new Font("Arial", 12F);
			this.uiLabel2.IsScaled = false;
			this.uiLabel2.Location = new Point(66, 143);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new Size(80, 29);
			this.uiLabel2.Style = UIStyle.Custom;
			this.uiLabel2.TabIndex = 3;
			this.uiLabel2.Text = "结束:";
			this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// uiDatetimePicker1
			// 
			this.uiDatetimePicker1.FillColor = Color.White;
			this.uiDatetimePicker1.FillColor2 = Color.FromArgb(238, 251, 250);
			this.uiDatetimePicker1.Font = new Font("Arial", 12F);
			this.uiDatetimePicker1.IsScaled = false;
			this.uiDatetimePicker1.Location = new Point(153, 85);
			this.uiDatetimePicker1.Margin = new Padding(4, 5, 4, 5);
			this.uiDatetimePicker1.MaxLength = 19;
			this.uiDatetimePicker1.MinimumSize = new Size(63, 0);
			this.uiDatetimePicker1.Name = "uiDatetimePicker1";
			this.uiDatetimePicker1.Padding = new Padding(0, 0, 30, 2);
			this.uiDatetimePicker1.RectColor = Color.FromArgb(0, 190, 172);
			this.uiDatetimePicker1.Size = new Size(200, 29);
			this.uiDatetimePicker1.Style = UIStyle.Custom;
			this.uiDatetimePicker1.SymbolDropDown = 61555;
			this.uiDatetimePicker1.SymbolNormal = 61555;
			this.uiDatetimePicker1.TabIndex = 4;
			this.uiDatetimePicker1.Text = "2022-03-04 16:03:48";
			this.uiDatetimePicker1.TextAlignment = ContentAlignment.MiddleLeft;
			this.uiDatetimePicker1.Value = new DateTime(2022, 3, 4, 16, 3, 48, 0);
			this.uiDatetimePicker1.TextChanged += new EventHandler(this.uiDatetimePicker_TextChanged);
			// 
			// uiDatetimePicker2
			// 
			this.uiDatetimePicker2.FillColor = Color.White;
			this.uiDatetimePicker2.FillColor2 = Color.FromArgb(238, 251, 250);
			this.uiDatetimePicker2.Font = new Font("Arial", 12F);
			this.uiDatetimePicker2.IsScaled = false;
			this.uiDatetimePicker2.Location = new Point(153, 143);
			this.uiDatetimePicker2.Margin = new Padding(4, 5, 4, 5);
			this.uiDatetimePicker2.MaxLength = 19;
			this.uiDatetimePicker2.MinimumSize = new Size(63, 0);
			this.uiDatetimePicker2.Name = "uiDatetimePicker2";
			this.uiDatetimePicker2.Padding = new Padding(0, 0, 30, 2);
			this.uiDatetimePicker2.RectColor = Color.FromArgb(0, 190, 172);
			this.uiDatetimePicker2.Size = new Size(200, 29);
			this.uiDatetimePicker2.Style = UIStyle.Custom;
			this.uiDatetimePicker2.SymbolDropDown = 61555;
			this.uiDatetimePicker2.SymbolNormal = 61555;
			this.uiDatetimePicker2.TabIndex = 4;
			this.uiDatetimePicker2.Text = "2022-03-04 11:23:06";
			this.uiDatetimePicker2.TextAlignment = ContentAlignment.MiddleLeft;
			this.uiDatetimePicker2.Value = new DateTime(2022, 3, 4, 11, 23, 6, 240);
			this.uiDatetimePicker2.TextChanged += new EventHandler(this.uiDatetimePicker_TextChanged);
			// 
			// Screener
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(430, 307);
			this.Controls.Add(this.uiDatetimePicker2);
			this.Controls.Add(this.uiDatetimePicker1);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiLabel1);
			this.Name = "Screener";
			this.RectColor = Color.FromArgb(0, 190, 172);
			this.Style = UIStyle.Custom;
			this.StyleCustomMode = true;
			this.Text = "Filter Data";
			this.TitleColor = Color.FromArgb(0, 190, 172);
			this.Load += new EventHandler(this.Screener_Load);
			this.Controls.SetChildIndex(this.pnlBtm, 0);
			this.Controls.SetChildIndex(this.uiLabel1, 0);
			this.Controls.SetChildIndex(this.uiLabel2, 0);
			this.Controls.SetChildIndex(this.uiDatetimePicker1, 0);
			this.Controls.SetChildIndex(this.uiDatetimePicker2, 0);
			this.pnlBtm.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
