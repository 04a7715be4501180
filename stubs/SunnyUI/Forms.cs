// Plain stand-in for the SunnyUI library, built on WinForms: pages, the edit form, and the
// message boxes, dialogs and tips, which are small real Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    // The window that hosts the pages.
    public interface IFrame
    {
        UITabControl MainTabControl { get; }
    }

    // A page is a Form; the host shows it inside a tab page with TopLevel = false.
    public class UIPage : Form
    {
        public UIPage()
        {
            FormBorderStyle = FormBorderStyle.None;
            // SunnyUI's page font: a page that scales by font (AutoScaleMode.Font) was laid out for it.
            Font = new Font("Microsoft YaHei", 12F);
        }

        public UIStyle Style { get; set; }
        public Color RectColor { get; set; }
        public int Symbol { get; set; }
        public IFrame Frame { get; set; }

        public virtual void ReLoad()
        {
        }

        private TabControl hostTabs;

        // Mono raises no Enter or Leave for a Form inside a tab page, so a page raises them itself
        // when its tab is selected or left; Enter once the selection is done, after a first Load.
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) Parent.ParentChanged += (s, a) => HookTabs();
            HookTabs();
        }

        private void HookTabs()
        {
            if (!(Parent?.Parent is TabControl tabs) || tabs == hostTabs) return;
            hostTabs = tabs;
            tabs.Selected += (s, a) => { if (a.TabPage == Parent) tabs.BeginInvoke(new Action(() => OnEnter(EventArgs.Empty))); };
            tabs.Deselected += (s, a) => { if (a.TabPage == Parent) OnLeave(EventArgs.Empty); };
        }

        /// <summary>
        /// Each of these shows the same plain box with the info title and only OK, and showMask is
        /// ignored; SunnyUI draws success, warning and error dialogs in different colours.
        /// </summary>
        public void ShowSuccessDialog(string msg, bool showMask = true) => StandInDialog.Ask(msg, UILocalize.InfoTitle, false, false);
        public void ShowWarningDialog(string msg, bool showMask = true) => StandInDialog.Ask(msg, UILocalize.InfoTitle, false, false);
        public void ShowErrorDialog(string msg, bool showMask = true) => StandInDialog.Ask(msg, UILocalize.InfoTitle, false, false);

        public void ShowInfoTip(string text, int delay = 1000, bool floating = true) => StandInDialog.Tip(this, text, Color.FromArgb(220, 236, 255), delay);
        public void ShowWarningTip(string text, int delay = 1000, bool floating = true) => StandInDialog.Tip(this, text, Color.FromArgb(255, 244, 204), delay);
        public void ShowErrorTip(string text, int delay = 1000, bool floating = true) => StandInDialog.Tip(this, text, Color.FromArgb(255, 220, 220), delay);
    }

    public class UIForm : Form
    {
        public UIStyle Style { get; set; }
        public Color RectColor { get; set; }
        public Color TitleColor { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    // A dialog with a bottom panel holding OK and Cancel; IsOK tells which one closed it.
    public class UIEditForm : UIForm
    {
        protected UIButton btnOK;
        protected UIButton btnCancel;
        protected UIPanel pnlBtm;

        public UIEditForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            pnlBtm = new UIPanel { Name = "pnlBtm", Dock = DockStyle.Bottom, Height = 55, RectSides = ToolStripStatusLabelBorderSides.Top };
            btnOK = new UIButton { Name = "btnOK", Text = "OK", Size = new Size(100, 35), Location = new Point(185, 12) };
            btnCancel = new UIButton { Name = "btnCancel", Text = "Cancel", Size = new Size(100, 35), Location = new Point(300, 12) };
            // OK closes the form at once here, while SunnyUI's edit form first calls its CheckData
            // override and stays open when that returns false.
            btnOK.Click += (s, e) => { IsOK = true; DialogResult = DialogResult.OK; Close(); };
            btnCancel.Click += (s, e) => { IsOK = false; DialogResult = DialogResult.Cancel; Close(); };
            pnlBtm.Controls.Add(btnOK);
            pnlBtm.Controls.Add(btnCancel);
            Controls.Add(pnlBtm);
            CancelButton = btnCancel;
        }

        public bool IsOK { get; private set; }
    }

    public static class UIMessageBox
    {
        /// <summary>
        /// All four show the same box with the info title and no icon; showMask is ignored here,
        /// while SunnyUI dims the window behind its box when it is set.
        /// </summary>
        public static void Show(string text, bool showMask = true, bool topMost = false) => StandInDialog.Ask(text, UILocalize.InfoTitle, false, topMost);
        public static void ShowSuccess(string text, bool showMask = true, bool topMost = false) => StandInDialog.Ask(text, UILocalize.InfoTitle, false, topMost);
        public static void ShowError(string text, bool showMask = true, bool topMost = false) => StandInDialog.Ask(text, UILocalize.InfoTitle, false, topMost);
        public static void ShowWarning(string text, bool showMask = true, bool topMost = false) => StandInDialog.Ask(text, UILocalize.InfoTitle, false, topMost);
    }

    public static class UIMessageDialog
    {
        // True when the user chose OK.
        public static bool ShowMessageDialog(string message, string title, bool showCancelButton, UIStyle style, bool showMask = true, bool topMost = false)
            => StandInDialog.Ask(message, title, showCancelButton, topMost);
    }

    public static class UIInputDialog
    {
        // True when the user chose OK; the entered password comes back in value.
        public static bool InputPasswordDialog(ref string value, bool checkEmpty = true, string desc = "请输入密码：", UIStyle style = UIStyle.Colorful, bool showMask = true, bool topMost = false)
        {
            using (var f = new StandInDialog(desc, UILocalize.InfoTitle, true, topMost, value ?? "", checkEmpty))
            {
                if (f.ShowDialog() != DialogResult.OK) return false;
                value = f.Input.Text;
                return true;
            }
        }
    }

    // The modal message form behind the message boxes and dialogs.
    internal class StandInDialog : Form
    {
        internal readonly TextBox Input;

        internal StandInDialog(string text, string title, bool showCancel, bool topMost, string password = null, bool checkEmpty = false)
        {
            Text = title;
            TopMost = topMost;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            var label = new Label { Name = "lblText", Text = text, AutoSize = true, MaximumSize = new Size(560, 0), Location = new Point(16, 16) };
            Controls.Add(label);
            int y = 16 + label.PreferredSize.Height + 12;
            if (password != null)
            {
                Input = new TextBox { Name = "txtInput", PasswordChar = '*', Text = password, Location = new Point(16, y), Width = 320 };
                Controls.Add(Input);
                y += Input.Height + 12;
            }
            int w = Math.Max(360, Math.Max(label.PreferredSize.Width, Input?.Width ?? 0) + 32);
            var ok = new Button { Name = "btnOK", Text = "OK", Size = new Size(90, 30), Location = new Point(w - (showCancel ? 212 : 106), y + 8) };
            ok.Click += (s, e) =>
            {
                if (!checkEmpty || Input == null || Input.Text.Length > 0) DialogResult = DialogResult.OK;
            };
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
            if (showCancel)
            {
                var cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(90, 30), Location = new Point(w - 106, y + 8) };
                Controls.Add(cancel);
                CancelButton = cancel;
            }
            ClientSize = new Size(w, y + 54);
        }

        internal static bool Ask(string text, string title, bool showCancel, bool topMost)
        {
            using (var f = new StandInDialog(text, title, showCancel, topMost))
                return f.ShowDialog() == DialogResult.OK;
        }

        // A small form that shows text and closes itself after delay ms.
        internal static void Tip(Control over, string text, Color back, int delay)
        {
            var tip = new Form
            {
                Text = text,
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                BackColor = back,
                Size = new Size(320, 60),
            };
            tip.Controls.Add(new Label { Name = "lblText", Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            var area = over.IsHandleCreated && over.Visible ? over.RectangleToScreen(over.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
            tip.Location = new Point(area.X + (area.Width - tip.Width) / 2, area.Y + (area.Height - tip.Height) / 2);
            var timer = new Timer { Interval = Math.Max(1, delay) };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Dispose(); };
            tip.FormClosed += (s, e) => timer.Dispose();
            tip.Show();
            timer.Start();
        }
    }
}
