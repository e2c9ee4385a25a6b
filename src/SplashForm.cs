/*
 * Shows a borderless loading window with a progress bar on its own STA thread while the caller
 * keeps building the main form. ShowSplashScreen starts the thread and waits for the form to
 * appear, UpdateProgressBar posts values to it and CloseForm closes it. All three share the static
 * fields, and the two later calls marshal onto the splash thread because the form's handle belongs
 * to it. Once CloseForm clears the fields, a new splash can be started.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace power_booster_ui_v1._0
{
    /// <summary>
    /// Start-up splash with a progress bar. It runs its own message loop on its own thread, so it
    /// keeps painting while the main form is being built. Progress calls made while no splash is
    /// shown do nothing.
    /// </summary>
    public class SplashForm : Form
    {
        /// <summary>
        /// Assigned on the splash thread and read from the caller's thread.
        /// </summary>
        private static SplashForm _splash;
        private static Thread _splashThread;

        private readonly ProgressBar _progressBar;

        private SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(420, 140);

            var title = new Label
            {
                Text = "Power Booster" + Environment.NewLine + "Loading...",
                Font = new Font("Times New Roman", 18, FontStyle.Italic),
                ForeColor = Color.Blue,
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill,
            };
            _progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 24, Minimum = 0, Maximum = 100 };
            Controls.Add(title);
            Controls.Add(_progressBar);
        }

        public static void ShowSplashScreen()
        {
            // Returns at once while a splash thread is recorded, so repeated calls open only one
            // window.
            if (_splashThread != null) return;
            var shown = new ManualResetEvent(false);
            _splashThread = new Thread(() =>
            {
                _splash = new SplashForm();
                _splash.Shown += (sender, args) => shown.Set();
                Application.Run(_splash);
            });
            // Background, so a splash left open does not keep the process alive after the other
            // threads end.
            _splashThread.IsBackground = true;
            // Must be set before Start; WinForms windows need a single-threaded apartment.
            _splashThread.SetApartmentState(ApartmentState.STA);
            _splashThread.Start();
            // Blocks until Shown fires or 5000 ms pass; after a timeout the caller goes on, and
            // progress calls made before the handle exists are dropped.
            shown.WaitOne(5000);
        }

        public static void UpdateProgressBar(int value)
        {
            SplashForm splash = _splash;
            if (splash == null || !splash.IsHandleCreated) return;
            // BeginInvoke returns without waiting, and a value outside 0 to 100 makes the
            // ProgressBar throw on the splash thread, not in the caller.
            splash.BeginInvoke(new Action(() => splash._progressBar.Value = value));
        }

        public static void CloseForm()
        {
            SplashForm splash = _splash;
            // Cleared first, so progress calls after this point do nothing and ShowSplashScreen
            // can start again.
            _splash = null;
            _splashThread = null;
            if (splash != null && splash.IsHandleCreated)
                splash.Invoke(new Action(splash.Close));
        }
    }
}
