using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DaldeTia;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// The Settings tab against the board stand-in, once the main window has validated the board.
    /// The test's own reads and writes on the link (Ui.Link) run on the window's thread between
    /// two pumps, so no follow-up tick (a WinForms timer) can run in the middle of one.
    /// </summary>
    public class SettingsTabTests
    {
        static string Text(object _o, string _name) { return Ui.Get<Control>(_o, _name).Text; }

        /// <summary>The started window, on the Settings tab as a user opens it.</summary>
        static Ihm505 Started()
        {
            var ihm = Ui.Started();
            Ui.Get<TabControl>(ihm, "TabCtrl").SelectedIndex = 2;
            Ui.Pump(200);
            return ihm;
        }

        /// <summary>The control that a mouse would hit at a point of the screen.</summary>
        static Control At(Ihm505 _ihm, Point _screen)
        {
            Control c = _ihm;
            for (Control next; (next = c.GetChildAtPoint(c.PointToClient(_screen), GetChildAtPointSkip.Invisible)) != null; ) c = next;
            return c;
        }

        /// <summary>A click on an on/off switch (MiOn_Off), at x in the switch, as the mouse gives it.</summary>
        static void ClickSwitch(Ihm505 _ihm, string _label, int _x)
        {
            var sw = Ui.Get<Control>(_ihm, _label);
            Cursor.Position = sw.PointToScreen(new Point(_x, 20));
            Ui.Call(_ihm, "InvokeOnClick", sw, EventArgs.Empty);
        }

        [Fact]
        public void Follow_up_shows_supply_current_speed_and_stop_lamp_from_the_board()
        {
            using (var board = new Board())
            using (var ihm = Started())
            {
                Assert.Equal("24.00V", Text(ihm, "Vcc_value"));
                Assert.Equal("00.85A", Text(ihm, "Imot_value"));
                Assert.Equal("150", Text(ihm, "Vitesse"));
                Assert.Equal("off", Text(ihm, "label32"));          // STOP_IN, bit 20 of 0x41 clear

                Ui.Link(ihm, "W42000009C4");                           // 2500 = 25.00 V
                Ui.Link(ihm, "W4105108066");                           // bit 20 set
                Ui.Pump(5000, () => Text(ihm, "label32") == "on");
                Assert.Equal("25.00V", Text(ihm, "Vcc_value"));
                Assert.Equal("on", Text(ihm, "label32"));
                ihm.Close();
            }
        }

        [Fact]
        public void Digital_command_sets_mode_bit_28_and_writes_enable_setpoint_and_direction()
        {
            using (var board = new Board())
            using (var ihm = Started())
            {
                ClickSwitch(ihm, "mi_onoff_1", 20);                 // digital command on
                Ui.Pump(5000, () => Ui.Get<Control>(ihm, "p_Enable").Visible && !Ui.Get<bool>(ihm, "FL_Need1stSuivi"));
                Assert.Equal(0x1000000Cu, Ui.Link(ihm, "R21"));

                ClickSwitch(ihm, "mi_onoff_2", 20);                 // enable on
                var num = Ui.Get<MiCdeNumVisuAna>(ihm, "CdeNum_VisuAna");
                Ui.Get<TextBox>(num, "tbKb").Text = "50";           // 50 % = 127
                Ui.Get<Button>(num, "bnSens").PerformClick();       // direction B
                Ui.Get<Button>(num, "bnAp").PerformClick();
                Ui.Pump(1600);
                Assert.Equal(0x0001017Fu, Ui.Link(ihm, "R81"));
                Assert.True(Ui.Get<MiOn_Off>(ihm, "EnableCmdNum").Check);
                ihm.Close();
            }
        }

        [Fact]
        public void Input_range_minus5_plus5_sets_signed_bit_and_preset_and_0_5_clears_it()
        {
            using (var board = new Board())
            using (var ihm = Started())
            {
                ClickSwitch(ihm, "mi_onoff_3", 20);                 // -5..+5 V
                Assert.Equal(0x0000800Cu, Ui.Link(ihm, "R21"));
                Assert.Equal(0x04008080u, Ui.Link(ihm, "R22"));        // gain x2, no hysteresis, offsets at 128
                Ui.Pump(1600);
                Assert.True(Ui.Get<MiOn_Off>(ihm, "nAbs_Signed").Check);

                ClickSwitch(ihm, "mi_onoff_3", 120);                // 0..5 V
                Assert.Equal(0x0000000Cu, Ui.Link(ihm, "R21"));
                Assert.Equal(0x00000000u, Ui.Link(ihm, "R22"));
                ihm.Close();
            }
        }

        [Fact]
        public void Pid_window_agrees_with_the_board_applies_C1_C3_and_refuses_C1_0()
        {
            using (var board = new Board())
            using (var ihm = Started())
            {
                Ui.Get<Button>(ihm, "bn_PID").PerformClick();
                var pid = Ui.Get<Form>(ihm, "my_GestionPID");
                var apply = Ui.Get<Button>(pid, "bn_ApplyPID");
                Ui.Pump(5000, () => apply.Enabled);
                // computed (left) and board (right) gains are the same: every C is 1
                Assert.Equal(Text(pid, "l_KIGH"), Text(pid, "l_KIDH"));
                Assert.Equal(Text(pid, "l_KSGB"), Text(pid, "l_KSDB"));
                foreach (var c in new[] { "ud_C1", "ud_C2", "ud_C3", "ud_C4" })
                    Assert.Equal(1m, Ui.Get<NumericUpDown>(pid, c).Value);

                // Kp x1.5 (current) and x0.5 (speed), same Ti: each pair scales alike, truncated from
                // float: 1.5 x (5262168, -4790929), 0.5 x (13060, -12073)
                Ui.Get<NumericUpDown>(pid, "ud_C1").Value = 1.5m;
                Ui.Get<NumericUpDown>(pid, "ud_C3").Value = 0.5m;
                apply.PerformClick();
                var written = new[] { Ui.Link(ihm, "R38"), Ui.Link(ihm, "R39"), Ui.Link(ihm, "R3A"), Ui.Link(ihm, "R3B") };
                Assert.Equal(new[] { 7893252u, unchecked((uint)-7186394), 6530u, unchecked((uint)-6036) }, written);

                Ui.Get<NumericUpDown>(pid, "ud_C1").Text = "0";
                Assert.Equal(0.01m, Ui.Get<NumericUpDown>(pid, "ud_C1").Value);   // the box's minimum
                apply.PerformClick();
                Assert.Equal(written, new[] { Ui.Link(ihm, "R38"), Ui.Link(ihm, "R39"), Ui.Link(ihm, "R3A"), Ui.Link(ihm, "R3B") });
                Assert.True(Ui.Get<Control>(pid, "p_Warming").Visible);

                // board pairs with no gain (I0 = I1): the board side stays blank beside the warning
                var mibl = Ui.Get<MIBL>(ihm, "myMIBL");
                mibl[MIBL._L.I0] = mibl[MIBL._L.I1] = 100;
                Ui.Call(pid, "Bn_Refresh_Click", null, EventArgs.Empty);
                Assert.Equal("", Text(pid, "l_KIDH"));
                Assert.Equal("", Text(pid, "l_KSDH"));
                pid.Dispose();
                ihm.Close();
            }
        }

        [Fact]
        public void Speed_control_apply_keeps_the_settings_through_a_refresh_and_a_second_apply()
        {
            using (var board = new Board())
            using (var ihm = Started())
            {
                Ui.Get<RadioButton>(ihm, "rb_CmdeVitesse").PerformClick();
                Input(ihm, "p_Consigne").Text = "400";
                Input(ihm, "p_Acceleration").Text = "800";
                Input(ihm, "p_SaturationCourant").Text = "03.00";
                Ui.Call(ihm, "Bn_ModeApply", null, EventArgs.Empty);
                Ui.Settle(ihm);
                // speed, its acceleration, the voltage and current limits (settings in W0)
                var words = new[] { "R2B", "R2E", "R28", "R29" };
                Assert.Equal(new[] { 400u, 800u, 1200u, 300u }, words.Select(r => Ui.Link(ihm, r) & 0xFFFF));
                Assert.Equal(2u, Ui.Link(ihm, "R21") >> 24 & 0xF);

                Ui.Call(ihm, "Bn_Refresh_Click", null, EventArgs.Empty);
                Ui.Settle(ihm);
                Assert.True(Ui.Get<RadioButton>(ihm, "rb_CmdeVitesse").Checked);
                Assert.Equal(new[] { "400", "800", "12.00", "03.00" },
                             new[] { "p_Consigne", "p_Acceleration", "p_SaturationTension", "p_SaturationCourant" }.Select(p => Input(ihm, p).Text));

                Ui.Call(ihm, "Bn_ModeApply", null, EventArgs.Empty);
                Ui.Settle(ihm);
                Assert.Equal(new[] { 400u, 800u, 1200u, 300u }, words.Select(r => Ui.Link(ihm, r) & 0xFFFF));
                ihm.Close();
            }
        }

        [Fact]
        public void Default_strip_lies_under_the_mode_panel_and_its_corner_acknowledges_a_fault()
        {
            using (var board = new Board())
            using (var ihm = Started())
            {
                var strip = Ui.Get<MiViewer32bits>(ihm, "DefaultViewver");
                Assert.True(strip.Where.Y >= Ui.Get<Control>(ihm, "p_mode").Bottom);
                var pid = Ui.Get<Button>(ihm, "bn_PID");
                Assert.Same(pid, At(ihm, pid.PointToScreen(new Point(pid.Width / 2, pid.Height / 2))));

                Ui.Link(ihm, "W5200000010");                        // a fault
                Ui.Pump(3000, () => Ui.Get<MIBL>(ihm, "myMIBL")[MIBL._L.DEFAULT] != 0);
                var corner = At(ihm, Ui.Get<Control>(strip, "coin_").PointToScreen(new Point(6, 10)));
                Ui.Call(ihm, "InvokeOnClick", corner, EventArgs.Empty);
                Assert.Equal(0u, Ui.Link(ihm, "R52"));

                // out of default mode, as Change leaves it, a fault no longer reddens the corner
                Ui.Link(ihm, "W5200000010");
                Ui.Pump(3000, () => corner.BackColor == Color.Red);
                strip.Change("DEFAULT", Ui.Get<string[]>(strip, "Descripteur"), 0x10);
                Assert.Equal(Color.Gainsboro, corner.BackColor);

                // the host's view kind takes effect, and a part of the body repaints as the whole does
                strip.Kov = MiViewer32bits.KindOfView.FullVerticalDown;
                var body = Ui.Get<Label>(strip, "corps_");
                Assert.Equal(453, body.Height);
                Func<Rectangle, Bitmap> paint = clip =>
                {
                    var bmp = new Bitmap(body.Width, body.Height);
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.SetClip(clip);
                        Ui.Call(strip, "FullVD__Corps_Paint", body, new PaintEventArgs(g, clip));
                    }
                    return bmp;
                };
                Bitmap whole = paint(new Rectangle(Point.Empty, body.Size)), lower = paint(new Rectangle(0, 300, body.Width, 100));
                Assert.All(Enumerable.Range(300, 100), y => Assert.Equal(whole.GetPixel(5, y), lower.GetPixel(5, y)));
                ihm.Close();
            }
        }

        static TextBox Input(Ihm505 _ihm, string _panel)
        {
            return Ui.Get<Panel>(_ihm, _panel).Controls.OfType<TextBox>().Single();
        }
    }
}
