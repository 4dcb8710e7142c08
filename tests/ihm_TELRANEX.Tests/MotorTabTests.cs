/*
 * Tests the Motor tab against a Board created for each test, opening windows with Ui.Started and
 * reading registers back over the link with Ui.Link. Choose follows the user's path: show the tab,
 * press the motor choice button, pick an entry by its exact text, validate, and let the window
 * settle. Regs reads a run of registers and masks each one. The tests then compare them with the
 * database row, with the PI gains from miFormulaire_TELRANEX, or with values written to the board
 * by hand.
 */
using System;
using System.Windows.Forms;
using DaldeTia;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// The Motor tab against the board stand-in: a motor from the database or by hand, the factory
    /// settings and the Hall sensor polarity.
    /// </summary>
    public class MotorTabTests
    {
        static void ShowMotorTab(Ihm505 _ihm)
        {
            // Index 1 is the Motor tab, and the pump lets the tab change run.
            Ui.Get<TabControl>(_ihm, "TabCtrl").SelectedIndex = 1;
            Ui.Pump(200);
        }

        static void Choose(Ihm505 _ihm, string _motor)
        {
            ShowMotorTab(_ihm);
            Ui.Call(_ihm, "Bn_ChoixMoteur_Click", null, EventArgs.Empty);
            var cb = Ui.Get<ComboBox>(_ihm, "cb_motor");
            cb.DroppedDown = false;
            // FindStringExact returns -1 for an unknown name, which leaves no entry selected.
            cb.SelectedIndex = cb.FindStringExact(_motor);
            Ui.Call(_ihm, "Bn_Validation_M_Click", null, EventArgs.Empty);
            // Settle lets the validation finish before the caller reads any registers back.
            Ui.Settle(_ihm);
        }

        [Fact]
        public void Validation_writes_the_catalogue_motor_and_keeps_a_motor_set_by_hand()
        {
            // One Board serves both windows, so the second window reads what the first one left.
            using (var board = new Board())
            {
                using (var ihm = Ui.Started())
                {
                    Choose(ihm, "BL 57 mm 24 V 125 W");
                    // R, L, J, (f), NP, K, Jc: the database row in the low halves, the maxima kept
                    Assert.Equal(new[] { 46, 300, 11900, 10, 4, 4000, 0 }, Regs(ihm, 0x30, 7));
                    var calc = new miFormulaire_TELRANEX(new DebugViewer())
                    {
                        set_R = 46, set_L = 300, set_J = 11900, set_K = 4000, set_TSi = 50, set_TSs = 1000
                    };
                    calc.run();
                    // The calculator gets the same row and the sample times 50 and 1000. The mask
                    // of -1 keeps all 32 bits, so the negative I1 and S1 are compared whole.
                    Assert.Equal(new[] { calc._I0, calc._I1, calc._S0, calc._S1 }, Regs(ihm, 0x38, 4, -1));

                    // a motor that is in no catalogue, as another tool may leave it
                    foreach (string w in new[] { "W30000000C8", "W31000003E8", "W3200001388", "W3400000003", "W35000007D0", "W36000001F4" })
                        Ui.Link(ihm, w);
                    ihm.Close();
                }
                // The frames wrote R, L, J, NP, K and Jc and skipped 0x33: 0xC8 = 200, 0x3E8 =
                // 1000, 0x1388 = 5000, 3, 0x7D0 = 2000 and 0x1F4 = 500. These match no catalogue
                // row, so the window shows Manual Settings.
                using (var ihm = Ui.Started())
                {
                    ShowMotorTab(ihm);
                    Assert.Equal("Manual Settings", Ui.Get<ComboBox>(ihm, "cb_motor").SelectedItem);
                    var shown = Array.ConvertAll(new[] { "ud_R", "ud_L", "ud_J", "ud_npP", "ud_K", "ud_Jc" },
                                                 n => (int)Ui.Get<NumericUpDown>(ihm, n).Value);
                    Assert.Equal(new[] { 200, 1000, 5000, 3, 2000, 500 }, shown);

                    Choose(ihm, "Manual Settings");
                    // Validating Manual Settings writes the shown values back. Register 0x33 keeps
                    // its 10, since no frame wrote it.
                    Assert.Equal(new[] { 200, 1000, 5000, 10, 3, 2000, 500 }, Regs(ihm, 0x30, 7));
                    ihm.Close();
                }
            }
        }

        [Fact]
        public void Factory_settings_reset_the_board_and_leave_no_motor()
        {
            using (var board = new Board())
            using (var ihm = Ui.Started())
            {
                Choose(ihm, "Factory Settings");
                // R34 holds NP, and its low half is zero after the factory reset.
                Assert.Equal(0u, Ui.Link(ihm, "R34") & 0xFFFF);
                ShowMotorTab(ihm);
                Assert.Equal("Factory Settings", Ui.Get<ComboBox>(ihm, "cb_motor").SelectedItem);
                ihm.Close();
            }
        }

        [Fact]
        public void Hall_polarity_writes_the_complement_and_shows_the_board_code()
        {
            using (var board = new Board())
            using (var ihm = Ui.Started())
            {
                ShowMotorTab(ihm);
                var nominal = Ui.Get<RadioButton>(ihm, "rb_hsp_nominal");
                var reverse = Ui.Get<RadioButton>(ihm, "rb_hsp_reverse");
                // Before the board's code is read, the nominal label shows code 0.
                Assert.Equal("Nominal (0)", nominal.Text);

                // The handler is called directly, so Checked is first set to the state a click
                // would leave.
                reverse.Checked = true;
                Ui.Call(ihm, "rb_hsp_Click", reverse, EventArgs.Empty);
                // Reverse writes 0x07 in the top byte of R25, and nominal writes 0.
                Assert.Equal(0x07000000u, Ui.Link(ihm, "R25"));
                nominal.Checked = true;
                Ui.Call(ihm, "rb_hsp_Click", nominal, EventArgs.Empty);
                Assert.Equal(0u, Ui.Link(ihm, "R25"));

                // a board that holds a reverse code: read by the follow-up, shown on the Motor tab
                Ui.Link(ihm, "W2503000000");
                Ui.Get<TabControl>(ihm, "TabCtrl").SelectedIndex = 2;
                // The follow-up reads the register once tab 2 is selected. The pump ends as soon
                // as myMIBL holds a nonzero HW_POLARITY, with 3000 as the limit.
                Ui.Pump(3000, () => Ui.Get<MIBL>(ihm, "myMIBL")[MIBL._L.HW_POLARITY] != 0);
                ShowMotorTab(ihm);
                // With board code 3, the reverse button is checked and the two labels show 3 for
                // reverse and 4 for nominal.
                Assert.True(reverse.Checked);
                Assert.Equal("Reverse (3)", reverse.Text);
                Assert.Equal("Nominal (4)", nominal.Text);
                ihm.Close();
            }
        }

        /// <summary>Registers _first.. read through the link, masked (the setting: low half).</summary>
        static int[] Regs(Ihm505 _ihm, int _first, int _count, int _mask = 0xFFFF)
        {
            var low = new int[_count];
            // Register names are two uppercase hex digits, so 0x30 + 10 gives R3A. The default
            // mask keeps the low half.
            for (int i = 0; i < _count; i++) low[i] = (int)Ui.Link(_ihm, "R" + (_first + i).ToString("X2")) & _mask;
            return low;
        }
    }
}
