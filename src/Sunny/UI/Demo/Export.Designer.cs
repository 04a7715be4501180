namespace Sunny.UI.Demo
{
    partial class Export
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uiImageButton3 = new Sunny.UI.UIImageButton();
            this.uiImageButton2 = new Sunny.UI.UIImageButton();
            this.uiImageButton1 = new Sunny.UI.UIImageButton();
            this.pnlBtm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBtm
            // 
            this.pnlBtm.FillColor = System.Drawing.Color.FromArgb(238, 251, 250);
            this.pnlBtm.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            this.pnlBtm.Location = new System.Drawing.Point(1, 221);
            this.pnlBtm.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.pnlBtm.Size = new System.Drawing.Size(487, 55);
            this.pnlBtm.Style = Sunny.UI.UIStyle.Colorful;
            // 
            // btnCancel
            // 
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.btnCancel.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            this.btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.btnCancel.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.btnCancel.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.btnCancel.Location = new System.Drawing.Point(359, 12);
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.btnCancel.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.btnCancel.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.btnCancel.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.btnCancel.Style = Sunny.UI.UIStyle.Colorful;
            // 
            // btnOK
            // 
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.btnOK.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            this.btnOK.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.btnOK.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.btnOK.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.btnOK.Location = new System.Drawing.Point(244, 12);
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.btnOK.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            this.btnOK.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.btnOK.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            this.btnOK.Style = Sunny.UI.UIStyle.Colorful;
            // 
            // uiImageButton3
            // 
            this.uiImageButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiImageButton3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiImageButton3.Image = global::Sunny.UI.Demo.Properties.Resources.export_txt;
            this.uiImageButton3.Location = new System.Drawing.Point(343, 96);
            this.uiImageButton3.Name = "uiImageButton3";
            this.uiImageButton3.Size = new System.Drawing.Size(64, 64);
            this.uiImageButton3.Style = Sunny.UI.UIStyle.Colorful;
            this.uiImageButton3.TabIndex = 2;
            this.uiImageButton3.TabStop = false;
            this.uiImageButton3.Text = null;
            this.uiImageButton3.Click += new System.EventHandler(this.uiImageButton3_Click);
            // 
            // uiImageButton2
            // 
            this.uiImageButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiImageButton2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiImageButton2.Image = global::Sunny.UI.Demo.Properties.Resources.export_csv;
            this.uiImageButton2.Location = new System.Drawing.Point(215, 96);
            this.uiImageButton2.Name = "uiImageButton2";
            this.uiImageButton2.Size = new System.Drawing.Size(64, 64);
            this.uiImageButton2.Style = Sunny.UI.UIStyle.Colorful;
            this.uiImageButton2.TabIndex = 2;
            this.uiImageButton2.TabStop = false;
            this.uiImageButton2.Text = null;
            this.uiImageButton2.Click += new System.EventHandler(this.uiImageButton2_Click);
            // 
            // uiImageButton1
            // 
            this.uiImageButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiImageButton1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiImageButton1.Image = global::Sunny.UI.Demo.Properties.Resources.export_pdf;
            this.uiImageButton1.Location = new System.Drawing.Point(77, 96);
            this.uiImageButton1.Name = "uiImageButton1";
            this.uiImageButton1.Size = new System.Drawing.Size(64, 64);
            this.uiImageButton1.Style = Sunny.UI.UIStyle.Colorful;
            this.uiImageButton1.TabIndex = 2;
            this.uiImageButton1.TabStop = false;
            this.uiImageButton1.Text = null;
            this.uiImageButton1.Click += new System.EventHandler(this.uiImageButton1_Click);
            // 
            // Export
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(489, 279);
            this.Controls.Add(this.uiImageButton3);
            this.Controls.Add(this.uiImageButton2);
            this.Controls.Add(this.uiImageButton1);
            this.Name = "Export";
            this.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.Style = Sunny.UI.UIStyle.Colorful;
            this.Text = "Export";
            this.TitleColor = System.Drawing.Color.FromArgb(0, 190, 172);
            this.Load += new System.EventHandler(this.Export_Load);
            this.Shown += new System.EventHandler(this.Export_Shown);
            this.Controls.SetChildIndex(this.pnlBtm, 0);
            this.Controls.SetChildIndex(this.uiImageButton1, 0);
            this.Controls.SetChildIndex(this.uiImageButton2, 0);
            this.Controls.SetChildIndex(this.uiImageButton3, 0);
            this.pnlBtm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UIImageButton uiImageButton1;
        private UIImageButton uiImageButton2;
        private UIImageButton uiImageButton3;
    }
}
