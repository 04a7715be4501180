using System;
using System.Linq;
using System.Windows.Forms;
using Models;

namespace Sunny.UI.Demo
{
    static class Program
    {
        /// <summary>
        /// Starts the program: "d" on the command line shows the raw frames (debug mode).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            FMain.CurrMode = args.FirstOrDefault() ?? "";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FMain.FDASwitch = DBHelper.SqLiteExt.GetByWhere<SoftwareSetting>(" where Name = @Name", new { Name = "FDASwitch" }).FirstOrDefault()?.Value == "1";
            // In FDA mode a user logs in first; the log-in form sets the session's cache entries.
            if (FMain.FDASwitch)
                using (var login = new Login())
                    if (login.ShowDialog() != DialogResult.OK)
                        return;
            Application.Run(new FMain());
        }
    }
}
