using System.Linq;
using System.Windows.Forms;
using App_Code;
using DBHelper;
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
        /// <summary>A user with password "pw-" + id and the given rights (SType.Authority codes).</summary>
        private static void AddUser(string id, int isAdmin, params int[] rights)
        {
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
                return login.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>The text a shown message form holds.</summary>
        private static string Texts(Form f) => string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));

        [Fact]
        public void LogInLetsAGoodUserInAndRefusesAWrongPassword()
        {
            string refused = null;
            var main = Harness.Start(() =>
            {
                AddUser("alice", 0);
                Harness.ClickWhenShown(f => !(f is Login) && (refused = Texts(f)) != null);
                Assert.False(LogIn("alice", "wrong"));
                Assert.True(LogIn("alice", "pw-alice"));
            }, fda: true);

            Assert.Contains("用户名或密码错误", refused);
            var logs = SqLiteExt.GetAll<Log>().ToList();
            Assert.Equal(new[] { "密码错误", "用户登录" }, logs.Select(l => l.Operate));
            Assert.All(logs, l => Assert.Equal("alice", l.UserID));
            Assert.Equal(logs[1].ID, DataCache.GetCache("CurrLoginLogID"));
            Assert.Equal("alice", ((User)DataCache.GetCache("CurrUser")).ID);
            Assert.Equal("Audit", Harness.Ui(() => main.MainTabControl.TabPages.Cast<TabPage>().Last().Name));
        }
    }
}
