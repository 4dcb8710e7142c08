/*
 * Drives a group of WinForms controls as one command input: Install finds them among a container's
 * children by their Tag strings and wires their events. The user sets an integer from 0 to 100 in
 * tbKb with the up and down buttons (repeating every 125 ms while held), the arrow keys or digits,
 * and picks direction A or B with bnAB or the '+' and '-' keys. Every change rewrites the text of
 * bnAp and, until applied, blinks lbCligno on a 500 ms timer; Enter or bnAp passes value and
 * direction to the PtrApply callback. Install must run before Mode or Pwm_CdeNum are used.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ihm_TELRANEX {
    public class MiCdeNumVisuAna {
        /// <summary>
        /// Selects what Mode enables: numeric allows typed commands, the two others hide the
        /// stepping buttons and show the tbVa and lbVa pair.
        /// </summary>
        public enum MDC { numeric = 0, ana_____0V_pos5V = 1, ana__neg5V_pos5V = 2, last = 3  };
        /// <summary>
        /// Receives the command value and the direction, true meaning A, each time a valid value is
        /// applied.
        /// </summary>
        public delegate void PtrApply(int _valeur, bool _sens);
        public delegate void PtrDebug(string _letexte);
        // #########################################################
        #region Les Variables Globales
        private PtrDebug _unDebugPtr = null;
        /// <summary>
        /// Optional; Debug does nothing while no callback is set.
        /// </summary>
        public PtrDebug SetDebug { set => _unDebugPtr = value; }
        private void Debug(string _letexte) {
            if (_unDebugPtr != null) _unDebugPtr(_letexte);
        }


        /// <summary>
        /// Bound by Install from the container's children; each stays null if no child carries its
        /// tag.
        /// </summary>
        private TextBox tbKb;
        private Button bnUp;
        private Button bnDn;
        private Button bnAp;
        private Label lbCa;
        private Label lbCb;
        private Label lbTT;
        private Button bnSens;
        private Label lbSensA;
        private Label lbSensB;
        private Label lbCligno;
        private Label lbVana;
        private TextBox tbVana;
        private Label _clignolabel;
        private Timer timer_incORdec;
        private Timer timer_cligotement;

        /// <summary>
        /// Keeps Display() from touching the controls before Install, so the MaxValue setter called
        /// from the constructor does nothing.
        /// </summary>
        private bool FL_InstallIsDone;
        /// <summary>
        /// True while a held up or down button should keep stepping on each timer tick.
        /// </summary>
        private bool FL_StartInc;
        private bool FL_StartDec;

        private Color ColorSensA;
        private Color ColorSensB;
        private Color BadColor;

        /// <summary>
        /// Set when tbKb text isn't an integer from 0 to 100; it paints the box in BadColor and
        /// blocks applying.
        /// </summary>
        private bool FL_Error;
        /// <summary>
        /// True for direction A, false for B; theFond holds the matching colour.
        /// </summary>
        private bool FL_Sens;
        private Color theFond;


        private MDC NumOrAna;

        private string _Unite;
        private int _MaxValue;
        private int _Divider;
        
        #endregion
        // #########################################################

        public bool Sens_CdeNum {
            get => FL_Sens;
            set {
                FL_Sens = value;
                Sens_Proceed();
            }
        }
        /// <summary>
        /// Returns the parsed text when it is below 100, otherwise 0.
        /// </summary>
        public int Pwm_CdeNum {
            get {
                int theValue;
                if (int.TryParse(tbKb.Text, out theValue)) if (theValue < 100) return theValue;
                return 0;
            }
            // Writing Text also fires Kb_TextChanged; the blink is then cleared, so a value set
            // from code shows nothing pending.
            set {
                tbKb.Text = value.ToString();
                FL_Cligno = false;
                Display(false, value);
            }
        }

        public string V_Analogique {
            set => tbVana.Text = value;
        }

        private string Unite { get => _Unite; set => _Unite = value; }
        /// <summary>
        /// Setting it redraws bnAp with the current Divider and Unite.
        /// </summary>
        private int MaxValue { get => _MaxValue; set { _MaxValue = value; Display(); } }
        private int Divider { get => _Divider; set => _Divider = value; }


        /// <summary>
        /// Divider and Unite go first, because assigning MaxValue redraws bnAp with them.
        /// </summary>
        public void Set_DisplayInfo(int _divider, string _unite, int _maxvalue) {
            Divider = _divider;
            Unite = _unite;
            MaxValue = _maxvalue;
        }
        private void Initialisation_des_Globales() {
            FL_InstallIsDone = false;
            FL_Error = false;
            FL_StartDec = false;
            FL_StartInc = false;
            ColorSensA = Color.Aquamarine;
            ColorSensB = Color.Bisque;
            BadColor = Color.Red;
            theFond = ColorSensA;
            // With these defaults a value of 50 gives 4586 × 50 / 100 / 100 = 22.93, written with
            // two decimals followed by Volts.
            Divider = 100;
            Unite = "Volts";
            MaxValue = 4586;
            // Left null so Install can tell whether the container supplied an lbCl label before
            // falling back to its argument.
            lbCligno = null;
        }


        private int cptCligno = 0;
        private bool FL_Cligno = false;

        /// <summary>
        /// The timers get their handlers and intervals only in Install.
        /// </summary>
        public MiCdeNumVisuAna(PtrApply  _unPointeur) {
            Initialisation_des_Globales();
            timer_incORdec = new Timer();
            timer_cligotement = new Timer();
            _ptrApply = _unPointeur;
        }

        public bool Install(Control _myContainer, Label _cligno) {

            if (_myContainer != null) {
                string nn;

                #region explorate du root
                // Only direct children are examined. Each recognised control gets its handlers and
                // has its Tag overwritten with "done", so a later Install over the same container
                // matches it no more and adds no second handler. A tag on a control of another
                // type makes its cast throw.
                foreach (Control _ctrl in _myContainer.Controls) {
                    nn = GetTag(_ctrl);
                    if (nn.CompareTo("bnUp") == 0) {
                        bnUp = (Button)_ctrl;
                        _ctrl.Tag = "done";
                        bnUp.Click += UpDown_Click;
                        bnUp.MouseDown += UpDown_MouseDown;
                        bnUp.MouseUp += UpDown_MouseUp;
                        bnUp.MouseMove += UpDown_MouseMove;
                        bnUp.MouseLeave += UpDown_MouseLeave;
                    }

                    if (nn.CompareTo("bnDn") == 0) {
                        bnDn = (Button)_ctrl;
                        _ctrl.Tag = "done";
                        bnDn.Click += UpDown_Click;
                        bnDn.MouseDown += UpDown_MouseDown;
                        bnDn.MouseUp += UpDown_MouseUp;
                        bnDn.MouseMove += UpDown_MouseMove;
                        bnDn.MouseLeave += UpDown_MouseLeave;
                    }
                    if (nn.CompareTo("bnAp") == 0) {
                        bnAp = (Button)_ctrl;
                        _ctrl.Tag = "done";
                        bnAp.Click += Apply_Click;
                    }
                    if (nn.CompareTo("bnAB") == 0) {

                        bnSens = (Button)_ctrl;
                        _ctrl.Tag = "done";
                        bnSens.Click += Sens_Click;
                    }
                    if (nn.CompareTo("tbKb") == 0) {
                        tbKb = (TextBox)_ctrl;
                        tbKb.Text = "0";
                        _ctrl.Tag = "done";
                        tbKb.TextChanged += Kb_TextChanged;
                        tbKb.KeyDown += Kb_KeyDown;
                        tbKb.KeyUp += Kb_KeyUp;
                        tbKb.KeyPress += Kb_KeyPress;
                    }
                    if (nn.CompareTo("lbTT") == 0) {
                        lbTT = (Label)_ctrl;
                        _ctrl.Tag = "done";
                    }
                    if (nn.CompareTo("lbCa") == 0) {
                        lbCa = (Label)_ctrl;
                        // The BackColor of the lbCa and lbCb labels replaces the default direction
                        // colours used for the tbKb background.
                        ColorSensA = lbCa.BackColor;
                        _ctrl.Tag = "done";
                    }
                    if (nn.CompareTo("lbCb") == 0) {
                        lbCb = (Label)_ctrl;
                        ColorSensB = lbCb.BackColor;
                        _ctrl.Tag = "done";
                    }
                    if (nn.CompareTo("lbSA") == 0) {
                        lbSensA = (Label)_ctrl;
                        _ctrl.Tag = "done";
                    }
                    if (nn.CompareTo("lbSB") == 0) {
                        lbSensB = (Label)_ctrl;
                        _ctrl.Tag = "done";
                    }
                    if (nn.CompareTo("lbCl") == 0) {
                        lbCligno = (Label)_ctrl;
                        _ctrl.Tag = "done";
                    }
                    if (nn.CompareTo("tbVa") == 0) {
                        tbVana = (TextBox)_ctrl;
                        tbVana.Text = "0";
                        _ctrl.Tag = "done";
                    }
                    if (nn.CompareTo("lbVa") == 0) {
                        lbVana = (Label)_ctrl;
                        _ctrl.Tag = "done";
                    }
                }
                #endregion explorate du root

                // Removed first, so a second Install leaves each timer with one handler.
                timer_incORdec.Tick -= _incORdec_Tick;
                timer_incORdec.Tick += _incORdec_Tick;
                timer_incORdec.Interval = 125;

                timer_cligotement.Tick -= _clignotement_Tick;
                timer_cligotement.Tick += _clignotement_Tick;
                timer_cligotement.Interval = 500;

                #region explorate du root
                foreach (Control _ctrl in _myContainer.Controls) {
                    nn = GetTag(_ctrl);
                }
                #endregion explorate du root
            }


            // The first display uses the direction colour read from the labels, once Install is
            // marked done.
            theFond = Sens_CdeNum ? ColorSensA : ColorSensB;
            FL_InstallIsDone = true;
            Display();
            // An lbCl child found in the container takes precedence over _cligno.
            if (lbCligno == null) lbCligno = _cligno;
            FL_Cligno = false;
            // From here the blink tick reads lbCligno on every tick, so it must have been found or
            // passed in.
            timer_cligotement.Start();

            return true;
        }

        /// <summary>
        /// Needs Install first, since it sets the bound controls directly. Numeric enables entry,
        /// apply and direction controls and hides the analog pair; the analog modes do the reverse
        /// and label lbTT as signed or unsigned.
        /// </summary>
        public MDC Mode {
            get { return NumOrAna; }
            set {
                NumOrAna = value;
                bool _flValue;
                if (value == MDC.numeric) _flValue = true; else _flValue = false;
                tbKb.Enabled = _flValue; ;
                bnDn.Visible = _flValue; ;
                bnUp.Visible = _flValue; ;
                bnAp.Enabled = _flValue; ;
                bnSens.Enabled = _flValue;
                tbVana.Visible = !_flValue;
                lbVana.Visible = !_flValue;
                lbTT.Text = _flValue ? "digital command" : ((value == MDC.ana_____0V_pos5V) ? "unsigned analog" : "  signed analog");
            }
        }

        /// <summary>
        /// A null Tag reads as "none"; a Tag that isn't a string makes the cast throw.
        /// </summary>
        private string GetTag(Control _control) {
            string tag = (string)_control.Tag;
            if (tag == null) return "none"; else return tag;
        }
        /// <summary>
        /// Steps up by one while below 100, so it stops at 100; unreadable text restarts at 0. Each
        /// change marks a pending value for the blink, and the new Text re-runs validation through
        /// Kb_TextChanged.
        /// </summary>
        private void _Inc() {
            int theValue;

            if (int.TryParse(tbKb.Text, out theValue)) {
                if (theValue < 100) {
                    theValue++;
                    FL_Cligno = true;
                    tbKb.Text = theValue.ToString();
                }
            } else {
                tbKb.Text = "0";
                FL_Cligno = true;
            }
        }

        /// <summary>
        /// Mirror of _Inc: stops at 0, and unreadable text restarts at 100.
        /// </summary>
        private void _Dec() {
            int theValue;
            if (int.TryParse(tbKb.Text, out theValue)) {
                if (theValue > 0) {
                    theValue--;
                    FL_Cligno = true;
                    tbKb.Text = theValue.ToString();
                }
            } else {
                tbKb.Text = "100";
                FL_Cligno = true;
            }
        }

        /// <summary>
        /// Runs on every edit, typed or set by code. For example "150" or "abc" sets FL_Error and
        /// shows "???" on bnAp, while "42" clears it and redraws the value.
        /// </summary>
        private void Kb_TextChanged(object sender, EventArgs e) {
            int theValue;
            if (int.TryParse(tbKb.Text, out theValue)) {
                if (theValue >= 0 && theValue <= 100) {
                    FL_Error = false;
                    Display(FL_Error, theValue);
                } else {
                    FL_Error = true;
                    Display(FL_Error, 0);
                }
            } else {
                FL_Error = true;
                Display(FL_Error, 0);
            }
        }
        /// <summary>
        /// Return is swallowed here so it adds no character, and the apply happens in Kb_KeyUp; the
        /// arrow keys step the value.
        /// </summary>
        private void Kb_KeyDown(object sender, KeyEventArgs e) {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return)) {
                e.SuppressKeyPress = true;
            } else if (e.KeyCode == Keys.Down) {
                _Dec();
                e.SuppressKeyPress = true;
            } else if (e.KeyCode == Keys.Up) {
                _Inc();
                e.SuppressKeyPress = true;
            }
        }
        private void Kb_KeyUp(object sender, KeyEventArgs e) {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return)) {
                Kbd_Enter();
            }
        }
        /// <summary>
        /// Lets only backspace and digits reach the box; every other character is dropped. '+'
        /// switches to A and '-' to B, each only when the other direction is current, recolouring
        /// the box and marking the change as pending.
        /// </summary>
        private void Kb_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 0x08) e.Handled = false;
            else if (e.KeyChar >= '0' && e.KeyChar <= '9') {
                FL_Cligno = true;
            } else {
                if (e.KeyChar == '+') {
                    if (!Sens_CdeNum == true) {
                        FL_Sens = !FL_Sens;
                        theFond = ColorSensA;
                        Display();
                        DisplaySens();
                        FL_Cligno = true;
                    }
                }
                if (e.KeyChar == '-') {
                    if (Sens_CdeNum == true) {
                        FL_Sens = !FL_Sens;
                        theFond = ColorSensB;
                        Display();
                        DisplaySens();
                        FL_Cligno = true;
                    }
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Reparses tbKb; an unreadable value is shown as an error with 0.
        /// </summary>
        private void Display() {
            if (!FL_InstallIsDone) return;
            int theValue;
            if (int.TryParse(tbKb.Text, out theValue)) {
                FL_Error = false;
                Display(FL_Error, theValue);
            } else {
                FL_Error = true;
                Display(FL_Error, 0);
            }
        }


        /// <summary>
        /// The background follows the FL_Error field rather than _erreur, so the call from
        /// Pwm_CdeNum keeps the colour chosen by the last validation. Only a Divider of 100 or 1
        /// writes bnAp: 100 gives two decimals as with the defaults, 1 an integer, e.g. MaxValue
        /// 2000 and value 25 give 2000 × 25 / 100 = 500. Any other Divider leaves the previous
        /// text.
        /// </summary>
        private void Display(bool _erreur, int _valeur) {
            tbKb.BackColor = FL_Error ? BadColor : theFond;
            if (_erreur) {
                bnAp.Text = "???";
                FL_Cligno = false;
                Conformite();
            } else {
                /* divider pour le pwm */
                if (Divider == 100) {
                    bnAp.Text = string.Format("{0:N2} {1} dir{2}",
                        (double)((float)MaxValue * _valeur / 100 / Divider), Unite,
                        Sens_CdeNum ? "A" : "B"
                        );
                }
                /* divider pour le courant */
                if (Divider == 1) {
                    bnAp.Text = string.Format("{0} {1} dir{2} ",
                        (int)((float)MaxValue * _valeur / 100 / Divider), Unite,
                        Sens_CdeNum ? "A" : "B"
                        );
                }
            }
        }
        /// <summary>
        /// The sender is told apart by its Top, so bnUp and bnDn must sit at different heights.
        /// MouseDown starts the repeat and MouseUp stops it; this Click then makes one more step,
        /// so a press shorter than one tick changes the value by one.
        /// </summary>
        private void UpDown_Click(object sender, EventArgs e) {
            int valeur = ((Button)sender).Top;
            if (valeur == bnUp.Top) {
                /* KeyDown */
                FL_StartInc = false;
                timer_incORdec.Enabled = false;
                _Inc();
            } else if (valeur == bnDn.Top) {
                /* KeyDown */
                FL_StartDec = false;
                timer_incORdec.Enabled = false;
                _Dec();
            }
        }
        private void UpDown_MouseDown(object sender, MouseEventArgs e) {
            int valeur = ((Button)sender).Top;
            if (valeur == bnUp.Top) {
                /* KeyDown */
                FL_StartInc = true;
                timer_incORdec.Enabled = true;
            } else if (valeur == bnDn.Top) {
                FL_StartDec = true;
                timer_incORdec.Enabled = true;
            }
        }
        /// <summary>
        /// Leaving stops the stepping, but the timer runs on, idle, until MouseUp disables it.
        /// </summary>
        private void UpDown_MouseLeave(object sender, System.EventArgs e) {
            int valeur = ((Button)sender).Top;
            if (valeur == bnUp.Top) {
                FL_StartInc = false;
            } else if (valeur == bnDn.Top) {
                FL_StartDec = false;
            }
        }

        /// <summary>
        /// Once the pointer moves outside the button, stepping stops and doesn't resume on return,
        /// since only a set flag is re-tested.
        /// </summary>
        private void UpDown_MouseMove(object sender, MouseEventArgs e) {
            int valeur = ((Button)sender).Top;
            if (valeur == bnUp.Top) {
                if (FL_StartInc) {
                    FL_StartInc = bnUp.ClientRectangle.Contains(e.Location);
                    return;
                }
            }
            if (valeur == bnDn.Top) {
                if (FL_StartDec) {
                    FL_StartDec = bnDn.ClientRectangle.Contains(e.Location);
                }
            }
        }

        /// <summary>
        /// Stops repeating and puts the focus back on tbKb.
        /// </summary>
        private void UpDown_MouseUp(object sender, MouseEventArgs e) {
            int valeur = ((Button)sender).Top;
            if (valeur == bnUp.Top) {
                /* KeyDown */
                timer_incORdec.Enabled = false;
                FL_StartInc = false;
                Conformite();
            } else if (valeur == bnDn.Top) {
                timer_incORdec.Enabled = false;
                FL_StartDec = false;
                Conformite();
            }
        }

        /// <summary>
        /// Runs every 125 ms while enabled; increment wins if both flags are set.
        /// </summary>
        private void _incORdec_Tick(object sender, EventArgs e) {
            if (FL_StartInc) {
                _Inc();
            } else if (FL_StartDec) {
                _Dec();
            }
        }
        /// <summary>
        /// cptCligno &amp; 2 changes every second tick, so with a 500 ms interval the label shows
        /// for two ticks and hides for two: count 1 visible, 2 and 3 hidden, 4 and 5 visible. When
        /// nothing is pending the label is hidden once and the count restarts at 0.
        /// </summary>
        private void _clignotement_Tick(object sender, EventArgs e) {
            /* si on est ici on a forcement une variable lb d'allumé */
            cptCligno++;
            if (FL_Cligno) {
                lbCligno.Visible = ((cptCligno & 0x02) == 0) ? true : false;
            } else {
                if (lbCligno.Visible == true) {
                    lbCligno.Visible = false;
                    cptCligno = 0;
                }
            }
        }
        /// <summary>
        /// A value in error is never sent; Enter reaches here from Kb_KeyUp.
        /// </summary>
        private void Kbd_Enter() {
            if (!FL_Error) {
                int theValue;
                if (int.TryParse(tbKb.Text, out theValue)) {
                    SendApply(theValue, Sens_CdeNum);
                    FL_Cligno = false;
                }
            }
        }
        /// <summary>
        /// Same rule as Kbd_Enter, then the focus goes back to tbKb.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e) {
            if (!FL_Error) {
                int theValue;
                if (int.TryParse(tbKb.Text, out theValue)) {
                    SendApply(theValue, Sens_CdeNum);
                    FL_Cligno = false;
                    Debug("[CDENUM].ApplyClick : a voir si conformite() est nécessaire");
                    Conformite();
                }
            }
        }
		private PtrApply _ptrApply = null;
        private void SendApply(int _valeur,bool _signe) {
            if (_ptrApply != null) _ptrApply(_valeur, _signe);
        }
        /// <summary>
        /// Toggles the direction and marks the change pending until applied.
        /// </summary>
        private void Sens_Click(object sender, EventArgs e) {
            FL_Sens = !FL_Sens;
            FL_Cligno = true;
            DisplaySens();
            theFond = Sens_CdeNum ? ColorSensA : ColorSensB;
            Display();
        }
        /// <summary>
        /// Used by the Sens_CdeNum setter: it sets no blink, and forces the tbKb background to the
        /// new direction colour.
        /// </summary>
        private void Sens_Proceed() {
            theFond = Sens_CdeNum ? ColorSensA : ColorSensB;
            Display();
            DisplaySens();
            Conformite(true);
        }

        /// <summary>
        /// The current direction's label turns black and its colour label is shown; the other turns
        /// grey and its colour label is hidden.
        /// </summary>
        private void DisplaySens() {
            if (FL_Sens) {
                lbSensA.ForeColor = Color.Black;
                lbCa.Visible = true;
                lbSensB.ForeColor = Color.DarkGray;
                lbCb.Visible = false;
            } else {
                lbSensB.ForeColor = Color.Black;
                lbCb.Visible = true;
                lbSensA.ForeColor = Color.DarkGray;
                lbCa.Visible = false;
            }
        }
        /// <summary>
        /// Returns focus to tbKb with nothing selected; a SelectionStart past the text end lands at
        /// the end, so the caret follows any value of up to three characters, 0 to 100.
        /// </summary>
        private void Conformite(bool _changeBackGround=false) {
            if(_changeBackGround) if (tbKb.BackColor != theFond) tbKb.BackColor = theFond;
            tbKb.Focus();
            tbKb.DeselectAll();
            tbKb.SelectionStart = 3;
        }
    }

}
