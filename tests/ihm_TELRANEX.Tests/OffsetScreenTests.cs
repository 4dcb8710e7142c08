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
                var mibl = Ui.Get<MIBL>(ihm, "myMIBL");
                // ANALOG_R22: gain byte 1 (1.25), hysteresis 51 (20 %), positive 0x80, negative 0x40.
                const int word = 0x01338040;
                mibl[MIBL._L.ANALOG_R22] = word;

                Ui.Call(ihm, "ReglageOffset_Start", 0x12000, 0);
                Assert.Equal(1.25f, Ui.Get<float>(ihm, "Gain"));
                Assert.Equal(1, Ui.Get<ComboBox>(ihm, "cb_gain").SelectedIndex);
                Assert.Equal(20, Ui.Get<int>(ihm, "Hysteresis"));
                Assert.Equal(20, Ui.Get<ComboBox>(ihm, "cb_Hyst").SelectedIndex);

                Ui.Call(ihm, "ReglageOffset_Apply");
                Assert.Equal(word, mibl[MIBL._L.ANALOG_R22]);
                ihm.Close();
            }
        }
    }
}
