using System.Drawing;
using System.Windows.Forms;

namespace power_booster_ui_v1._0.progressbar
{
    /// <summary>
    /// A small "please wait" dialog with a progress bar.
    /// </summary>
    public class ProgressDialog : Form
    {
        private readonly ProgressBar _progressBar;

        public ProgressDialog()
        {
            Text = "Please wait";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ClientSize = new Size(300, 50);
            _progressBar = new ProgressBar { Dock = DockStyle.Fill };
            Controls.Add(_progressBar);
        }

        /// <summary>
        /// True shows a running marquee for work of unknown length.
        /// </summary>
        public void SetIndeterminate(bool isIndeterminate)
        {
            _progressBar.Style = isIndeterminate ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
        }
    }
}
