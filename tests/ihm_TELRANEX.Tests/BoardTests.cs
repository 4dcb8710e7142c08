/*
 * Drives the main window against a serial board opened on board.Port, covering identification,
 * group scans, writes, error reporting, automatic port search, the register window and the upload
 * command. Each test creates its own board and window in using blocks, so the port and the form
 * are released even when an assertion fails. Private fields and methods are reached by name
 * through the Ui helpers, so renaming them in the window breaks these tests at run time rather
 * than at compile time.
 */
using System.Linq;
using System.Windows.Forms;
using DaldeTia;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// The link (MiComm_2019) and the register model against the board stand-in over a pty,
    /// joined by the main window as the program joins them.
    /// </summary>
    public class BoardTests
    {
        [Fact]
        public void Identify_scan_write_read_and_error_over_the_link()
        {
            using (var board = new Board())
            using (var ihm = new Ihm505())
            {
                var dial = Ui.Get<MiComm_2019>(ihm, "my_Dial");
                var mibl = Ui.Get<MIBL>(ihm, "myMIBL");
                var data = Ui.Get<miResData>(ihm, "my_Data");

                // The identification must match the window's text exactly, including the port in
                // brackets, and the product register read in this step is compared as a string.
                Assert.True((bool)Ui.Call(ihm, "CheckDial", board.Port));
                string ident = (string)Ui.Call(ihm, "BuildIdentificationString", board.Port, false);
                Assert.Equal(" MIBL5010 driver brushless   sn 20250001  [ " + board.Port + " ]", ident);
                Assert.Equal("9245", mibl[MIBL._L.PRODUCT, false]);

                // The port is opened through the link before the constant group is scanned for the
                // board's limits.
                Assert.True(dial.OpenSucceed(board.Port));
                mibl.Scan(MIBL.GroupeList.CTE);
                Assert.Equal(2400, mibl[MIBL._L.U_MAX]);
                Assert.Equal(500, mibl[MIBL._L.I_MAX]);
                Assert.Equal(50, mibl[MIBL._L.TS_I]);

                // Writing MODE and then scanning the status group must read the same word back,
                // with SIGNED_nABS expected to be 1.
                mibl.Write(MIBL._L.MODE, new miResData(0x00008023));
                mibl.Scan(MIBL.GroupeList.STA);
                Assert.Equal(0x00008023, mibl[MIBL._L.MODE]);
                Assert.Equal(1, mibl[MIBL._L.SIGNED_nABS]);

                // Send returns true for a refused command, so the refusal is seen only through the
                // window's Comm_Error flag.
                Assert.True(dial.Send("R2G"));          // refused by the board: "!>"
                Assert.True(Ui.Get<bool>(ihm, "Comm_Error"));
                // A plain read returns false here and leaves its value in my_Data, which must
                // equal the board's serial.
                Assert.False(dial.Send("R03"));
                Assert.Equal(board.Serial, data.Value);
                dial.Close();
            }
        }

        [Fact]
        public void Driver_search_lists_and_validates_the_one_board()
        {
            using (var board = new Board())
            using (var ihm = new Ihm505())
            {
                // Showing the form starts the port search; the pump runs until FL_IsCOM_Selected
                // becomes true, with 30000 as its limit.
                ihm.Show();
                Ui.Pump(30000, () => Ui.Get<bool>(ihm, "FL_IsCOM_Selected"));
                var list = Ui.Get<ListBox>(ihm, "lb_Select").Items.Cast<string>().ToArray();
                Assert.Contains(" MIBL5010 driver brushless   sn 20250001  [ " + board.Port + " ]", list);
                Assert.True(Ui.Get<bool>(ihm, "FL_IsCOM_Selected"));
                Assert.Equal(board.Port, Ui.Get<MiComm_2019>(ihm, "my_Dial").PortName);
                // once read, the follow-up opens the Motor tab
                Ui.Pump(10000, () => Ui.Get<bool>(ihm, "f_FirstDispaySTA_IsDone"));
                Assert.Equal(1, Ui.Get<TabControl>(ihm, "TabCtrl").SelectedIndex);
                ihm.Close();
            }
        }

        [Fact]
        public void Register_window_Send_writes_the_register()
        {
            using (var board = new Board())
            using (var ihm = new Ihm505())
            {
                var dial = Ui.Get<MiComm_2019>(ihm, "my_Dial");
                Assert.True(dial.OpenSucceed(board.Port));
                var rw = Ui.Get<MIBL_DataRW_View>(ihm, "Data_RW");
                // Opens the register window, and the pump lets its panels load before the first
                // one is taken.
                rw.View(true);
                Ui.Pump(500);
                var panel = ((object[])Ui.Get<object>(rw, "All_TheAddOn"))[0];   // register 0x41
                // Data is a non-public property set by reflection, then the send handler is called
                // directly as if its button had been clicked.
                panel.GetType().GetProperty("Data", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(panel, 0x12345678);
                Ui.Call(panel, "Bn_send_Click", null, System.EventArgs.Empty);

                // The board's register R41 is read through Ui.Link to confirm that the write went
                // out over the link.
                Assert.Equal(0x12345678u, Ui.Link(ihm, "R41"));

                // a format typed past the last one wraps to the first
                var format = Ui.Get<NumericUpDown>(panel, "ud_Format");
                format.Text = "B";
                // Value 1 is shown as HEXA in the format text box.
                Assert.Equal(1m, format.Value);
                Assert.Equal("HEXA", Ui.Get<TextBox>(panel, "tb_Format").Text);
                // from UINT, a new register goes back to hex and waits for its value, locked
                format.Value = 3;
                // Changing the register locks the format selector and clears auto-scan until the
                // read finishes; the pump waits for the unlock, and the hex box then shows the
                // value read.
                Ui.Get<NumericUpDown>(panel, "ud_registre").Value = 0x42;
                Assert.False(format.Enabled);
                Assert.False(Ui.Get<CheckBox>(panel, "ck_AutoScan").Checked);
                Ui.Pump(3000, () => format.Enabled);
                Assert.Equal("00000960", Ui.Get<TextBox>(panel, "tb_Hex").Text);
                rw.View(false);
                dial.Close();
            }
        }

        [Fact]
        public void Upload_command_reads_every_register()
        {
            using (var board = new Board())
            using (var ihm = new Ihm505())
            {
                var dial = Ui.Get<MiComm_2019>(ihm, "my_Dial");
                Assert.True(dial.OpenSucceed(board.Port));
                // The dialogue command is fed in as if typed; raw is then checked by register
                // address against the product code, the serial and a constant register.
                Ui.Call(ihm, "FromDialogueView", "$upload");
                var raw = Ui.Get<int[]>(Ui.Get<MIBL>(ihm, "myMIBL"), "BinaireBrut");
                Assert.Equal(0x39323435, raw[0x01]);
                Assert.Equal((int)board.Serial, raw[0x03]);
                Assert.Equal(2400, raw[0x42]);
                dial.Close();
            }
        }
    }
}
