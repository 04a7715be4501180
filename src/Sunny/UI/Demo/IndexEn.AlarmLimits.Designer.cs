using System;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Dynamic;
using System.Collections.Concurrent;



namespace Sunny.UI.Demo
{
    public partial class IndexEn : UIPage
    {

        #region Layout 
        /// <summary>
        /// Limit boxes take integers from -200 to 200; MaxLength 4 fits "-200" exactly.
        /// </summary>
        private void InitializeAlarmLimits()
        {
        
            uiTextBox30.Name = "uiTextBox30";
            uiTextBox30.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            uiTextBox30.Size = new System.Drawing.Size(47, 29);
            uiTextBox30.Style = Sunny.UI.UIStyle.Colorful;
            uiTextBox30.TabIndex = 13;
            uiTextBox30.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            uiTextBox30.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            uiTextBox30.Leave += new System.EventHandler(this.uiTextBox_Leave2);
            uiTextBox30.Enter += new System.EventHandler(this.uiTextBox_Enter);

            this.uiPanel14.Controls.Add(this.uiLabel61);
            this.uiPanel14.Controls.Add(this.uiTextBox14);
            this.uiPanel14.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel14.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel14.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel14.IsScaled = false;
            this.uiPanel14.Location = new System.Drawing.Point(403, 42);
            this.uiPanel14.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel14.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel14.Name = "uiPanel14";
            this.uiPanel14.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel14.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel14.Size = new System.Drawing.Size(147, 37);
            this.uiPanel14.Style = Sunny.UI.UIStyle.Colorful;
            this.uiPanel14.TabIndex = 16;
            this.uiPanel14.Text = null;
            this.uiPanel14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


            this.uiLabel61.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel61.IsScaled = false;
            this.uiLabel61.Location = new System.Drawing.Point(61, 8);
            this.uiLabel61.Name = "uiLabel61";
            this.uiLabel61.Size = new System.Drawing.Size(71, 23);
            this.uiLabel61.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel61.TabIndex = 14;
            this.uiLabel61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox14.AllowDrop = true;
            this.uiTextBox14.ButtonSymbol = 61761;
            this.uiTextBox14.CanEmpty = true;
            this.uiTextBox14.Cursor = System.Windows.Forms.Cursors.IBeam;
         
            this.uiTextBox14.Enabled = false;
            this.uiTextBox14.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox14.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox14.HasMaximum = true;
            this.uiTextBox14.HasMinimum = true;
            this.uiTextBox14.IsScaled = false;
            this.uiTextBox14.Location = new System.Drawing.Point(7, 5);
            this.uiTextBox14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox14.Maximum = 200D;
            this.uiTextBox14.MaximumEnabled = true;
            this.uiTextBox14.MaxLength = 4;
            this.uiTextBox14.Minimum = -200D;
            this.uiTextBox14.MinimumEnabled = true;
            this.uiTextBox14.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox14.Name = "uiTextBox14";
            this.uiTextBox14.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox14.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox14.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox14.TabIndex = 13;
            this.uiTextBox14.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox14.Type = Sunny.UI.UITextBox.UIEditType.Integer;

            this.uiTextBox14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uiTextBox_KeyUp);
            this.uiTextBox14.Leave += new System.EventHandler(this.uiTextBox_Leave);
            this.uiTextBox14.Enter += new System.EventHandler(this.uiTextBox_Enter);


            this.uiPanel15.Controls.Add(this.uiLabel62);
            this.uiPanel15.Controls.Add(this.uiTextBox8);
            this.uiPanel15.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel15.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel15.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel15.IsScaled = false;
            this.uiPanel15.Location = new System.Drawing.Point(403, 82);
            this.uiPanel15.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel15.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel15.Name = "uiPanel15";
            this.uiPanel15.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel15.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel15.Size = new System.Drawing.Size(147, 37);
            this.uiPanel15.Style = Sunny.UI.UIStyle.Colorful;
            this.uiPanel15.TabIndex = 16;
            this.uiPanel15.Text = null;
            this.uiPanel15.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            // uiLabel62
            // 
            this.uiLabel62.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel62.IsScaled = false;
            this.uiLabel62.Location = new System.Drawing.Point(61, 5);
            this.uiLabel62.Name = "uiLabel62";
            this.uiLabel62.Size = new System.Drawing.Size(71, 23);
            this.uiLabel62.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel62.TabIndex = 14;
            this.uiLabel62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox8
            // 
            this.uiTextBox8.ButtonSymbol = 61761;
            this.uiTextBox8.CanEmpty = true;
            this.uiTextBox8.Cursor = System.Windows.Forms.Cursors.IBeam;

            this.uiTextBox8.Enabled = false;
            this.uiTextBox8.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox8.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox8.HasMaximum = true;
            this.uiTextBox8.HasMinimum = true;
            this.uiTextBox8.IsScaled = false;
            this.uiTextBox8.Location = new System.Drawing.Point(7, 3);
            this.uiTextBox8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox8.Maximum = 200D;
            this.uiTextBox8.MaximumEnabled = true;
            this.uiTextBox8.MaxLength = 4;
            this.uiTextBox8.Minimum = -200D;
            this.uiTextBox8.MinimumEnabled = true;
            this.uiTextBox8.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox8.Name = "uiTextBox8";
            this.uiTextBox8.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox8.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox8.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox8.TabIndex = 13;
            this.uiTextBox8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox8.Type = Sunny.UI.UITextBox.UIEditType.Integer;
    
            this.uiTextBox8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uiTextBox_KeyUp);
            this.uiTextBox8.Leave += new System.EventHandler(this.uiTextBox_Leave);
            this.uiTextBox8.Enter += new System.EventHandler(this.uiTextBox_Enter);

    


            this.uiPanel16.Controls.Add(this.uiLabel63);
            this.uiPanel16.Controls.Add(this.uiTextBox17);
            this.uiPanel16.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel16.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel16.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel16.IsScaled = false;
            this.uiPanel16.Location = new System.Drawing.Point(403, 122);
            this.uiPanel16.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel16.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel16.Name = "uiPanel16";
            this.uiPanel16.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel16.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel16.Size = new System.Drawing.Size(147, 37);
            this.uiPanel16.Style = Sunny.UI.UIStyle.Colorful;
            this.uiPanel16.TabIndex = 16;
            this.uiPanel16.Text = null;
            this.uiPanel16.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // uiLabel63
            // 
            this.uiLabel63.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel63.IsScaled = false;
            this.uiLabel63.Location = new System.Drawing.Point(61, 8);
            this.uiLabel63.Name = "uiLabel63";
            this.uiLabel63.Size = new System.Drawing.Size(71, 23);
            this.uiLabel63.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel63.TabIndex = 14;
            this.uiLabel63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox17
            // 
            this.uiTextBox17.ButtonSymbol = 61761;
            this.uiTextBox17.CanEmpty = true;
            this.uiTextBox17.Cursor = System.Windows.Forms.Cursors.IBeam;
      
            this.uiTextBox17.Enabled = false;
            this.uiTextBox17.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox17.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox17.HasMaximum = true;
            this.uiTextBox17.HasMinimum = true;
            this.uiTextBox17.IsScaled = false;
            this.uiTextBox17.Location = new System.Drawing.Point(7, 4);
            this.uiTextBox17.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox17.Maximum = 200D;
            this.uiTextBox17.MaximumEnabled = true;
            this.uiTextBox17.MaxLength = 4;
            this.uiTextBox17.Minimum = -200D;
            this.uiTextBox17.MinimumEnabled = true;
            this.uiTextBox17.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox17.Name = "uiTextBox17";
            this.uiTextBox17.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox17.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox17.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox17.TabIndex = 13;
            this.uiTextBox17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox17.Type = Sunny.UI.UITextBox.UIEditType.Integer;
 
            this.uiTextBox17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uiTextBox_KeyUp);
            this.uiTextBox17.Leave += new System.EventHandler(this.uiTextBox_Leave);
            this.uiTextBox17.Enter += new System.EventHandler(this.uiTextBox_Enter);



            this.uiPanel17.Controls.Add(this.uiLabel64);
            this.uiPanel17.Controls.Add(this.uiTextBox18);
            this.uiPanel17.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel17.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel17.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel17.IsScaled = false;
            this.uiPanel17.Location = new System.Drawing.Point(403, 162);
            this.uiPanel17.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel17.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel17.Name = "uiPanel17";
            this.uiPanel17.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel17.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel17.Size = new System.Drawing.Size(147, 37);
            this.uiPanel17.Style = Sunny.UI.UIStyle.Colorful;
            this.uiPanel17.TabIndex = 16;
            this.uiPanel17.Text = null;
            this.uiPanel17.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // uiLabel64
            // 
            this.uiLabel64.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel64.IsScaled = false;
            this.uiLabel64.Location = new System.Drawing.Point(61, 8);
            this.uiLabel64.Name = "uiLabel64";
            this.uiLabel64.Size = new System.Drawing.Size(71, 23);
            this.uiLabel64.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel64.TabIndex = 14;
            this.uiLabel64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox18
            // 
            this.uiTextBox18.ButtonSymbol = 61761;
            this.uiTextBox18.CanEmpty = true;
            this.uiTextBox18.Cursor = System.Windows.Forms.Cursors.IBeam;
        
            this.uiTextBox18.Enabled = false;
            this.uiTextBox18.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox18.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox18.HasMaximum = true;
            this.uiTextBox18.HasMinimum = true;
            this.uiTextBox18.IsScaled = false;
            this.uiTextBox18.Location = new System.Drawing.Point(7, 2);
            this.uiTextBox18.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox18.Maximum = 200D;
            this.uiTextBox18.MaximumEnabled = true;
            this.uiTextBox18.MaxLength = 4;
            this.uiTextBox18.Minimum = -200D;
            this.uiTextBox18.MinimumEnabled = true;
            this.uiTextBox18.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox18.Name = "uiTextBox18";
            this.uiTextBox18.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox18.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox18.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox18.TabIndex = 13;
            this.uiTextBox18.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox18.Type = Sunny.UI.UITextBox.UIEditType.Integer;
      
            this.uiTextBox18.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uiTextBox_KeyUp);
            this.uiTextBox18.Leave += new System.EventHandler(this.uiTextBox_Leave);
            this.uiTextBox18.Enter += new System.EventHandler(this.uiTextBox_Enter);



            this.uiPanel18.Controls.Add(this.uiLabel65);
            this.uiPanel18.Controls.Add(this.uiTextBox19);
            this.uiPanel18.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel18.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel18.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel18.IsScaled = false;
            this.uiPanel18.Location = new System.Drawing.Point(403, 202);
            this.uiPanel18.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel18.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel18.Name = "uiPanel18";
            this.uiPanel18.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel18.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel18.Size = new System.Drawing.Size(147, 37);
            this.uiPanel18.Style = Sunny.UI.UIStyle.Colorful;
            this.uiPanel18.TabIndex = 16;
            this.uiPanel18.Text = null;
            this.uiPanel18.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


            // 
            // uiLabel65
            // 
            this.uiLabel65.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel65.IsScaled = false;
            this.uiLabel65.Location = new System.Drawing.Point(61, 8);
            this.uiLabel65.Name = "uiLabel65";
            this.uiLabel65.Size = new System.Drawing.Size(71, 23);
            this.uiLabel65.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel65.TabIndex = 14;
            this.uiLabel65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox19
            // 
            this.uiTextBox19.ButtonSymbol = 61761;
            this.uiTextBox19.CanEmpty = true;
            this.uiTextBox19.Cursor = System.Windows.Forms.Cursors.IBeam;
    
            this.uiTextBox19.Enabled = false;
            this.uiTextBox19.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox19.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox19.HasMaximum = true;
            this.uiTextBox19.HasMinimum = true;
            this.uiTextBox19.IsScaled = false;
            this.uiTextBox19.Location = new System.Drawing.Point(7, 4);
            this.uiTextBox19.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox19.Maximum = 200D;
            this.uiTextBox19.MaximumEnabled = true;
            this.uiTextBox19.MaxLength = 4;
            this.uiTextBox19.Minimum = -200D;
            this.uiTextBox19.MinimumEnabled = true;
            this.uiTextBox19.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox19.Name = "uiTextBox19";
            this.uiTextBox19.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox19.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox19.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox19.TabIndex = 13;
            this.uiTextBox19.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox19.Type = Sunny.UI.UITextBox.UIEditType.Integer;
      
            this.uiTextBox19.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uiTextBox_KeyUp);
            this.uiTextBox19.Leave += new System.EventHandler(this.uiTextBox_Leave);
            this.uiTextBox19.Enter += new System.EventHandler(this.uiTextBox_Enter);


            this.uiPanel19.Controls.Add(this.uiLabel66);
            this.uiPanel19.Controls.Add(this.uiTextBox20);
            this.uiPanel19.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel19.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiPanel19.Font = new System.Drawing.Font("Arial", 12F);
            this.uiPanel19.IsScaled = false;
            this.uiPanel19.Location = new System.Drawing.Point(403, 242);
            this.uiPanel19.Margin = new System.Windows.Forms.Padding(1);
            this.uiPanel19.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel19.Name = "uiPanel19";
            this.uiPanel19.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiPanel19.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel19.Size = new System.Drawing.Size(147, 37);
            this.uiPanel19.Style = Sunny.UI.UIStyle.Colorful;
            this.uiPanel19.TabIndex = 16;
            this.uiPanel19.Text = null;
            this.uiPanel19.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // uiLabel66
            // 
            this.uiLabel66.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel66.IsScaled = false;
            this.uiLabel66.Location = new System.Drawing.Point(61, 8);
            this.uiLabel66.Name = "uiLabel66";
            this.uiLabel66.Size = new System.Drawing.Size(71, 23);
            this.uiLabel66.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel66.TabIndex = 14;
            this.uiLabel66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox20
            // 
            this.uiTextBox20.ButtonSymbol = 61761;
            this.uiTextBox20.CanEmpty = true;
            this.uiTextBox20.Cursor = System.Windows.Forms.Cursors.IBeam;
         
            this.uiTextBox20.Enabled = false;
            this.uiTextBox20.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiTextBox20.Font = new System.Drawing.Font("Arial", 12F);
            this.uiTextBox20.HasMaximum = true;
            this.uiTextBox20.HasMinimum = true;
            this.uiTextBox20.IsScaled = false;
            this.uiTextBox20.Location = new System.Drawing.Point(7, 4);
            this.uiTextBox20.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox20.Maximum = 200D;
            this.uiTextBox20.MaximumEnabled = true;
            this.uiTextBox20.MaxLength = 4;
            this.uiTextBox20.Minimum = -200D;
            this.uiTextBox20.MinimumEnabled = true;
            this.uiTextBox20.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox20.Name = "uiTextBox20";
            this.uiTextBox20.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiTextBox20.Size = new System.Drawing.Size(47, 29);
            this.uiTextBox20.Style = Sunny.UI.UIStyle.Colorful;
            this.uiTextBox20.TabIndex = 13;
            this.uiTextBox20.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox20.Type = Sunny.UI.UITextBox.UIEditType.Integer;

            this.uiTextBox20.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uiTextBox_KeyUp);
            this.uiTextBox20.Leave += new System.EventHandler(this.uiTextBox_Leave);
            this.uiTextBox20.Enter += new System.EventHandler(this.uiTextBox_Enter);

            this.uiLabel37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
          
            this.uiLabel37.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel37.IsScaled = false;
            this.uiLabel37.Location = new System.Drawing.Point(950, 11);
            this.uiLabel37.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.uiLabel37.Name = "uiLabel37";
            this.uiLabel37.Size = new System.Drawing.Size(214, 23);
            this.uiLabel37.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel37.TabIndex = 0;
            this.uiLabel37.Text = "Over-limit duration";
            this.uiLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel39
            // 
            this.uiLabel39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel39.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel39.IsScaled = false;
            this.uiLabel39.Location = new System.Drawing.Point(1171, 11);
            this.uiLabel39.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.uiLabel39.Name = "uiLabel39";
            this.uiLabel39.Size = new System.Drawing.Size(174, 23);
            this.uiLabel39.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel39.TabIndex = 0;
            this.uiLabel39.Text = "Over-limit Times";
            this.uiLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel67
            // 
            this.uiLabel67.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel67.IsScaled = false;
            this.uiLabel67.Location = new System.Drawing.Point(1352, 11);
            this.uiLabel67.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.uiLabel67.Name = "uiLabel67";
            this.uiLabel67.Size = new System.Drawing.Size(305, 23);
            this.uiLabel67.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel67.TabIndex = 0;
            this.uiLabel67.Text = "Alarm Status";
            this.uiLabel67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel68
            // 
            this.uiLabel68.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel68.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel68.IsScaled = false;
            this.uiLabel68.Location = new System.Drawing.Point(950, 41);
            this.uiLabel68.Name = "uiLabel68";
            this.uiLabel68.Size = new System.Drawing.Size(214, 38);
            this.uiLabel68.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel68.TabIndex = 17;
            this.uiLabel68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel69
            // 
            this.uiLabel69.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel69.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel69.IsScaled = false;
            this.uiLabel69.Location = new System.Drawing.Point(1171, 41);
            this.uiLabel69.Name = "uiLabel69";
            this.uiLabel69.Size = new System.Drawing.Size(174, 38);
            this.uiLabel69.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel69.TabIndex = 17;
            this.uiLabel69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel70
            // 
            this.uiLabel70.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel70.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel70.IsScaled = false;
            this.uiLabel70.Location = new System.Drawing.Point(1352, 41);
            this.uiLabel70.Name = "uiLabel70";
            this.uiLabel70.Size = new System.Drawing.Size(309, 38);
            this.uiLabel70.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel70.TabIndex = 17;
            this.uiLabel70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel71
            // 
            this.uiLabel71.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel71.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel71.IsScaled = false;
            this.uiLabel71.Location = new System.Drawing.Point(950, 81);
            this.uiLabel71.Name = "uiLabel71";
            this.uiLabel71.Size = new System.Drawing.Size(214, 38);
            this.uiLabel71.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel71.TabIndex = 17;
            this.uiLabel71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel72
            // 
            this.uiLabel72.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel72.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel72.IsScaled = false;
            this.uiLabel72.Location = new System.Drawing.Point(1171, 81);
            this.uiLabel72.Name = "uiLabel72";
            this.uiLabel72.Size = new System.Drawing.Size(174, 38);
            this.uiLabel72.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel72.TabIndex = 17;
            this.uiLabel72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel73
            // 
            this.uiLabel73.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel73.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel73.IsScaled = false;
            this.uiLabel73.Location = new System.Drawing.Point(1352, 81);
            this.uiLabel73.Name = "uiLabel73";
            this.uiLabel73.Size = new System.Drawing.Size(309, 38);
            this.uiLabel73.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel73.TabIndex = 17;
            this.uiLabel73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel74
            // 
            this.uiLabel74.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel74.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel74.IsScaled = false;
            this.uiLabel74.Location = new System.Drawing.Point(950, 121);
            this.uiLabel74.Name = "uiLabel74";
            this.uiLabel74.Size = new System.Drawing.Size(214, 38);
            this.uiLabel74.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel74.TabIndex = 17;
            this.uiLabel74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel75
            // 
            this.uiLabel75.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel75.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel75.IsScaled = false;
            this.uiLabel75.Location = new System.Drawing.Point(1171, 121);
            this.uiLabel75.Name = "uiLabel75";
            this.uiLabel75.Size = new System.Drawing.Size(174, 38);
            this.uiLabel75.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel75.TabIndex = 17;
            this.uiLabel75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel76
            // 
            this.uiLabel76.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel76.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel76.IsScaled = false;
            this.uiLabel76.Location = new System.Drawing.Point(1352, 121);
            this.uiLabel76.Name = "uiLabel76";
            this.uiLabel76.Size = new System.Drawing.Size(309, 38);
            this.uiLabel76.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel76.TabIndex = 17;
            this.uiLabel76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel77
            // 
            this.uiLabel77.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel77.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel77.IsScaled = false;
            this.uiLabel77.Location = new System.Drawing.Point(950, 161);
            this.uiLabel77.Name = "uiLabel77";
            this.uiLabel77.Size = new System.Drawing.Size(214, 38);
            this.uiLabel77.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel77.TabIndex = 17;
            this.uiLabel77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel78
            // 
            this.uiLabel78.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel78.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel78.IsScaled = false;
            this.uiLabel78.Location = new System.Drawing.Point(1171, 161);
            this.uiLabel78.Name = "uiLabel78";
            this.uiLabel78.Size = new System.Drawing.Size(174, 38);
            this.uiLabel78.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel78.TabIndex = 17;
            this.uiLabel78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel79
            // 
            this.uiLabel79.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel79.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel79.IsScaled = false;
            this.uiLabel79.Location = new System.Drawing.Point(1352, 161);
            this.uiLabel79.Name = "uiLabel79";
            this.uiLabel79.Size = new System.Drawing.Size(309, 38);
            this.uiLabel79.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel79.TabIndex = 17;
            this.uiLabel79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel80
            // 
            this.uiLabel80.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel80.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel80.IsScaled = false;
            this.uiLabel80.Location = new System.Drawing.Point(950, 201);
            this.uiLabel80.Name = "uiLabel80";
            this.uiLabel80.Size = new System.Drawing.Size(214, 38);
            this.uiLabel80.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel80.TabIndex = 17;
            this.uiLabel80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel81
            // 
            this.uiLabel81.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel81.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel81.IsScaled = false;
            this.uiLabel81.Location = new System.Drawing.Point(1171, 201);
            this.uiLabel81.Name = "uiLabel81";
            this.uiLabel81.Size = new System.Drawing.Size(174, 38);
            this.uiLabel81.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel81.TabIndex = 17;
            this.uiLabel81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel82
            // 
            this.uiLabel82.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel82.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel82.IsScaled = false;
            this.uiLabel82.Location = new System.Drawing.Point(1352, 201);
            this.uiLabel82.Name = "uiLabel82";
            this.uiLabel82.Size = new System.Drawing.Size(309, 38);
            this.uiLabel82.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel82.TabIndex = 17;
            this.uiLabel82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel83
            // 
            this.uiLabel83.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel83.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel83.IsScaled = false;
            this.uiLabel83.Location = new System.Drawing.Point(950, 241);
            this.uiLabel83.Name = "uiLabel83";
            this.uiLabel83.Size = new System.Drawing.Size(214, 38);
            this.uiLabel83.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel83.TabIndex = 17;
            this.uiLabel83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel84
            // 
            this.uiLabel84.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel84.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel84.IsScaled = false;
            this.uiLabel84.Location = new System.Drawing.Point(1171, 241);
            this.uiLabel84.Name = "uiLabel84";
            this.uiLabel84.Size = new System.Drawing.Size(174, 38);
            this.uiLabel84.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel84.TabIndex = 17;
            this.uiLabel84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel85
            // 
            this.uiLabel85.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel85.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel85.IsScaled = false;
            this.uiLabel85.Location = new System.Drawing.Point(1352, 241);
            this.uiLabel85.Name = "uiLabel85";
            this.uiLabel85.Size = new System.Drawing.Size(309, 38);
            this.uiLabel85.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel85.TabIndex = 17;
            this.uiLabel85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel19);
            this.uiGroupBox5.Controls.Add(this.uiLabel23);
            this.uiGroupBox5.Controls.Add(this.uiLabel44);
            this.uiGroupBox5.Controls.Add(this.uiLabel29);
            this.uiGroupBox5.Controls.Add(this.uiLabel25);
            this.uiGroupBox5.Controls.Add(this.uiLabel43);
            this.uiGroupBox5.Controls.Add(this.uiLabel30);
            this.uiGroupBox5.Controls.Add(this.uiLabel26);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel6);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel26);
            this.uiGroupBox5.Controls.Add(this.uiLabel42);
            this.uiGroupBox5.Controls.Add(this.uiLabel31);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel21);
            this.uiGroupBox5.Controls.Add(this.uiLabel27);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel25);
            this.uiGroupBox5.Controls.Add(this.uiLabel32);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel20);
            this.uiGroupBox5.Controls.Add(this.uiLabel28);
            this.uiGroupBox5.Controls.Add(this.uiLabel40);
            this.uiGroupBox5.Controls.Add(this.uiLabel33);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel4);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel24);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel1);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel3);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel22);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel2);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel16);
            this.uiGroupBox5.Controls.Add(this.uiMarkLabel23);
            this.uiGroupBox5.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiGroupBox5.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.uiGroupBox5.Font = new System.Drawing.Font("Arial", 12F);
            this.uiGroupBox5.IsScaled = false;
            this.uiGroupBox5.Location = new System.Drawing.Point(4, 327);
            this.uiGroupBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox5.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiGroupBox5.Size = new System.Drawing.Size(1671, 185);
            this.uiGroupBox5.Style = Sunny.UI.UIStyle.Colorful;
            this.uiGroupBox5.TabIndex = 17;
            this.uiGroupBox5.Text = "Statistical Information";
            this.uiGroupBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiMarkLabel19
            // 
            this.uiMarkLabel19.Font = new System.Drawing.Font("Arial", 12F);
            this.uiMarkLabel19.IsScaled = false;
            this.uiMarkLabel19.Location = new System.Drawing.Point(624, 45);
            this.uiMarkLabel19.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiMarkLabel19.MarkPos = Sunny.UI.UIMarkLabel.UIMarkPos.Bottom;
            this.uiMarkLabel19.Name = "uiMarkLabel19";
            this.uiMarkLabel19.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.uiMarkLabel19.Size = new System.Drawing.Size(110, 23);
            this.uiMarkLabel19.Style = Sunny.UI.UIStyle.Colorful;
            this.uiMarkLabel19.TabIndex = 9;
            this.uiMarkLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel23
            // 
            this.uiLabel23.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel23.IsScaled = false;
            this.uiLabel23.Location = new System.Drawing.Point(14, 44);
            this.uiLabel23.Name = "uiLabel23";
            this.uiLabel23.Size = new System.Drawing.Size(135, 23);
            this.uiLabel23.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel23.TabIndex = 0;
            this.uiLabel23.Text = "Total Memory:";
            this.uiLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel44
            // 
            this.uiLabel44.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel44.IsScaled = false;
            this.uiLabel44.Location = new System.Drawing.Point(14, 130);
            this.uiLabel44.Name = "uiLabel44";
            this.uiLabel44.Size = new System.Drawing.Size(140, 23);
            this.uiLabel44.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel44.TabIndex = 0;
            this.uiLabel44.Text = "Max. Humidity:";
            this.uiLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel29
            // 
            this.uiLabel29.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel29.IsScaled = false;
            this.uiLabel29.Location = new System.Drawing.Point(14, 88);
            this.uiLabel29.Name = "uiLabel29";
            this.uiLabel29.Size = new System.Drawing.Size(143, 23);
            this.uiLabel29.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel29.TabIndex = 0;
            this.uiLabel29.Text = "Max. Temperature:";
            this.uiLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel25
            // 
            this.uiLabel25.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel25.IsScaled = false;
            this.uiLabel25.Location = new System.Drawing.Point(244, 44);
            this.uiLabel25.Name = "uiLabel25";
            this.uiLabel25.Size = new System.Drawing.Size(145, 23);
            this.uiLabel25.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel25.TabIndex = 2;
            this.uiLabel25.Text = "Current Readings:";
            this.uiLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel43
            // 
            this.uiLabel43.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel43.IsScaled = false;
            this.uiLabel43.Location = new System.Drawing.Point(244, 130);
            this.uiLabel43.Name = "uiLabel43";
            this.uiLabel43.Size = new System.Drawing.Size(130, 23);
            this.uiLabel43.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel43.TabIndex = 2;
            this.uiLabel43.Text = "Min. Humidity:";
            this.uiLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel30
            // 
            this.uiLabel30.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel30.IsScaled = false;
            this.uiLabel30.Location = new System.Drawing.Point(244, 88);
            this.uiLabel30.Name = "uiLabel30";
            this.uiLabel30.Size = new System.Drawing.Size(145, 23);
            this.uiLabel30.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel30.TabIndex = 2;
            this.uiLabel30.Text = "Min. Temperature:";
            this.uiLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel26
            // 
            this.uiLabel26.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel26.IsScaled = false;
            this.uiLabel26.Location = new System.Drawing.Point(477, 44);
            this.uiLabel26.Name = "uiLabel26";
            this.uiLabel26.Size = new System.Drawing.Size(145, 23);
            this.uiLabel26.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel26.TabIndex = 4;
            this.uiLabel26.Text = "Logging Duration:";
            this.uiLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiMarkLabel6
            // 
            this.uiMarkLabel6.Font = new System.Drawing.Font("Arial", 12F);
            this.uiMarkLabel6.IsScaled = false;
            this.uiMarkLabel6.Location = new System.Drawing.Point(947, 130);
            this.uiMarkLabel6.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiMarkLabel6.MarkPos = Sunny.UI.UIMarkLabel.UIMarkPos.Bottom;
            this.uiMarkLabel6.Name = "uiMarkLabel6";
            this.uiMarkLabel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.uiMarkLabel6.Size = new System.Drawing.Size(180, 23);
            this.uiMarkLabel6.Style = Sunny.UI.UIStyle.Colorful;
            this.uiMarkLabel6.TabIndex = 0;
            this.uiMarkLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiMarkLabel26
            // 
            this.uiMarkLabel26.Font = new System.Drawing.Font("Arial", 12F);
            this.uiMarkLabel26.IsScaled = false;
            this.uiMarkLabel26.Location = new System.Drawing.Point(1337, 89);
            this.uiMarkLabel26.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiMarkLabel26.MarkPos = Sunny.UI.UIMarkLabel.UIMarkPos.Bottom;
            this.uiMarkLabel26.Name = "uiMarkLabel26";
            this.uiMarkLabel26.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.uiMarkLabel26.Size = new System.Drawing.Size(180, 23);
            this.uiMarkLabel26.Style = Sunny.UI.UIStyle.Colorful;
            this.uiMarkLabel26.TabIndex = 9;
            this.uiMarkLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel42
            // 
            this.uiLabel42.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel42.IsScaled = false;
            this.uiLabel42.Location = new System.Drawing.Point(477, 130);
            this.uiLabel42.Name = "uiLabel42";
            this.uiLabel42.Size = new System.Drawing.Size(155, 23);
            this.uiLabel42.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel42.TabIndex = 4;
            this.uiLabel42.Text = "Average Humidity:";
            this.uiLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel31
            // 
            this.uiLabel31.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel31.IsScaled = false;
            this.uiLabel31.Location = new System.Drawing.Point(477, 89);
            this.uiLabel31.Name = "uiLabel31";
            this.uiLabel31.Size = new System.Drawing.Size(170, 23);
            this.uiLabel31.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel31.TabIndex = 4;
            this.uiLabel31.Text = "Average Temperature:";
            this.uiLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiMarkLabel21
            // 
            this.uiMarkLabel21.Font = new System.Drawing.Font("Arial", 12F);
            this.uiMarkLabel21.IsScaled = false;
            this.uiMarkLabel21.Location = new System.Drawing.Point(1260, 45);
            this.uiMarkLabel21.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiMarkLabel21.MarkPos = Sunny.UI.UIMarkLabel.UIMarkPos.Bottom;
            this.uiMarkLabel21.Name = "uiMarkLabel21";
            this.uiMarkLabel21.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.uiMarkLabel21.Size = new System.Drawing.Size(180, 23);
            this.uiMarkLabel21.Style = Sunny.UI.UIStyle.Colorful;
            this.uiMarkLabel21.TabIndex = 9;
            this.uiMarkLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel27
            // 
            this.uiLabel27.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel27.IsScaled = false;
            this.uiLabel27.Location = new System.Drawing.Point(743, 45);
            this.uiLabel27.Name = "uiLabel27";
            this.uiLabel27.Size = new System.Drawing.Size(115, 23);
            this.uiLabel27.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel27.TabIndex = 7;
            this.uiLabel27.Text = "First Reading:";
            this.uiLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiMarkLabel25
            // 
            this.uiMarkLabel25.Font = new System.Drawing.Font("Arial", 12F);
            this.uiMarkLabel25.IsScaled = false;
            this.uiMarkLabel25.Location = new System.Drawing.Point(1000, 88);
            this.uiMarkLabel25.MarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.uiMarkLabel25.MarkPos = Sunny.UI.UIMarkLabel.UIMarkPos.Bottom;
            this.uiMarkLabel25.Name = "uiMarkLabel25";
            this.uiMarkLabel25.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.uiMarkLabel25.Size = new System.Drawing.Size(123, 23);
            this.uiMarkLabel25.Style = Sunny.UI.UIStyle.Colorful;
            this.uiMarkLabel25.TabIndex = 9;
            this.uiMarkLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel32
            // 
            this.uiLabel32.Font = new System.Drawing.Font("Arial", 12F);
            this.uiLabel32.IsScaled = false;
            this.uiLabel32.Location = new System.Drawing.Point(743, 89);
            this.uiLabel32.Name = "uiLabel32";
            this.uiLabel32.Size = new System.Drawing.Size(251, 23);
            this.uiLabel32.Style = Sunny.UI.UIStyle.Colorful;
            this.uiLabel32.TabIndex = 7;
            this.uiLabel32.Text = "Mean Kinetic Temperature(MKT):";
        }
        #endregion
    }
    

 }
