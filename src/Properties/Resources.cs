using System.Drawing;

namespace power_booster_ui_v1._0.Properties
{
    /// <summary>
    /// The logos shown by PressureControl. Blank placeholder images stand in for the artwork,
    /// which is not part of this source tree.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap LOGO_BELMEMEX_200_PX
        {
            get { return new Bitmap(200, 200); }
        }

        internal static Bitmap Logo_Battery_Stabilizer__2_01
        {
            get { return new Bitmap(200, 200); }
        }
    }
}
