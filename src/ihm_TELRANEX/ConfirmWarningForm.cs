/*
 * Shows a fixed-size modal box with a centered message; callers set Texte and optionally YesNo,
 * show it, then read the DialogResult that the clicked button carries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ihm_TELRANEX {
    /// <summary>
    /// Modal warning shared by all the warnings of the main window. YesNo true shows Yes and No
    /// (DialogResult.Yes / No), otherwise one OK button. YesNo falls back to false each time the
    /// dialog closes, so every use shows only the buttons it asked for.
    /// </summary>
    public class ConfirmWarningForm : Form {

        private Label l_Texte;
        private Button bn_OK;
        private Button bn_Yes;
        private Button bn_No;

        public ConfirmWarningForm(string _titre) {
            InitializeComponent();
            Text = _titre;
            // The setter touches the buttons, so it must run after InitializeComponent has created
            // them.
            YesNo = false;
        }

        public string Texte {
            set => l_Texte.Text = value;
        }

        public bool YesNo {
            set {
                bn_OK.Visible = !value;
                bn_Yes.Visible = value;
                bn_No.Visible = value;
                // In OK mode, Enter and Escape both close with OK; in YesNo mode they map to Yes
                // and No.
                AcceptButton = value ? bn_Yes : bn_OK;
                CancelButton = value ? bn_No : bn_OK;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            base.OnFormClosed(e);
            YesNo = false;
        }

        private void InitializeComponent() {
            this.l_Texte = new System.Windows.Forms.Label();
            this.bn_OK = new System.Windows.Forms.Button();
            this.bn_Yes = new System.Windows.Forms.Button();
            this.bn_No = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_Texte
            // 
            this.l_Texte.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Texte.Location = new System.Drawing.Point(12, 12);
            this.l_Texte.Name = "l_Texte";
            this.l_Texte.Size = new System.Drawing.Size(376, 110);
            this.l_Texte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bn_OK
            // 
            this.bn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bn_OK.Location = new System.Drawing.Point(138, 132);
            this.bn_OK.Name = "bn_OK";
            this.bn_OK.Size = new System.Drawing.Size(124, 37);
            this.bn_OK.Text = "OK";
            // 
            // bn_Yes
            // 
            this.bn_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.bn_Yes.Location = new System.Drawing.Point(60, 132);
            this.bn_Yes.Name = "bn_Yes";
            this.bn_Yes.Size = new System.Drawing.Size(124, 37);
            this.bn_Yes.Text = "Yes";
            // 
            // bn_No
            // 
            this.bn_No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.bn_No.Location = new System.Drawing.Point(216, 132);
            this.bn_No.Name = "bn_No";
            this.bn_No.Size = new System.Drawing.Size(124, 37);
            this.bn_No.Text = "No";
            // 
            // ConfirmWarningForm
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(400, 182);
            this.ControlBox = false;
            this.Controls.Add(this.l_Texte);
            this.Controls.Add(this.bn_OK);
            this.Controls.Add(this.bn_Yes);
            this.Controls.Add(this.bn_No);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmWarningForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
