/*
 * Binds a scroll bar and a text box found on one panel into one bounded integer input, converting
 * between the stored raw value and its displayed text. Set loads the range, format and position
 * and resets the state; after that, moving the scroll bar rewrites the text, and every text change
 * is parsed back to move the scroll bar and update Value. FL_InUpdate breaks the loop between the
 * two controls' events, while FL_Error and FL_Modif decide when the signal delegate fires, so
 * repeated edits in the same state raise it only once.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ihm_TELRANEX {
    /// <summary>
    /// Setpoint input over one designer panel holding an HScrollBar, a TextBox and two Labels
    /// tagged "titre" and "unite". The scroll bar and the text stay in step. A title such as
    /// "Voltage|00.00" shows the device value in hundredths with that format (Scale false); a
    /// title without '|' shows the raw value (Scale true). The signal reports transitions to
    /// UpDown_CheckApply: 2 on becoming invalid, 1 on a first valid change or on becoming valid
    /// again, 0 when the change is acknowledged.
    /// </summary>
    public class MyUpDown {
        public delegate void TypeDelegate_Debug(string _letexte);
        public delegate void TypeDelegate_Signal(int _stateCorrect);

        #region Les Variables Globales
        private TypeDelegate_Debug _unDebugPtr = null;
        public TypeDelegate_Debug SetDebug { set => _unDebugPtr = value; }
        private void Debug(string _letexte) {
            if (_unDebugPtr != null) _unDebugPtr(_letexte);
        }
        private TypeDelegate_Signal _unSignalPtr = null;
        public TypeDelegate_Signal SetSignal { set => _unSignalPtr = value; }
        private void Signal(int _stateCorrect) {
            if (_unSignalPtr != null) _unSignalPtr(_stateCorrect);
        }

        private readonly Panel thePanel;
        private HScrollBar hsb;
        private TextBox tb;
        private Label lbTitre;
        private Label lbUnite;

        private string _Format;
        private string _Unite = string.Empty;
        private bool _Scale = true;
        private int _MaxValue;
        private int _Value;
        private bool FL_Error;
        private bool FL_Modif;
        private bool FL_InUpdate;
        #endregion

        /// <summary>
        /// Keeps the last scroll bar and text box found among the panel's children; if either is
        /// absent the lines below throw NullReferenceException, and a non-Label control tagged
        /// "titre" or "unite" makes the cast throw.
        /// </summary>
        public MyUpDown(Panel _panel) {
            thePanel = _panel;
            foreach (Control _ctrl in _panel.Controls) {
                if (_ctrl is HScrollBar) hsb = (HScrollBar)_ctrl;
                if (_ctrl is TextBox) tb = (TextBox)_ctrl;
                if ("titre".Equals(_ctrl.Tag)) lbTitre = (Label)_ctrl;
                if ("unite".Equals(_ctrl.Tag)) lbUnite = (Label)_ctrl;
            }
            // Steps of 1 let every raw value be reached with the arrows or with track clicks.
            hsb.SmallChange = 1;
            hsb.LargeChange = 1;
            hsb.ValueChanged += Hsb_ValueChanged;
            tb.TextChanged += Tb_TextChanged;
        }

        public Color InputColor { set => tb.BackColor = value; }
        public bool Visible { set => thePanel.Visible = value; }
        public int Value { get => _Value; }
        public bool Scale { get => _Scale; }
        public string Unite { get => _Unite; }

        public void Set(string _titre, string _unite, int _max, int _value, Point _where) {
            string[] parts = _titre.Split('|');
            lbTitre.Text = parts[0];
            // For "Voltage|00.00" the split gives two parts, so Scale is false and the format is
            // "00.00"; a title without '|' gives one part and shows plain integers.
            _Scale = parts.Length < 2;
            _Format = _Scale ? "0" : parts[1];
            _Unite = _unite;
            lbUnite.Text = _unite;
            _MaxValue = _max;
            // Clamps to 0.._max, so 3000 with _max 2400 gives 2400; with a negative _max the
            // result is 0, matching the scroll bar maximum clamped to 0 below.
            _Value = Math.Max(0, Math.Min(_value, _max));

            // Both handlers return early while this flag is set, so loading the controls counts
            // neither as a user change nor as a signal.
            FL_InUpdate = true;
            hsb.Minimum = 0;
            hsb.Maximum = Math.Max(_max, 0);
            hsb.Value = _Value;
            tb.Text = Texte(_Value);
            tb.ForeColor = Color.Black;
            FL_InUpdate = false;

            FL_Modif = false;
            // Reloading clears a pending error, so the listener gets 1 to leave the invalid state.
            if (FL_Error) { FL_Error = false; Signal(1); }

            thePanel.Location = _where;
            thePanel.Visible = true;
        }

        public void Acquit_Modif() {
            // Signals 0 only when a change is pending, and re-arms the next valid edit to signal
            // 1.
            if (FL_Modif) { FL_Modif = false; Signal(0); }
        }

        private string Texte(int _raw) {
            // The unscaled display divides by 100 in the invariant culture: raw 1234 with format
            // "00.00" shows "12.34".
            return _Scale ? _raw.ToString() : (_raw / 100.0).ToString(_Format, CultureInfo.InvariantCulture);
        }

        private bool Lire(string _texte, out int _raw) {
            _raw = 0;
            double lu;
            // A comma is turned into a dot, so both decimal separators are accepted.
            if (!double.TryParse(_texte.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out lu)) return false;
            lu = _Scale ? lu : lu * 100.0;
            // Rejects values that are not whole raw units, negatives, and anything above
            // _MaxValue: "12.5" unscaled gives 1250 and passes if _MaxValue is at least 1250,
            // while "12.505" leaves a fraction and fails.
            if (lu != Math.Round(lu) || lu < 0 || lu > _MaxValue) return false;
            _raw = (int)lu;
            return true;
        }

        private void Hsb_ValueChanged(object sender, EventArgs e) {
            if (FL_InUpdate) return;
            // Writing the text raises Tb_TextChanged, which parses it back and updates _Value and
            // the signal state.
            tb.Text = Texte(hsb.Value);
        }

        private void Tb_TextChanged(object sender, EventArgs e) {
            if (FL_InUpdate) return;
            int raw;
            if (!Lire(tb.Text, out raw)) {
                tb.ForeColor = Color.Red;
                // Signal 2 fires only on the first invalid text, and _Value keeps the last valid
                // number.
                if (!FL_Error) { FL_Error = true; Signal(2); }
                Debug("updown invalid : " + tb.Text);
                return;
            }
            tb.ForeColor = Color.Black;
            _Value = raw;
            // The guard keeps Hsb_ValueChanged from rewriting the text the user is still typing.
            FL_InUpdate = true;
            hsb.Value = raw;
            FL_InUpdate = false;
            // Signals 1 on leaving the error state or on the first valid change after Set or
            // Acquit_Modif; later valid edits stay silent.
            if (FL_Error || !FL_Modif) { FL_Error = false; FL_Modif = true; Signal(1); }
            Debug("updown value : " + raw.ToString());
        }
    }
}
