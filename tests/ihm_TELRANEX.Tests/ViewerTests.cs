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

                Ui.Link(ihm, "W4110100000");  // STOP_IN up, halls 000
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
            WithDebugViewer((ihm, dbg, ed) =>
            {
                Assert.True(dbg.Visible);
                Ui.Call(ihm, "FromDialogueView", "$upload");
                Assert.Contains("     00000000 00000001 00000002", ed.Text);
                Assert.Contains("00   00F50001 39323435 00000200 " + 20250001.ToString("X8"), ed.Text);
                Assert.Contains("04   00000000 05008066 00000960 00000023", ed.Text);
                Assert.Contains("0F   00000000 00000000", ed.Text);
            });
        }

        [Fact]
        public void Map_command_lists_the_status_entries_before_and_after_the_merge()
        {
            WithDebugViewer((ihm, dbg, ed) =>
            {
                ed.Clear();
                Ui.Call(ihm, "FromDialogueView", "$map");
                // the 24 STA entries, listed before and after the merge; an O0 entry shares its R0's slot
                Assert.Equal(48, System.Text.RegularExpressions.Regex.Matches(ed.Text, "NTR= ").Count);
                Assert.Contains("name= ANA_OFFSET                adr=21 T=47(O0        )  DATA=  6   NTR= False]", ed.Text);
            });
        }

        /// <summary>
        /// Runs _job on the main window started with debug.byMN in the working folder, so its
        /// DebugViewer is on, with the board stand-in (serial 20250001). The viewer is disposed
        /// after: a close asks through a modal MessageBox.
        /// </summary>
        static void WithDebugViewer(Action<Ihm505, DebugViewer, TextBox> _job)
        {
            string file = Path.Combine(Environment.CurrentDirectory, "debug.byMN");
            using (var board = new Board())
            {
                Ihm505 ihm;
                File.WriteAllText(file, "");
                try { ihm = Ui.Started(); }
                finally { File.Delete(file); }
                using (ihm)
                {
                    var dbg = Ui.Get<DebugViewer>(ihm, "my_dbg");
                    try { _job(ihm, dbg, Ui.Get<TextBox>(dbg, "ed_dbg")); }
                    finally { dbg.Dispose(); }
                    ihm.Close();
                }
            }
        }
    }
}
