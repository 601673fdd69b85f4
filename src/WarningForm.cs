/*
 * Keeps a six-column warning history, trimmed to the newest 20 rows. The current row's details are
 * shown in the label, and that row is highlighted in light grey while the previous one goes back
 * to white. A new warning becomes current and shows the form, owned by the main form, unless the
 * Hide box is checked. Selecting a row makes it current. The title-bar button drags the form while
 * m_bMouseDown is set, and deactivating the form ends the drag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CIM
{
    public partial class WarningForm : Form
    {
        #region [Field]
        /// <summary>
        /// The row last highlighted by WarningCurrent, so its colour can be reset when another row
        /// becomes current.
        /// </summary>
        ListViewItem itemPrev = null;
        private bool m_bMouseDown = false;
        Point m_pointMouse = new Point();
        #endregion
        public WarningForm()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }
        /// <summary>
        /// Any exception from WarningHistory is caught and discarded. This includes a listParam
        /// with fewer than 11 entries.
        /// </summary>
        public void PopupWarning(string strTime, List<string> listParam)
        {
            try
            {
                WarningHistory(strTime, listParam);
            }
            catch(Exception ex)
            {
                ex.ToString();
            }   
        }
        public void WarningHistory(string strTime, List<string> listParam)
        {
            if (listviewWarningHistory.InvokeRequired)
            {
                listviewWarningHistory.BeginInvoke(new MethodInvoker(delegate
                {
                    WarningHistory(strTime, listParam);
                }));
                return;
            }
            // listParam maps to the columns as index 0 to LogType, 4 to CarrierID, 7 to
            // SubstrateID, 1 to Current Pos and 10 to Message. Any other entries are not used.
            ListViewItem item = new ListViewItem(strTime);
            item.SubItems.Add(listParam[0]);
            item.SubItems.Add(listParam[4]);
            item.SubItems.Add(listParam[7]);
            item.SubItems.Add(listParam[1]);
            item.SubItems.Add(listParam[10]);
            listviewWarningHistory.Items.Add(item);
            item.EnsureVisible();
            WarningCurrent(item);
            // Only shows the form when Hide is unchecked and the form is hidden. Invoke runs the
            // Show on the main form's thread and waits for it.
            if(checkStop.Checked == false && this.Visible == false) MainSystem.MainForm.Invoke(new MethodInvoker(delegate
            {
                this.Visible = false;
                Show(MainSystem.MainForm);
            }));
            // Trimming runs after the new row is added, so the newest 20 rows remain.
            ClearMaxOverWarning(20);
        }
        void WarningCurrent(ListViewItem itemCurrent)
        {
            if(labelWaringCurrent.InvokeRequired)
            {
                labelWaringCurrent.BeginInvoke(new MethodInvoker(delegate
                {
                    WarningCurrent(itemCurrent);
                }));
                return;
            }
            // The label text is built from the row's six sub-items, in column order.
            labelWaringCurrent.Text = "TimeStamp : " + itemCurrent.SubItems[0].Text + "\n"
                            + "LogType : " + itemCurrent.SubItems[1].Text + '\n'
                            + "CarrierID : " + itemCurrent.SubItems[2].Text + '\n'
                            + "SubstrateID : " + itemCurrent.SubItems[3].Text + '\n'
                            + "CurrentPos : " + itemCurrent.SubItems[4].Text + "\n"
                            + "Message : " + itemCurrent.SubItems[5].Text;
            if (itemPrev != null)
                itemPrev.BackColor = Color.White;
            itemPrev = itemCurrent;
            itemCurrent.BackColor = Color.LightGray;
            itemCurrent.EnsureVisible();
            labelWaringCurrent.Refresh();
        }
        /// <summary>
        /// This event is raised for deselected items too, and e.IsSelected is not checked, so any
        /// item whose selection state changes becomes the current one.
        /// </summary>
        private void WarningHistorySelectChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            WarningCurrent(e.Item);
        }
        public void ClearMaxOverWarning(int nMaxCount)
        {
            if (listviewWarningHistory.InvokeRequired)
            {
                // When called from another thread, the trim is reposted through the form and
                // returns before it runs.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    ClearMaxOverWarning(nMaxCount);
                }));
                return;
            }
            while (listviewWarningHistory.Items.Count > nMaxCount)
                listviewWarningHistory.Items.RemoveAt(0);
        }
        public void ClearAllWarningHistory()
        {
            if (listviewWarningHistory.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ClearAllWarningHistory));
                return;
            }
            listviewWarningHistory.Items.Clear();
        }
        private void btnTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            m_bMouseDown = true; // 마우스가 버튼 위에 있는 상태에서 눌린 상태가 됨을 표시
            m_pointMouse = e.Location; // 버튼 상에서 누른 위치
        }
        private void btnTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves only between a press on the title bar and its release or the form's
            // deactivation.
            if (!m_bMouseDown)
                return;
            // e is relative to the button, which moves with the form, so each move shifts the form
            // by the pointer's offset from the grab point.
            if (e.X != m_pointMouse.X)
                this.Left += e.X - m_pointMouse.X;
            if (e.Y != m_pointMouse.Y)
                this.Top += e.Y - m_pointMouse.Y;
        }
        private void btnTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            m_bMouseDown = false;
            m_pointMouse = new Point();
        }
        private void btnTitleBar_Deactivate(object sender, EventArgs e)
        {
            // Ends any drag when focus leaves mid-press, so no later moves shift the form.
            m_bMouseDown = false;
            m_pointMouse = new Point();
        }
        private void OnCloseClick(object sender, EventArgs e)
        {
            Hide();
        }
        private void StopCheckedChanged(object sender, EventArgs e)
        {
            // Unchecking does not show the form again. It stays hidden until the next warning
            // arrives with the box unchecked.
            if(checkStop.Checked == true)
                Hide();
        }
    }
}
