using System;
using System.Drawing;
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
	public class UserVerify : Login
	{
		private readonly long groupID;

		private UILabel uiLabel3;
		private UITextBox uiTextBox3;

		public UserVerify(long groupID)
		{
			InitializeComponent();
			this.groupID = groupID;
			uiTextBox1.Text = DataCache.GetCache("CurrUserID")?.ToString();
		}

		/// <summary>
		/// A wrong user ID or password is logged as operation 30.
		/// </summary>
		protected override OperateLogType PassErrorType => OperateLogType.SignPassError;

		/// <summary>
		/// A good user ID and password add the SignLog row for the trip and log operation 21.
		/// </summary>
		protected override void OnGoodUser(User user)
		{
			SqLiteExt.Insert(new SignLog { GroupID = groupID, UserID = user.ID, Name = user.Name, Endorsement = uiTextBox3.Text, AddTime = DateTime.Now });
			LogHelper.AddAUserLog(user.ID, (int)OperateLogType.UserSign, FMain.CurrLanguage);
		}

		/// <summary>
		/// Adds the endorsement label and box to the log-in view and moves the buttons below them.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiLabel3 = new UILabel();
			this.uiTextBox3 = new UITextBox();
			this.SuspendLayout();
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
			this.btnOK.Location = new Point(155, 210);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "签名";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new Point(275, 210);
			this.btnCancel.TabIndex = 7;
			// 
			// UserVerify
			// 
			this.ClientSize = new Size(420, 275);
			this.Controls.Add(this.uiTextBox3);
			this.Controls.Add(this.uiLabel3);
			this.Controls.SetChildIndex(this.uiTextBox3, 2);
			this.Controls.SetChildIndex(this.uiLabel3, 3);
			this.Name = "UserVerify";
			this.Text = "电子签名";
			this.ResumeLayout(false);
		}
	}
}
