/*
 * Keeps a history of terminal messages, each with a timestamp and TID, trimmed to the newest 10,
 * and shows one message at a time in the large label. PopupTerminalMsg adds a row, shows it as
 * current, and shows the form owned by the main form if it is hidden. Picking a history row shows
 * that row again. Dragging the title-bar button moves the form, and pointLocal set to (-50, -60)
 * means no drag is active. Closing only hides the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CIM
{
    public partial class TerminalMsgForm : Form
    {
        #region [Field]
        /// <summary>
        /// Marker value meaning "no press recorded". The mouse handlers compare against it and
        /// reset to it.
        /// </summary>
        private Point pointLocal = new Point(-50, -60);
        #endregion
        public TerminalMsgForm()
        {
            InitializeComponent();
        }
        public void PopupTerminalMsg(string strTID, string strTermialMsg)
        {
            // Calls from other threads are reposted to the list's UI thread with the same
            // arguments and return at once.
            if (listviewTerminalMsgHistory.InvokeRequired)
            {
                listviewTerminalMsgHistory.BeginInvoke(new MethodInvoker(delegate
                {
                    PopupTerminalMsg(strTID, strTermialMsg);
                }));
                return;
            }

            try
            {
                string strTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ListViewItem newItem = new ListViewItem(strTime);
                newItem.SubItems.Add(strTID);
                newItem.SubItems.Add(strTermialMsg);
                listviewTerminalMsgHistory.Items.Add(newItem);
                // Drops the oldest rows so only the newest 10 stay. Adding an 11th row removes the
                // one at index 0.
                ClearMaxOverMessage(10);
                CurrentTerminalMsg(strTime, strTID, strTermialMsg);  // 현재 메시지 갱신.

                // Invoke waits while the main form's thread shows this form, owned by the main
                // form.
                if(this.Visible == false)
                    MainSystem.MainForm.Invoke(new MethodInvoker(delegate
                    { 
                        Show(MainSystem.MainForm);
                    }));
            }
            catch (Exception e)
            {
                string strlog = string.Format("CTerminalDisplayForm-InsertTerminalMsg() exception. [{0}]", e.Message);
                LogManager.Instance.WriteSystemLog("System", "Error", "", strlog);
            }
        }
        void CurrentTerminalMsg(string strTime, string strTID, string strTerminalMsg)
        {
            if (labelTerminalMsgCurrent.InvokeRequired)
            {
                labelTerminalMsgCurrent.BeginInvoke(new MethodInvoker(delegate
                {
                    CurrentTerminalMsg(strTime, strTID, strTerminalMsg);
                }));
                return;
            }
            string strTerminalMsgcurrent = string.Format("Time: {0}\n============MESSAGE============\n{1}",
                                                             strTime, strTerminalMsg);
            labelTerminalMsgCurrent.Text = strTerminalMsgcurrent;

        }
        void HistorySelectChanged(object sender, EventArgs e)
        {
            // The selection event also fires when a row is deselected, leaving nothing selected;
            // that case keeps the current message as it is.
            if (listviewTerminalMsgHistory.SelectedItems == null ||
                 listviewTerminalMsgHistory.SelectedItems.Count == 0) return;

            ListViewItem selectedItem = listviewTerminalMsgHistory.SelectedItems[0];
            // Sub-item order follows PopupTerminalMsg: time, then TID, then message.
            CurrentTerminalMsg(selectedItem.SubItems[0].Text, selectedItem.SubItems[1].Text, selectedItem.SubItems[2].Text);
        }
        private void ClearMaxOverMessage(int nMaxCount)
        {
            while (listviewTerminalMsgHistory.Items.Count > nMaxCount)
                listviewTerminalMsgHistory.Items.RemoveAt(0);
        }
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Right-button presses neither start nor change a drag.
            if (e.Button == MouseButtons.Right) return;
            pointLocal = e.Location;
        }
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) return;
            // Only moves after a left or middle press on the title bar has set pointLocal.
            if (pointLocal.X == -50 && pointLocal.Y == -60) return;
            if (pointLocal == e.Location) return;

            // e.Location is measured from the title-bar button, which moves with the form, so the
            // form shifts by the pointer's offset from the grab point. A press at (10, 5) and a
            // move to (14, 5) moves the form 4 pixels right.
            this.Top = this.Top + (e.Location.Y - pointLocal.Y);
            this.Left = this.Left + (e.Location.X - pointLocal.X);
        }
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) return;
            // A release at the grab point counts as a click; otherwise the last offset is applied.
            // Either way the drag ends.
            if (pointLocal == e.Location)
            {
                // Click button
                pointLocal = new Point(-50, -60);
            }
            else
            {
                this.Top = this.Top + (e.Location.Y - pointLocal.Y);
                this.Left = this.Left + (e.Location.X - pointLocal.X);
                pointLocal = new Point(-50, -60);
            }
        }
        /// <summary>
        /// The user's close only hides the form, so the instance and its history can be shown again
        /// later; the owner's close or the application's exit goes on.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Other close reasons, such as the owner closing or the application exiting, are not
            // cancelled.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }
        private void OnCloseClick(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
