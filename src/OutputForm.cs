/*
 * Shows system log messages in a read-only text box that keeps only the newest MAX_LOG_LINES
 * lines. It receives them through the MonitoringLog subscription, which DisplaySystemLog handles
 * from any thread.
 */
using System.Windows.Forms;
using System.Linq;
using System;

namespace CIM
{
    using System.ComponentModel;

    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Docked panel that shows the newest system log lines; closing only hides it, so the log
    /// subscription made in the constructor stays live until the form is disposed.
    /// </summary>
    public class OutputForm : DockContent
    {
        /// <summary>
        /// The line cap applied after each message is merged.
        /// </summary>
        public static readonly int MAX_LOG_LINES = 100;

        private RichTextBox txtSysLog;

        private IContainer components = null;

        public OutputForm()
        {
            InitializeComponent();

            this.Text = "Output";
            this.TabText = "Output";
            this.HideOnClose = true;

            LogManager.Instance.SystemLog.MonitoringLog += DisplaySystemLog;
        }

        /// <summary>
        /// Calls from a non-UI thread are re-posted with BeginInvoke, which queues the call without
        /// waiting. On the UI thread the old and new text are joined and split on CRLF or LF. Empty
        /// lines are dropped, and the last 100 lines are kept. Example: with 100 lines shown and a
        /// 2-line message arriving, 102 lines result, and the oldest 2 are removed.
        /// </summary>
        public void DisplaySystemLog(string text)
        {
            if (txtSysLog == null) return;
            
            if (txtSysLog.InvokeRequired)
            {
                txtSysLog.BeginInvoke(new Action<string>(DisplaySystemLog), new object[] { text });
            }
            else
            {
                string log = $"{txtSysLog.Text}\r\n{text}";
                string[] arrLogs = log.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                txtSysLog.Lines = arrLogs.Reverse().Take(MAX_LOG_LINES).Reverse().ToArray();
                // Puts the caret at the end, so ScrollToCaret brings the newest line into view.
                txtSysLog.SelectionStart = log.Length;
                txtSysLog.ScrollToCaret();
                txtSysLog.Refresh();
            }
        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Unsubscribing here stops the log source from calling into a disposed form and from
            // keeping it reachable.
            if (disposing) LogManager.Instance.SystemLog.MonitoringLog -= DisplaySystemLog;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtSysLog = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // txtSysLog
            // 
            this.txtSysLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSysLog.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSysLog.Location = new System.Drawing.Point(0, 0);
            this.txtSysLog.Name = "txtSysLog";
            this.txtSysLog.ReadOnly = true;
            this.txtSysLog.Size = new System.Drawing.Size(947, 243);
            this.txtSysLog.TabIndex = 1;
            this.txtSysLog.Text = "";
            this.txtSysLog.WordWrap = false;
            // 
            // OutputForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(947, 243);
            this.ControlBox = false;
            this.Controls.Add(this.txtSysLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OutputForm";
            this.TabText = "Output";
            this.Text = "출력 정보";
            this.ResumeLayout(false);
        }
    }
}
