/*
 * Shows a log window with an input line beside a calling form, keeping its height and top level
 * with that form. Text appended through Insert or Write goes to the log, which is emptied whenever
 * its length passes the limit before an append, unless NoLimit is set. Pressing Enter in the input
 * line raises EvDialogView with the typed text. The input stays filled until the caller calls
 * InputClear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldeTia
{
    public class MiDialogueView : Form
    {
        private Panel panel1;
        private TextBox tb_input;
        private TextBox tb_Dialogue;
        private Panel panel2;
        private Form TheCallingForm;

        public delegate void EvDialogueViewSig(string e);
        public event EvDialogueViewSig EvDialogView;

        /// <summary>
        /// When false, Insert drops text silently; Write ignores this flag.
        /// </summary>
        private bool f_InsertAutorized;

        /// <summary>
        /// Log length in characters above which the next Insert first empties the whole log.
        /// </summary>
        private int MaxLimit;
        private bool _NoLimit;
        public bool NoLimit
        {
            get { return (_NoLimit); }
            set { _NoLimit = value; }
        }

        public MiDialogueView(Form _mainform, EvDialogueViewSig _ptrfunction, int _maxLimit = 7500)
        {
            InitializeComponent();

            NoLimit = false;
            f_InsertAutorized = true;
            MaxLimit = _maxLimit;
            TheCallingForm = _mainform;


            // _ptrfunction must be non-null, since its Invoke method is bound here.
            EvDialogView += new EvDialogueViewSig(_ptrfunction.Invoke);


        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tb_Dialogue = new System.Windows.Forms.TextBox();
            this.tb_input = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tb_Dialogue);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 553);
            this.panel1.TabIndex = 0;
            // 
            // tb_Dialogue
            // 
            this.tb_Dialogue.BackColor = System.Drawing.Color.Honeydew;
            this.tb_Dialogue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Dialogue.Font = new System.Drawing.Font("Courier New", 12F);
            this.tb_Dialogue.Location = new System.Drawing.Point(0, 0);
            this.tb_Dialogue.Multiline = true;
            this.tb_Dialogue.Name = "tb_Dialogue";
            this.tb_Dialogue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_Dialogue.Size = new System.Drawing.Size(198, 551);
            this.tb_Dialogue.TabIndex = 0;
            this.tb_Dialogue.WordWrap = false;
            // 
            // tb_input
            // 
            this.tb_input.BackColor = System.Drawing.Color.Black;
            this.tb_input.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_input.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.tb_input.ForeColor = System.Drawing.Color.White;
            this.tb_input.Location = new System.Drawing.Point(0, 0);
            this.tb_input.Name = "tb_input";
            this.tb_input.Size = new System.Drawing.Size(176, 24);
            this.tb_input.TabIndex = 1;
            this.tb_input.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_input_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tb_input);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 532);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(176, 30);
            this.panel2.TabIndex = 1;
            // 
            // MiDialogueView
            // 
            this.ClientSize = new System.Drawing.Size(176, 562);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiDialogueView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private void Redraw()
        {
            Height = TheCallingForm.Height;
            Top = TheCallingForm.Top;
            // Sits 5 pixels right of the calling form, so a form whose Right is 800 puts this
            // window at Left 805.
            Left = TheCallingForm.Right + 5;
        }

        public bool View
        {
            get { return (this.Visible); }
            set
            {
                if (value)
                {
                    // Repositioning happens only when showing, so a hidden window keeps its last
                    // position.
                    Redraw();
                }

                Visible = value;
                // Gives focus back to the calling form after each show or hide.
                TheCallingForm.Activate();
            }
        }

        public string Insert
        {
            set
            {
                if (f_InsertAutorized)
                {
                    if (NoLimit == false)
                    {
                        // The check runs before the append, so the log can pass MaxLimit by one
                        // entry before it is emptied.
                        if (this.tb_Dialogue.TextLength > MaxLimit)
                        {
                            Clear();
                        }
                    }
                    this.tb_Dialogue.AppendText(value + "\r\n");
                }
            }
        }


        public bool AutoriseInsert { set { f_InsertAutorized = value; } }

        /// <summary>
        /// Same as Insert but always appends and uses a fixed limit of 7500 instead of MaxLimit.
        /// </summary>
        public string Write { set { if (NoLimit == false) { if (this.tb_Dialogue.TextLength > 7500) { Clear(); } }this.tb_Dialogue.AppendText(value + "\r\n"); }}

        public void Clear() { this.tb_Dialogue.Clear(); }

        public void InputClear() { this.tb_input.Clear(); }

        private void tb_input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Stops the Enter key from also being processed as a key press by the text box.
                e.SuppressKeyPress = true;
                if (EvDialogView != null)
                    EvDialogView(tb_input.Text);
            }
        }

        public void Adapte(string _themodel)
        {
            // Widens the window to fit the model text in the log font, with 198 pixels as the
            // minimum: a text measuring 250 gives 250, one measuring 120 gives 198.
            this.Width = Math.Max(198, TextRenderer.MeasureText(_themodel, this.tb_Dialogue.Font).Width);
            this.panel1.Width = this.Width;
            this.panel1.Left = 0;
        }



    }
}
