using System;
using System.IO;
using System.Windows.Forms;
using DaldeTia;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// The viewers opened from the main window: the In/Out view and the debug viewer.
    /// </summary>
    public class ViewerTests
    {
        [Fact]
        public void InOut_view_shows_the_board_inputs_and_follows_a_change()
        {
            using (var board = new Board())
            using (var ihm = Ui.Started())
            {
                var view = Ui.Get<Mibl_ViewInOut>(ihm, "my_ViewINOUT");
                var stop = Ui.Get<Label>(view, "lb_STOP");
                var ana = Ui.Get<Label>(view, "lb_INANA");
                var views = Ui.Get<int[]>(view, "Views");       // 1 = lit, 2 = dark
                Ui.Call(ihm, "p_InOut_Click", null, EventArgs.Empty);
                Ui.Pump(3000, () => ana.Text == "2.00V");
                Assert.True(view.Visible);
                Assert.Equal("active 0V", stop.Text);
                Assert.Equal("2.00V", ana.Text);
                Assert.Equal(new[] { 1, 2, 1 }, new[] { views[1], views[2], views[3] });

                Assert.False(Ui.Get<MiComm_2019>(ihm, "my_Dial").Send("W4110100000"));  // STOP_IN up, halls 000
                Ui.Pump(5000, () => stop.Text == "inactive 5V");
                Assert.Equal("inactive 5V", stop.Text);
                Assert.Equal(new[] { 2, 2, 2 }, new[] { views[1], views[2], views[3] });
                view.View(false);
                ihm.Close();
            }
        }

        [Fact]
        public void Debug_viewer_opens_with_debug_file_and_prints_the_upload_table()
        {
            using (var board = new Board())
            using (var ihm = StartedWithDebugViewer())
            {
                var dbg = Ui.Get<DebugViewer>(ihm, "my_dbg");
                try
                {
                    Assert.True(dbg.Visible);
                    Ui.Call(ihm, "FromDialogueView", "$upload");
                    string text = Ui.Get<TextBox>(dbg, "ed_dbg").Text;
                    Assert.Contains("     00000000 00000001 00000002", text);
                    Assert.Contains("00   00F50001 39323435 00000200 " + board.Serial.ToString("X8"), text);
                    Assert.Contains("04   00000000 05008066 00000960 00000023", text);
                    Assert.Contains("0F   00000000 00000000", text);
                }
                finally
                {
                    dbg.Dispose();      // no FormClosing, so no modal MessageBox
                }
                ihm.Close();
            }
        }

        /// <summary>
        /// The main window started with debug.byMN in the working folder, so its DebugViewer is on.
        /// </summary>
        static Ihm505 StartedWithDebugViewer()
        {
            string file = Path.Combine(Environment.CurrentDirectory, "debug.byMN");
            File.WriteAllText(file, "");
            try { return Ui.Started(); }
            finally { File.Delete(file); }
        }
    }
}
