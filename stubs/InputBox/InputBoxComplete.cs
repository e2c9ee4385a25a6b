// Small working stand-in for the input dialog library the program uses to pick a serial port
// (not that library): a modal dialog with a message and a combo box of the given objects.
using System.Drawing;
using System.Windows.Forms;

namespace pump_pressure_rev_1.class_lib.library_pump_press
{
    public static class InputBoxComplete
    {
        public enum Language { English }
        public enum Icon { Nothing }
        public enum Buttons { OkCancel }
        public enum Type { ComboBox }

        /// <summary>The text chosen in the last dialog closed with OK.</summary>
        public static string ResultValue { get; private set; }

        public static Language CurrentLanguage { get; private set; }

        public static void SetLanguage(Language language)
        {
            CurrentLanguage = language;
        }

        public static DialogResult ShowDialog(string message, string title, Icon icon = Icon.Nothing,
            Buttons buttons = Buttons.OkCancel, Type type = Type.ComboBox, object[] objects = null,
            bool allowCancel = true, Font font = null)
        {
            using (var form = new Form())
            using (var label = new Label())
            using (var comboBox = new ComboBox())
            using (var ok = new Button())
            using (var cancel = new Button())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(320, 110);
                if (font != null) form.Font = font;

                label.Text = message;
                label.SetBounds(10, 10, 300, 20);
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox.SetBounds(10, 35, 300, 24);
                if (objects != null) comboBox.Items.AddRange(objects);
                if (comboBox.Items.Count > 0) comboBox.SelectedIndex = 0;

                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(150, 75, 75, 26);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Enabled = allowCancel;
                cancel.SetBounds(235, 75, 75, 26);

                form.Controls.AddRange(new Control[] { label, comboBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK) ResultValue = comboBox.Text;
                return result;
            }
        }
    }
}
