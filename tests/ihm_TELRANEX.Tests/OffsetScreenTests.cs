/*
 * Checks the offset screen without a board. The test stores an ANALOG_R22 word in myMIBL and
 * starts the offset setting. It checks that the gain and hysteresis go into fields and combo
 * boxes, that the live line shows the board's command, and that Apply with nothing changed writes
 * the same word back.
 */
using System.Linq;
using System.Windows.Forms;
using DaldeTia;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    public class OffsetScreenTests
    {
        [Fact]
        public void Shows_the_board_gain_and_hysteresis_and_an_unchanged_Apply_keeps_them()
        {
            using (var ihm = new Ihm505())
            {
                ihm.Show();
                Ui.Pump(300);
                var grille = Ui.Get<object>(ihm, "Grille");   // defined for ±5 V by ±100 %
                Assert.Equal(new[] { 600, 1110 }, new[] { "On_X", "On_Y" }.Select(a => (int)grille.GetType().GetProperty(a).GetValue(grille)));
                var mibl = Ui.Get<MIBL>(ihm, "myMIBL");
                // ANALOG_R22: gain byte 1 (1.25), hysteresis 51 (20 %), positive 0x80, negative 0x40.
                const int word = 0x01338040;
                mibl[MIBL._L.ANALOG_R22] = word;

                // ReglageOffset_Start takes its gain and hysteresis from the stored word, so the
                // word is set first. The index of cb_Hyst equals the hysteresis percent.
                Ui.Call(ihm, "ReglageOffset_Start", 0x12000, 0);
                Assert.Equal(1.25f, Ui.Get<float>(ihm, "Gain"));
                Assert.Equal(1, Ui.Get<ComboBox>(ihm, "cb_gain").SelectedIndex);
                Assert.Equal(20, Ui.Get<int>(ihm, "Hysteresis"));
                Assert.Equal(20, Ui.Get<ComboBox>(ihm, "cb_Hyst").SelectedIndex);

                // the live line shows the board's own command: 103 = 40 %, direction A
                mibl[MIBL._L.HW_INPUT] = 0x05008066;           // ANA_IN 102, in the dead band
                mibl[MIBL._L.STATUS_CMD] = 0x00010167;         // DIRECTION_CMD 1, INPUT_CMD 103
                Ui.Call(ihm, "Refresh_OffsetGraph");
                Assert.Equal("040%", Ui.Get<Label>(ihm, "lro_cons").Text);
                // The input 102 is in the dead band, so the line before setting shows 000% while
                // the live command shows 040%.
                Assert.Equal("000%", Ui.Get<Label>(ihm, "l_beforesetting").Text);

                // Apply rebuilds ANALOG_R22 from the screen, so an unchanged screen must give
                // 0x01338040 again.
                Ui.Call(ihm, "ReglageOffset_Apply");
                Assert.Equal(word, mibl[MIBL._L.ANALOG_R22]);
                ihm.Close();
            }
        }
    }
}
