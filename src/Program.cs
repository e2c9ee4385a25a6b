using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace power_booster_ui_v1._0
{
  internal static class Program
  {
    [STAThread]
    private static void Main()
    {
      // SetProcessDPIAware exists from major version 6 on, and only on Windows (under Mono on
      // Linux the version is the kernel's and user32.dll is absent).
      if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
        Program.SetProcessDPIAware();
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      SplashForm.ShowSplashScreen();
      POWER_BOOSTERMAIN powerBoosterMain = new POWER_BOOSTERMAIN();
      // TopMost brings the main form to the front as the splash closes. It is cleared afterwards
      // so the form does not stay above other windows.
      powerBoosterMain.TopMost = true;
      SplashForm.CloseForm();
      powerBoosterMain.Activate();
      powerBoosterMain.TopMost = false;
      Application.Run(powerBoosterMain);
    }

    [DllImport("user32.dll")]
    private static extern bool SetProcessDPIAware();
  }
}
