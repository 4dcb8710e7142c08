using System;
using System.Drawing;
using System.Windows.Forms;
using DaldeTia;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// The Settings tab against the board stand-in, once the main window has validated the board.
    /// The test's own reads and writes on the link run on the window's thread between two pumps,
    /// so no follow-up tick (a WinForms timer) can run in the middle of one.
    /// </summary>
    public class SettingsTabTests
    {
        /// <summary>One exchange on the program's link; returns the word read (for "Rxx").</summary>
        static uint Link(Ihm505 _ihm, string _cmd)
        {
            Assert.False(Ui.Get<MiComm_2019>(_ihm, "my_Dial").Send(_cmd));
            return Ui.Get<miResData>(_ihm, "my_Data").Value;
        }

        static string Text(object _o, string _name) { return Ui.Get<Control>(_o, _name).Text; }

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
            using (var ihm = Ui.Started())
            {
                Ui.Pump(5000, () => Text(ihm, "Vitesse") == "150");
                Assert.Equal("24.00V", Text(ihm, "Vcc_value"));
                Assert.Equal("00.85A", Text(ihm, "Imot_value"));
                Assert.Equal("150", Text(ihm, "Vitesse"));
                Assert.Equal("off", Text(ihm, "label32"));          // STOP_IN, bit 20 of 0x41 clear

                Link(ihm, "W42000009C4");                           // 2500 = 25.00 V
                Link(ihm, "W4105108066");                           // bit 20 set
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
            using (var ihm = Ui.Started())
            {
                Ui.Pump(5000, () => Ui.Get<TabControl>(ihm, "TabCtrl").SelectedIndex == 2);
                ClickSwitch(ihm, "mi_onoff_1", 20);                 // digital command on
                Ui.Pump(5000, () => Ui.Get<Control>(ihm, "p_Enable").Visible && !Ui.Get<bool>(ihm, "FL_Need1stSuivi"));
                Assert.Equal(0x1000000Cu, Link(ihm, "R21"));

                ClickSwitch(ihm, "mi_onoff_2", 20);                 // enable on
                var num = Ui.Get<MiCdeNumVisuAna>(ihm, "CdeNum_VisuAna");
                Ui.Get<TextBox>(num, "tbKb").Text = "50";           // 50 % = 127
                Ui.Get<Button>(num, "bnSens").PerformClick();       // direction B
                Ui.Get<Button>(num, "bnAp").PerformClick();
                Ui.Pump(1600);
                Assert.Equal(0x0001017Fu, Link(ihm, "R81"));
                Assert.True(Ui.Get<MiOn_Off>(ihm, "EnableCmdNum").Check);
                ihm.Close();
            }
        }

        [Fact]
        public void Input_range_minus5_plus5_sets_signed_bit_and_preset_and_0_5_clears_it()
        {
            using (var board = new Board())
            using (var ihm = Ui.Started())
            {
                Ui.Pump(5000, () => Ui.Get<TabControl>(ihm, "TabCtrl").SelectedIndex == 2);
                ClickSwitch(ihm, "mi_onoff_3", 20);                 // -5..+5 V
                Assert.Equal(0x0000800Cu, Link(ihm, "R21"));
                Assert.Equal(0x04008080u, Link(ihm, "R22"));        // gain x2, no hysteresis, offsets at 128
                Ui.Pump(1600);
                Assert.True(Ui.Get<MiOn_Off>(ihm, "nAbs_Signed").Check);

                ClickSwitch(ihm, "mi_onoff_3", 120);                // 0..5 V
                Assert.Equal(0x0000000Cu, Link(ihm, "R21"));
                Assert.Equal(0x00000000u, Link(ihm, "R22"));
                ihm.Close();
            }
        }

        [Fact]
        public void Pid_window_agrees_with_the_board_applies_C1_C3_and_refuses_C1_0()
        {
            using (var board = new Board())
            using (var ihm = Ui.Started())
            {
                Ui.Pump(5000, () => Ui.Get<TabControl>(ihm, "TabCtrl").SelectedIndex == 2);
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
                var written = new[] { Link(ihm, "R38"), Link(ihm, "R39"), Link(ihm, "R3A"), Link(ihm, "R3B") };
                Assert.Equal(new[] { 7893252u, unchecked((uint)-7186394), 6530u, unchecked((uint)-6036) }, written);

                Ui.Get<NumericUpDown>(pid, "ud_C1").Text = "0";
                Assert.Equal(0.01m, Ui.Get<NumericUpDown>(pid, "ud_C1").Value);   // the box's minimum
                apply.PerformClick();
                Assert.Equal(written, new[] { Link(ihm, "R38"), Link(ihm, "R39"), Link(ihm, "R3A"), Link(ihm, "R3B") });
                Assert.True(Ui.Get<Control>(pid, "p_Warming").Visible);
                pid.Dispose();
                ihm.Close();
            }
        }
    }
}
