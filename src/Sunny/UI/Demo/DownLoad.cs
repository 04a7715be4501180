using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI.Demo
{
    /// <summary>
    /// The modal dialog shown while a download runs. It closes itself: OK once every package has
    /// arrived, not OK when the logger goes
    /// or the user closes it (a lost package would otherwise keep it open).
    /// </summary>
    public class DownLoad : UIForm
    {
        private readonly Label progress = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Timer watch = new Timer { Interval = 100 };

        public DownLoad()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 90);
            Font = new Font("Arial", 12F);
            Controls.Add(progress);
            watch.Tick += (s, e) => Watch();
            Shown += (s, e) => watch.Start();
            FormClosed += (s, e) => watch.Dispose();
        }

        public bool IsOK { get; private set; }

        private void Watch()
        {
            progress.Text = Index.dlSuccessPackageNoList.Count + " / " + Index.packageCount;
            if (!FMain.deviceConnected || (Index.packageCount > 0 && Index.dlSuccessPackageNoList.Count >= Index.packageCount))
            {
                IsOK = FMain.deviceConnected;
                Close();
            }
        }
    }
}
