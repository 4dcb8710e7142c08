/*
 * Runs a debug log window whose every public method does nothing unless logging was enabled at
 * construction. Logging is enabled either by a file named debug.byMN in the current directory or
 * by passing true. The Output overloads and Format build a line and pass it to Output(string),
 * which appends it to the text box. Output() with no argument, or a double-click, clears the log.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldeTia
{
    public class DebugViewer : Form
    {
        private TextBox ed_dbg;
        /// <summary>
        /// Set only in a constructor and never reset, so an instance stays either active or silent
        /// for its whole life.
        /// </summary>
        private bool Action = false;

        public DebugViewer()
        {
            InitializeComponent();

            if (System.IO.File.Exists("debug.byMN"))
            {
                Action = true;
                Show();
            }
        }

        public DebugViewer(bool _forceDebugView)
        {
            InitializeComponent();

            if (_forceDebugView)
            {
                Action = true;
                Show();
            }
        }

        public void Debug(string Texte)
        {
            // The fixed text is the message body and Texte becomes the box's caption.
            if (Action) MessageBox.Show("from debugview :", Texte);
        }

        public void Format(string Texte, int x)
        {
            // Joins with one space, so Format("n", 3) logs "n 3".
            if (Action) Output(string.Format("{0} {1}", Texte, x));
        }

        public void Output(string Texte)
        {
            // Every logged line ends with "\r\n\r".
            if (Action) ed_dbg.AppendText(Texte + "\r\n\r");
        }

        public void Output(string Texte, int LeCr)
        {
            if (Action)
            {
                // A zero code adds nothing; otherwise it is appended in hex, so LeCr = 26 gives
                // "text ; [cr=0x1A]".
                if (LeCr == 0)
                    Output(Texte);
                else
                    Output(Texte + " ; [cr=0x" + LeCr.ToString("X") + "]");
            }
        }

        public void Output(string Titre, string Texte)
        {
            if (Action) Output(Titre + " := " + Texte);
        }

        public void Output()
        {
            if (Action) ed_dbg.Clear();
        }

        public void Wait()
        {
            if (Action) ed_dbg.AppendText(".");
        }

        public void Set(bool State)
        {
            if (Action) Visible = State;
        }

        private void ed_dbg_DoubleClick(object sender, EventArgs e)
        {
            if (Action) Output();
        }

        /// <summary>
        /// Only a close by the user is cancelled; closes for any other reason, such as application
        /// exit, go through.
        /// </summary>
        private void debugview_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                MessageBox.Show("utilisez le main form close pour fermer l'ensemble");
                e.Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            this.ed_dbg = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ed_dbg
            // 
            this.ed_dbg.BackColor = System.Drawing.Color.LightGray;
            this.ed_dbg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ed_dbg.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.ed_dbg.Location = new System.Drawing.Point(0, 0);
            this.ed_dbg.Multiline = true;
            this.ed_dbg.Name = "ed_dbg";
            this.ed_dbg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ed_dbg.Size = new System.Drawing.Size(241, 501);
            this.ed_dbg.TabIndex = 0;
            this.ed_dbg.WordWrap = false;
            this.ed_dbg.DoubleClick += new System.EventHandler(this.ed_dbg_DoubleClick);
            // 
            // debugview
            // 
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(241, 501);
            this.Controls.Add(this.ed_dbg);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "debugview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[Nordlys Systems] DebugViewer  (MN)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.debugview_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
