using System;
using System.Drawing;
using System.Windows.Forms;

namespace power_booster_ui_v1._0.CrankAnalysis
{
    /// <summary>
    /// Lists the miss cranks CrankDetection found. Clicking one raises ItemClickDlt with the miss's
    /// plotted-point index and its position in the list. Closing only hides the window, so it can
    /// be shown again, and raises ItCls(0) so the trace is drawn again from the start.
    /// </summary>
    public class ListviewCrank : Form
    {
        public delegate void ItemClickDltg(int indexSeries, int index);

        public event ItemClickDltg ItemClickDlt;

        public delegate void ItemCls(int index);

        public event ItemCls ItCls;

        private readonly ListView _listView;

        public ListviewCrank()
        {
            Name = "ListviewCrank";
            Text = "Miss Crank List";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 360);
            _listView = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
            };
            _listView.Columns.Add("No", 60);
            _listView.Columns.Add("Miss Crank at point", 200);
            _listView.MouseClick += ListView_MouseClick;
            Controls.Add(_listView);
        }

        public void SetValueList(int[] values)
        {
            _listView.Items.Clear();
            for (int i = 0; i < values.Length; i++)
            {
                var item = new ListViewItem((i + 1).ToString());
                item.SubItems.Add(values[i].ToString());
                item.Tag = values[i];
                _listView.Items.Add(item);
            }
        }

        private void ListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = _listView.GetItemAt(e.X, e.Y);
            if (item != null)
                ItemClickDlt?.Invoke((int)item.Tag, item.Index);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
            ItCls?.Invoke(0);
        }
    }
}
