using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using App_Code;
using Common;
using DBHelper;
using Models;
using SType;

namespace Sunny.UI.Demo
{
	/// <summary>
	/// 电子签名: the signer gives user ID, password and an endorsement for one trip.
	/// </summary>
	public class UserVerify : UIForm
	{
		private readonly long groupID;

		private UILabel uiLabel1;
		private UILabel uiLabel2;
		private UILabel uiLabel3;
		private UITextBox uiTextBox1;
		private UITextBox uiTextBox2;
		private UITextBox uiTextBox3;
		private UIButton btnOK;
		private UIButton btnCancel;
		private IContainer components = null;

		public UserVerify(long groupID)
		{
			InitializeComponent();
			this.groupID = groupID;
			uiTextBox1.Text = DataCache.GetCache("CurrUserID")?.ToString();
		}

		private void UserVerify_Load(object sender, EventArgs e)
		{
			XmlNodeList NodeList = LanguageHelper.GetNodeListFromCache(FMain.CurrLanguage, this.Name);
			for (int i = 0; i < NodeList.Count; i++)
			{
				XmlNode node = NodeList.Item(i);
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

		/// <summary>
		/// A good user ID and password add the SignLog row for the trip and log operation 21; anything
		/// else is refused and logged as operation 30.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			string userID = uiTextBox1.Text.Trim();
			User user = SqLiteExt.GetByWhere<User>(" where ID=@ID;", new { ID = userID }).FirstOrDefault();
			if (user == null || user.Password != uiTextBox2.Text)
			{
				LogHelper.AddAUserLog(userID, (int)OperateLogType.SignPassError, FMain.CurrLanguage);
				UIMessageBox.ShowWarning(TipsHelper.GetTips("msg1", Name));
				uiTextBox2.Text = "";
				return;
			}
			SqLiteExt.Insert(new SignLog { GroupID = groupID, UserID = user.ID, Name = user.Name, Endorsement = uiTextBox3.Text, AddTime = DateTime.Now });
			LogHelper.AddAUserLog(user.ID, (int)OperateLogType.UserSign, FMain.CurrLanguage);
			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.uiLabel1 = new UILabel();
			this.uiLabel2 = new UILabel();
			this.uiLabel3 = new UILabel();
			this.uiTextBox1 = new UITextBox();
			this.uiTextBox2 = new UITextBox();
			this.uiTextBox3 = new UITextBox();
			this.btnOK = new UIButton();
			this.btnCancel = new UIButton();
			this.SuspendLayout();
			// 
			// uiLabel1
			// 
			this.uiLabel1.Font = new Font("Arial", 12F);
			this.uiLabel1.IsScaled = false;
			this.uiLabel1.Location = new Point(40, 40);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new Size(110, 29);
			this.uiLabel1.Style = UIStyle.Custom;
			this.uiLabel1.TabIndex = 0;
			this.uiLabel1.Text = "用户名:";
			this.uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.FillColor2 = Color.FromArgb(238, 251, 250);
			this.uiTextBox1.Font = new Font("Arial", 12F);
			this.uiTextBox1.IsScaled = false;
			this.uiTextBox1.Location = new Point(155, 40);
			this.uiTextBox1.MaxLength = 50;
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.RectColor = Color.FromArgb(0, 190, 172);
			this.uiTextBox1.Size = new Size(220, 29);
			this.uiTextBox1.Style = UIStyle.Custom;
			this.uiTextBox1.TabIndex = 1;
			this.uiTextBox1.TextAlignment = ContentAlignment.MiddleLeft;
			// 
			// uiLabel2
			// 
			this.uiLabel2.Font = new Font("Arial", 12F);
			this.uiLabel2.IsScaled = false;
			this.uiLabel2.Location = new Point(40, 95);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new Size(110, 29);
			this.uiLabel2.Style = UIStyle.Custom;
			this.uiLabel2.TabIndex = 2;
			this.uiLabel2.Text = "密码:";
			this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.FillColor2 = Color.FromArgb(238, 251, 250);
			this.uiTextBox2.Font = new Font("Arial", 12F);
			this.uiTextBox2.IsScaled = false;
			this.uiTextBox2.Location = new Point(155, 95);
			this.uiTextBox2.MaxLength = 50;
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.PasswordChar = '*';
			this.uiTextBox2.RectColor = Color.FromArgb(0, 190, 172);
			this.uiTextBox2.Size = new Size(220, 29);
			this.uiTextBox2.Style = UIStyle.Custom;
			this.uiTextBox2.TabIndex = 3;
			this.uiTextBox2.TextAlignment = ContentAlignment.MiddleLeft;
			// 
			// uiLabel3
			// 
			this.uiLabel3.Font = new Font("Arial", 12F);
			this.uiLabel3.IsScaled = false;
			this.uiLabel3.Location = new Point(40, 150);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new Size(110, 29);
			this.uiLabel3.Style = UIStyle.Custom;
			this.uiLabel3.TabIndex = 4;
			this.uiLabel3.Text = "备注:";
			this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// uiTextBox3
			// 
			this.uiTextBox3.FillColor2 = Color.FromArgb(238, 251, 250);
			this.uiTextBox3.Font = new Font("Arial", 12F);
			this.uiTextBox3.IsScaled = false;
			this.uiTextBox3.Location = new Point(155, 150);
			this.uiTextBox3.MaxLength = 200;
			this.uiTextBox3.Name = "uiTextBox3";
			this.uiTextBox3.RectColor = Color.FromArgb(0, 190, 172);
			this.uiTextBox3.Size = new Size(220, 29);
			this.uiTextBox3.Style = UIStyle.Custom;
			this.uiTextBox3.TabIndex = 5;
			this.uiTextBox3.TextAlignment = ContentAlignment.MiddleLeft;
			// 
			// btnOK
			// 
			this.btnOK.Cursor = Cursors.Hand;
			this.btnOK.FillColor = Color.FromArgb(0, 190, 172);
			this.btnOK.FillColor2 = Color.FromArgb(0, 190, 172);
			this.btnOK.FillHoverColor = Color.FromArgb(51, 203, 189);
			this.btnOK.FillPressColor = Color.FromArgb(0, 152, 138);
			this.btnOK.FillSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnOK.Font = new Font("Arial", 12F);
			this.btnOK.IsScaled = false;
			this.btnOK.Location = new Point(155, 210);
			this.btnOK.Name = "btnOK";
			this.btnOK.RectColor = Color.FromArgb(0, 190, 172);
			this.btnOK.RectHoverColor = Color.FromArgb(51, 203, 189);
			this.btnOK.RectPressColor = Color.FromArgb(0, 152, 138);
			this.btnOK.RectSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnOK.Size = new Size(100, 35);
			this.btnOK.Style = UIStyle.Custom;
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "签名";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Cursor = Cursors.Hand;
			this.btnCancel.FillColor = Color.FromArgb(0, 190, 172);
			this.btnCancel.FillColor2 = Color.FromArgb(0, 190, 172);
			this.btnCancel.FillHoverColor = Color.FromArgb(51, 203, 189);
			this.btnCancel.FillPressColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.FillSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.Font = new Font("Arial", 12F);
			this.btnCancel.IsScaled = false;
			this.btnCancel.Location = new Point(275, 210);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RectColor = Color.FromArgb(0, 190, 172);
			this.btnCancel.RectHoverColor = Color.FromArgb(51, 203, 189);
			this.btnCancel.RectPressColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.RectSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.Size = new Size(100, 35);
			this.btnCancel.Style = UIStyle.Custom;
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// UserVerify
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(420, 275);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.uiTextBox3);
			this.Controls.Add(this.uiLabel3);
			this.Controls.Add(this.uiTextBox2);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiTextBox1);
			this.Controls.Add(this.uiLabel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserVerify";
			this.RectColor = Color.FromArgb(0, 190, 172);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Style = UIStyle.Custom;
			this.StyleCustomMode = true;
			this.Text = "电子签名";
			this.TitleColor = Color.FromArgb(0, 190, 172);
			this.Load += new EventHandler(this.UserVerify_Load);
			this.ResumeLayout(false);
		}
	}
}
