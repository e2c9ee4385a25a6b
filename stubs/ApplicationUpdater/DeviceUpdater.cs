// Plain stand-in for the device firmware updater dialog (not the updater): it says what it is and
// closes. No firmware is sent to the device.
using System.Drawing;
using System.Windows.Forms;

namespace ApplicationUpdater
{
    public class DeviceUpdater : Form
    {
        public DeviceUpdater()
        {
            var label = new Label
            {
                Text = "Firmware updater stand-in: this build does not update the device firmware.",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            var close = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Text = "Update Device Firmware";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 120);
            Controls.Add(label);
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
