/*
 * A small tool window placed relative to a given point, whose Valider and Annuler buttons report
 * the choice to the constructor's callback as one of two fixed codes; the Fuchsia label area is
 * see-through via TransparencyKey.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ihm_TELRANEX {
    public class Offset_yesORno : Form {

        public delegate void OffsetDelegate(int _CodeNotify);

        private Button bn_ESC;
        private Button bn_OK;
        private Label l_Consigne;
        private Label label2;
        private Label label1;
        private readonly OffsetDelegate TheNoficationPointer;

        public Offset_yesORno(Point _where, OffsetDelegate _callback) {
            InitializeComponent();
            Where = _where;
            TheNoficationPointer = _callback;
        }

        public Point Where {
            set {

                // Placed 210 pixels below and 8 right of the given point.
                Top = value.Y + 210;
                Left = value.X + 8;


            }
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.bn_ESC = new System.Windows.Forms.Button();
            this.bn_OK = new System.Windows.Forms.Button();
            this.l_Consigne = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(28, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Réglage de l\'offset :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bn_ESC
            // 
            this.bn_ESC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bn_ESC.Cursor = System.Windows.Forms.Cursors.Default;
            this.bn_ESC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bn_ESC.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bn_ESC.Location = new System.Drawing.Point(68, 208);
            this.bn_ESC.Name = "bn_ESC";
            this.bn_ESC.Size = new System.Drawing.Size(124, 37);
            this.bn_ESC.TabIndex = 107;
            this.bn_ESC.Text = "Annuler";
            this.bn_ESC.UseVisualStyleBackColor = true;
            this.bn_ESC.Click += new System.EventHandler(this.bn_ESC_Click);
            // 
            // bn_OK
            // 
            this.bn_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bn_OK.Cursor = System.Windows.Forms.Cursors.Default;
            this.bn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bn_OK.Location = new System.Drawing.Point(68, 155);
            this.bn_OK.Name = "bn_OK";
            this.bn_OK.Size = new System.Drawing.Size(124, 37);
            this.bn_OK.TabIndex = 108;
            this.bn_OK.Text = "Valider";
            this.bn_OK.UseVisualStyleBackColor = true;
            this.bn_OK.Click += new System.EventHandler(this.bn_OK_Click);
            // 
            // l_Consigne
            // 
            this.l_Consigne.AutoSize = true;
            this.l_Consigne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Consigne.Location = new System.Drawing.Point(9, 35);
            this.l_Consigne.Name = "l_Consigne";
            this.l_Consigne.Size = new System.Drawing.Size(248, 16);
            this.l_Consigne.TabIndex = 109;
            this.l_Consigne.Text = "Fixer la consigne à zéro avant de valider";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Fuchsia;
            this.label2.Location = new System.Drawing.Point(48, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(165, 65);
            this.label2.TabIndex = 110;
            // 
            // Offset_yesORno
            // 
            this.AcceptButton = this.bn_OK;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.bn_ESC;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(258, 266);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.l_Consigne);
            this.Controls.Add(this.bn_OK);
            this.Controls.Add(this.bn_ESC);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Offset_yesORno";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void bn_OK_Click(object sender, EventArgs e) {
            TheNoficationPointer?.Invoke(0x4321);
        }
        private void bn_ESC_Click(object sender, EventArgs e) {
            TheNoficationPointer?.Invoke(0x1234);
        }
    }
}
