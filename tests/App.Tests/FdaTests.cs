/*
 * Runs the program in FDA mode through Harness and checks log-in, rights, the audit trail and
 * electronic signatures. Start seeds the FDASwitch setting and three users, logs one of them in
 * from the start-up callback, then waits until the logger has been read and a RecordGroup saved.
 * Each action arms a handler for the modal form it will open (Answer, AnswerFileDialog,
 * ClickWhenShown) before the click that opens it. Answer leaves the message text in the shared
 * field shown, and tests assert on it next. Results are read back from SqLiteExt, DataCache and
 * the pages' grids and labels.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App_Code;
using DBHelper;
using iTextSharp.text.pdf;
using Models;
using Sunny.UI.Demo;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// FDA mode: each test starts the program with FDASwitch on, adds its users and logs one in
    /// through the log-in form before the main window opens, as the program's start does.
    /// </summary>
    public class FdaTests
    {
        /// <summary>
        /// Four pairs of readings that the simulated logger returns; the trip they form is what the
        /// pages, the audit trail and the report work on.
        /// </summary>
        private static readonly (double, double)[] Readings = { (21.5, 55.0), (31.5, 61.2), (1.5, 40.5), (22.5, 50.0) };
        /// <summary>
        /// Text of the last message answered through Answer, joined from its lblText labels; it is
        /// empty until a message has matched.
        /// </summary>
        private string shown;

        /// <summary>A user with password "pw-" + id and the given rights (SType.Authority codes).</summary>
        private static void AddUser(string id, int isAdmin, params int[] rights)
        {
            // The display name is the upper-cased ID, which is why the signature checks below look
            // for BOSS.
            SqLiteExt.Insert(new User { ID = id, Name = id.ToUpper(), Password = "pw-" + id, IsAdmin = isAdmin });
            foreach (int right in rights)
                SqLiteExt.Insert(new UserAuthority { UserID = id, AuthorityCode = right });
        }

        /// <summary>Fills in and confirms the log-in form on the UI thread; true when it lets the user in.</summary>
        private static bool LogIn(string id, string password)
        {
            using (var login = new Login())
            {
                login.Show();
                login.Controls.Find("uiTextBox1", true)[0].Text = id;
                login.Controls.Find("uiTextBox2", true)[0].Text = password;
                ((Button)login.Controls.Find("btnOK", true)[0]).PerformClick();
                // DialogResult is read before the using block disposes the form; a refused log-in
                // leaves it other than OK.
                return login.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>
        /// The program in FDA mode with the users op (sign), boss (configure, sign, delete) and admin,
        /// user logged in, once it has read the logger and saved its readings.
        /// </summary>
        private FMain Start(string user, Action before = null)
        {
            var main = Harness.Start(() =>
            {
                // FDA mode on as the README switches it, for the pages that read the setting.
                SqLiteExt.DeleteByWhere<SoftwareSetting>(" where Name = 'FDASwitch'");
                SqLiteExt.Insert(new SoftwareSetting { Name = "FDASwitch", Value = "1" });
                // op has right 2 only and boss has 1, 2 and 4; admin has no rights rows but has
                // IsAdmin 1, and the rights test shows that this alone passes the delete check.
                AddUser("op", 0, 2);
                AddUser("boss", 0, 1, 2, 4);
                AddUser("admin", 1);
                // before runs ahead of the log-in, so a test can add log entries that come first,
                // as the audit test does with a failed log-in by op.
                before?.Invoke();
                Assert.True(LogIn(user, "pw-" + user));
            }, fda: true, readings: Readings);
            // All three must hold: the index page is loaded, its uiButton3 is enabled again, and a
            // trip is saved, so no test clicks while the download is still being handled.
            Harness.WaitFor(() => Index.pageIsLoaded && Get(main.Pages[0], "uiButton3").Enabled && SqLiteExt.GetAll<RecordGroup>().Any(), 30, "the logger read and saved");
            return main;
        }

        private static Control Get(Control page, string name) => page.Controls.Find(name, true)[0];

        /// <summary>Shows the page's tab and clicks the button on it.</summary>
        private static void Click(Control page, string name)
        {
            // page.Parent is the TabPage that hosts the page, and its Parent is the TabControl, so
            // the page's tab is shown before its button is clicked.
            Harness.Ui(() => ((TabControl)page.Parent.Parent).SelectedTab = (TabPage)page.Parent);
            Harness.Ui(() => ((Button)Get(page, name)).PerformClick());
        }

        /// <summary>Answers the next message with the button, keeping its text in shown.</summary>
        private void Answer(string button = "btnOK") => Harness.ClickWhenShown(
            f => (shown = string.Concat(f.Controls.Find("lblText", false).Select(c => c.Text))) != "", button);

        /// <summary>
        /// A file dialog is recognised as a modal form holding an editable (DropDown) combo box,
        /// the file-name box; fill types the path into that box.
        /// </summary>
        private static void AnswerFileDialog(string path) => Harness.ClickWhenShown(f => f.Modal && f.Controls.OfType<ComboBox>().Any(c => c.DropDownStyle == ComboBoxStyle.DropDown),
            null, fill: f => f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);

        /// <summary>Stops the logger; the page reads it again and saves its readings again.</summary>
        private void Stop(Control index)
        {
            // Armed before the click that shows the stop confirmation, the order every test here
            // keeps.
            Answer();
            Click(index, "uiButton4");
            Harness.WaitFor(() => Index.pageIsLoaded && Get(index, "uiLabel60").Text == "已停止" && Get(index, "uiButton3").Enabled, 30, "the stopped logger read");
        }

        /// <summary>
        /// GUID format N gives 32 hex digits without hyphens, so each call names a new temp file.
        /// </summary>
        private static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "fda-" + Guid.NewGuid().ToString("N") + extension);

        /// <summary>Chart page → Report → the format's button, saved under path; the result message answered.</summary>
        private void Report(FMain main, string button, string path)
        {
            // Control.OnClick is protected, so it is reached by reflection; invoking it raises the
            // format button's Click event whatever control type the button is.
            var onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // Three handlers are armed before the Report click: the save dialog, the result
            // message, and the Export form, which clicks the format button from its fill and is
            // then closed with btnCancel.
            AnswerFileDialog(path);
            Answer();
            Harness.ClickWhenShown(f => f is Export, "btnCancel", fill: f => onClick.Invoke(Get(f, button), new object[] { EventArgs.Empty }));
            Click(main.Pages[1], "uiButton1");
            // shown, the result message, becomes the failure text if no file was written.
            Assert.True(File.Exists(path), shown);
        }

        [Fact]
        public void LogInLetsAGoodUserInAndRefusesAWrongPassword()
        {
            string refused = null;
            var main = Harness.Start(() =>
            {
                AddUser("alice", 0);
                // string.Join never returns null, so this answers the first form that is not a
                // Login, the refusal, and keeps its text in refused.
                Harness.ClickWhenShown(f => !(f is Login) && (refused = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))) != null);
                Assert.False(LogIn("alice", "wrong"));
                Assert.True(LogIn("alice", "pw-alice"));
            }, fda: true);

            Assert.Contains("用户名或密码错误", refused);
            var logs = SqLiteExt.GetAll<Log>().ToList();
            // Both attempts are logged, the failure first, each under the ID that was typed even
            // when the password was wrong.
            Assert.Equal(new[] { "密码错误", "用户登录" }, logs.Select(l => l.Operate));
            Assert.All(logs, l => Assert.Equal("alice", l.UserID));
            // The successful log-in's log entry ID is cached as CurrLoginLogID, and the User is
            // cached as CurrUser.
            Assert.Equal(logs[1].ID, DataCache.GetCache("CurrLoginLogID"));
            Assert.Equal("alice", ((User)DataCache.GetCache("CurrUser")).ID);
            Assert.Equal("Audit", Harness.Ui(() => main.MainTabControl.TabPages.Cast<TabPage>().Last().Name));
        }

        [Fact]
        public void RightsRefuseSavingSettingsAndDeletingTripsToAUserWithoutThem()
        {
            var main = Start("op");
            Answer();
            Click(main.Pages[0], "uiButton1");
            Assert.Equal("您没有配置设备参数的权限", shown);
            Answer();
            // The refusal comes while no row is selected, so the right is checked before the
            // selection.
            Click(main.Pages[2], "uiButton2");
            Assert.Equal("您没有删除数据的权限", shown);

            Harness.Ui(() => Assert.True(LogIn("boss", "pw-boss")));
            // btnCancel answers the confirmation, so nothing is written to the logger.
            Answer("btnCancel");
            Click(main.Pages[0], "uiButton1");
            Assert.Equal("确定将参数写入设备吗？", shown);
            Harness.Ui(() => Assert.True(LogIn("admin", "pw-admin")));
            // uiButton1 fills the grid so that row 0 can be selected; admin then reaches the
            // delete confirmation.
            Click(main.Pages[2], "uiButton1");
            Harness.Ui(() => ((DataGridView)Get(main.Pages[2], "uiDataGridView1")).Rows[0].Selected = true);
            Answer("btnCancel");
            Click(main.Pages[2], "uiButton2");
            Assert.Equal("确定删除所选记录吗？", shown);
        }

        [Fact]
        public void AuditTrailListsEachOperationAndFiltersByTimeOperationAndUser()
        {
            var main = Start("boss", () =>
            {
                Harness.ClickWhenShown(f => !(f is Login));
                Assert.False(LogIn("op", "wrong"));
            });
            Control index = main.Pages[0], history = main.Pages[2], audit = main.Pages[3];
            // The operations run in the order the expected trail lists them: report, delete,
            // configuration export and import, then stop.
            Report(main, "uiImageButton2", TempFile(".csv"));
            Click(history, "uiButton1");
            Harness.Ui(() => ((DataGridView)Get(history, "uiDataGridView1")).Rows[0].Selected = true);
            Answer();
            Click(history, "uiButton2");
            // One template file serves both steps: uiButton10 writes it and uiButton9 reads it
            // back, so the export must come first.
            string template = TempFile(".xml");
            AnswerFileDialog(template);
            Click(index, "uiButton10");
            AnswerFileDialog(template);
            Click(index, "uiButton9");
            Stop(index);

            string[] Listed(string from, string operation, string user)
            {
                Harness.Ui(() =>
                {
                    Get(audit, "uiDatetimePicker1").Text = from;
                    Get(audit, "uiComboBox1").Text = operation;
                    Get(audit, "uiComboBox2").Text = user;
                });
                Click(audit, "uiButton1");
                // Cells[3] holds the operation and Cells[2] the user; Reverse turns the grid's
                // order around so the array reads oldest first.
                return Harness.Ui(() => ((DataGridView)Get(audit, "uiDataGridView1")).Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells[3].Value + " " + r.Cells[2].Value).Reverse().ToArray());
            }
            string hourAgo = DateTime.Now.AddHours(-1).ToString(FMain.standardDateTimeFormat);
            // Stopped, the logger is read and its readings saved again.
            Assert.Equal(new[] { "密码错误 op", "用户登录 boss", "连接设备 boss", "下载数据 boss", "保存数据 boss", "导出报告 boss", "删除数据 boss",
                "导出配置 boss", "导入配置 boss", "停止设备 boss", "连接设备 boss", "下载数据 boss", "保存数据 boss" }, Listed(hourAgo, "all type", "all users"));
            // A start a minute ahead is after every entry, so nothing is listed.
            Assert.Empty(Listed(DateTime.Now.AddMinutes(1).ToString(FMain.standardDateTimeFormat), "all type", "all users"));
            Assert.Equal(new[] { "删除数据 boss" }, Listed(hourAgo, "删除数据", "all users"));
            Assert.Equal(new[] { "密码错误 op" }, Listed(hourAgo, "all type", "op"));
        }

        [Fact]
        public void SignatureOnAUserDocumentShowsOnTheChartPageAndInThePdf()
        {
            var main = Start("boss");
            Control index = main.Pages[0], chart = main.Pages[1];
            Harness.ClickWhenShown(f => f is UserVerify, fill: f => { Get(f, "uiTextBox2").Text = "pw-boss"; Get(f, "uiTextBox3").Text = "Checked OK"; });
            Click(chart, "uiButton4");
            Harness.Ui(() => ((TabControl)Get(chart, "uiTabControl1")).SelectedIndex = 2);
            // Skipping the first visible cell leaves ID, name and comment; the name BOSS comes
            // from the upper-casing in AddUser.
            Assert.Equal("boss BOSS Checked OK", Harness.Ui(() => string.Join(" ", ((DataGridView)Get(chart, "uiDataGridView2")).Rows[0].Cells
                .Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Skip(1).Take(3).Select(c => c.Value))));
            string pdf = TempFile(".pdf");
            Report(main, "uiImageButton1", pdf);
            var reader = new PdfReader(pdf);
            // The content streams are decoded as code page 1252; PDF text operators hold literal
            // strings in parentheses, so "(BOSS)" finds the name drawn as text.
            string pages = string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(p => Encoding.GetEncoding(1252).GetString(reader.GetPageContent(p))));
            Assert.Contains("(BOSS)", pages);
            Assert.Contains("(Checked OK)", pages);

            // Stopped, the logger's readings come back as a trip of another document mode.
            Stop(index);
            Answer();
            Click(chart, "uiButton4");
            Assert.Equal("该行程的文档模式不支持电子签名", shown);
        }
    }
}
