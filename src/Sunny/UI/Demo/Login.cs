/*
 * A modal sign-in dialog: Load relabels the controls from the cached language nodes, and OK looks
 * up the trimmed ID in the User table and compares the password. On a match, OnGoodUser fills the
 * session cache, and only then does the form close with DialogResult.OK. Subclasses can change the
 * logged failure type and the success steps through the two virtual members.
 */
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
	/// 用户登录: in FDA mode the program asks for a user of the User table before FMain opens.
	/// </summary>
	public class Login : UIForm
	{
		/// <summary>
		/// The signed-in user's cache entries outlive the session.
		/// </summary>
		private static readonly TimeSpan sessionLife = TimeSpan.FromDays(3650);

		private UILabel uiLabel1;
		private UILabel uiLabel2;
		protected UITextBox uiTextBox1;
		protected UITextBox uiTextBox2;
		protected UIButton btnOK;
		protected UIButton btnCancel;
		private IContainer components = null;

		public Login()
		{
			InitializeComponent();
		}

		private void Login_Load(object sender, EventArgs e)
		{
			// Every node must carry a NodeType attribute; a control node whose name matches no
			// control is skipped.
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
		/// A good user ID and password go to OnGoodUser; anything else is refused and logged as PassErrorType.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			string userID = uiTextBox1.Text.Trim();
			// The ID is matched as trimmed, but the password is compared untrimmed and
			// case-sensitively; an unknown user and a wrong password take the same branch, so the
			// message does not say which failed.
			User user = SqLiteExt.GetByWhere<User>(" where ID=@ID;", new { ID = userID }).FirstOrDefault();
			if (user == null || user.Password != uiTextBox2.Text)
			{
				LogHelper.AddAUserLog(userID, (int)PassErrorType, FMain.CurrLanguage);
				UIMessageBox.ShowWarning(TipsHelper.GetTips("msg1", Name));
				// Only the password box is cleared, so the ID stays for a retry and the form stays
				// open.
				uiTextBox2.Text = "";
				return;
			}
			OnGoodUser(user);
			// This is set after OnGoodUser, so the dialog closes only once the cache is filled; an
			// exception there leaves the form open.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Operation logged when the user ID or password is wrong: 3 here.
		/// </summary>
		protected virtual OperateLogType PassErrorType => OperateLogType.PassError;

		/// <summary>
		/// Logs operation 1 and sets CurrUserID, CurrUser, AllMyAuthority and CurrLoginLogID (that log row's id).
		/// </summary>
		protected virtual void OnGoodUser(User user)
		{
			UserOperate operate = LogHelper.GetAOperate((int)OperateLogType.UserLogin, FMain.CurrLanguage);
			// The returned row id is cached below as CurrLoginLogID, and the detail text gets the
			// user ID in place of its [用户名] placeholder.
			long loginLogID = LogHelper.AddALog(new Log { UserID = user.ID, Operate = operate.type, Detail = operate.detail.Replace("[用户名]", user.ID), Level = 1 });
			DataCache.SetCache("CurrUserID", user.ID, sessionLife);
			DataCache.SetCache("CurrUser", user, sessionLife);
			DataCache.SetCache("AllMyAuthority", SqLiteExt.GetByWhere<UserAuthority>(" where UserID=@UserID;", new { UserID = user.ID }).ToList(), sessionLife);
			DataCache.SetCache("CurrLoginLogID", loginLogID, sessionLife);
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
			this.uiTextBox1 = new UITextBox();
			this.uiTextBox2 = new UITextBox();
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
			this.btnOK.Location = new Point(155, 155);
			this.btnOK.Name = "btnOK";
			this.btnOK.RectColor = Color.FromArgb(0, 190, 172);
			this.btnOK.RectHoverColor = Color.FromArgb(51, 203, 189);
			this.btnOK.RectPressColor = Color.FromArgb(0, 152, 138);
			this.btnOK.RectSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnOK.Size = new Size(100, 35);
			this.btnOK.Style = UIStyle.Custom;
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "登录";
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
			this.btnCancel.Location = new Point(275, 155);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RectColor = Color.FromArgb(0, 190, 172);
			this.btnCancel.RectHoverColor = Color.FromArgb(51, 203, 189);
			this.btnCancel.RectPressColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.RectSelectedColor = Color.FromArgb(0, 152, 138);
			this.btnCancel.Size = new Size(100, 35);
			this.btnCancel.Style = UIStyle.Custom;
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// Login
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(420, 220);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.uiTextBox2);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiTextBox1);
			this.Controls.Add(this.uiLabel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Login";
			this.RectColor = Color.FromArgb(0, 190, 172);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Style = UIStyle.Custom;
			this.StyleCustomMode = true;
			this.Text = "用户登录";
			this.TitleColor = Color.FromArgb(0, 190, 172);
			this.Load += new EventHandler(this.Login_Load);
			this.ResumeLayout(false);
		}
	}
}
