/*
 * Drives the Ihm505 window and some of its helper classes through the Ui helper, which reads
 * fields and calls methods by name. Each window test shows the form, pumps messages so handlers
 * and timers run, acts on controls or fields, and then checks text, flags or counts. Tests that
 * need the board's replies create a Board first and open the window through Ui.Started. The second
 * class checks the filter, the WhoIam word and the PI gain calculation on their own, without a
 * window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Window_opens_with_three_tabs_and_the_motor_list()
        {
            using (var ihm = new Ihm505())
            {
                ihm.Show();
                // The longer pump gives the start-up handlers time to run before the tabs and the
                // motor list are read.
                Ui.Pump(1500);
                var tabs = Ui.Get<TabControl>(ihm, "TabCtrl");
                Assert.Equal(3, tabs.TabPages.Count);
                var motors = Ui.Get<ComboBox>(ihm, "cb_motor").Items.Cast<string>().ToArray();
                // MotorTabTests picks motors by these exact strings: the factory entry, the two
                // catalogue motors and the manual entry, in this order.
                Assert.Equal(new[] { "Factory Settings", "BL 42 mm 24 V 60 W", "BL 57 mm 24 V 125 W", "Manual Settings" }, motors);
                // The tab LEDs are drawn from the 16 images of my_image.
                Assert.Equal(16, tabs.ImageList.Images.Count);
                ihm.Close();
            }
        }

        [Fact]
        public void Setpoint_input_in_hundredths_signals_the_apply_button()
        {
            using (var ihm = new Ihm505())
            {
                ihm.Show();
                Ui.Pump(300);
                var cns = Ui.Get<MyUpDown>(ihm, "Cns");
                var text = Ui.Get<TextBox>(ihm, "textBoxA");

                // The maximum is 2400 and the start value is 1200, both in hundredths. The 00.00
                // pattern in the label turns Scale off, so 1200 shows as 12.00.
                cns.Set("Voltage setpoint range=|00.00", "V", 2400, 1200, new Point(9, 140));
                Assert.Equal("12.00", text.Text);
                Assert.False(cns.Scale);
                Assert.Equal(1200, cns.Value);

                text.Text = "30.00";            // above 24.00: invalid, Apply held back
                // 30.00 is 3000 hundredths, which is over the 2400 maximum, so CptCorrect becomes
                // 1 and Value keeps 1200.
                Assert.Equal(1, Ui.Get<int>(ihm, "CptCorrect"));
                Assert.Equal(1200, cns.Value);
                text.Text = "20.50";            // valid again: Apply back, still to be done
                // 20.50 is 2050, which is within range, so CptCorrect drops back to 0 and Value
                // takes 2050.
                Assert.Equal(0, Ui.Get<int>(ihm, "CptCorrect"));
                Assert.Equal(2050, cns.Value);
                Assert.True(Ui.Get<bool>(ihm, "FL_Anim_bnModeApply"));

                // Acquit_Modif clears the Apply signal that the valid entry raised.
                cns.Acquit_Modif();
                Assert.False(Ui.Get<bool>(ihm, "FL_Anim_bnModeApply"));

                // A label without the 00.00 pattern turns Scale on, so the start value 7500 shows
                // as plain 7500.
                cns.Set("Speed setpoint range=", "rd/s", 9000, 7500, new Point(9, 140));
                Assert.True(cns.Scale);
                Assert.Equal("7500", text.Text);
                ihm.Close();
            }
        }

        [Fact]
        public void Search_with_no_board_stops_on_Stop_and_starts_again()
        {
            using (var ihm = new Ihm505())
            {
                ihm.Show();
                Ui.Pump(1000);
                var stop = Ui.Get<Button>(ihm, "bn_SearchStop");
                var search = Ui.Get<Button>(ihm, "bn_Scan");
                // No Board is created, so after the pump the scan is still running: Stop is shown
                // and Search is disabled.
                Assert.True(stop.Visible);
                Assert.False(search.Enabled);

                // Stop must end the scan, hide both Stop and the scan animation label, and enable
                // Search again.
                stop.PerformClick();
                Ui.Pump(500);
                Assert.False(Ui.Get<bool>(ihm, "Scan_Running"));   // the list takes a pick again
                Assert.False(stop.Visible);
                Assert.False(Ui.Get<Label>(ihm, "ll_Scananim").Visible);
                Assert.True(search.Enabled);

                // Search starts a new scan, which shows Stop again and sets Scan_Running.
                search.PerformClick();
                Ui.Pump(300);
                Assert.True(stop.Visible);
                Assert.True(Ui.Get<bool>(ihm, "Scan_Running"));
                ihm.Close();
            }
        }

        [Fact]
        public void Digital_command_box_shows_its_setpoint_in_the_direction_colour_and_steps_once_a_tick()
        {
            using (var ihm = new Ihm505())
            {
                // The box is read without showing the form. The text of its Apply button gives the
                // value, the unit and the direction, and the setpoint box takes the colour of the
                // lbCb label.
                var num = Ui.Get<MiCdeNumVisuAna>(ihm, "CdeNum_VisuAna");
                var box = Ui.Get<TextBox>(num, "tbKb");
                Assert.Equal("0.00 Volts dirB", Ui.Get<Button>(num, "bnAp").Text);
                Assert.Equal(Ui.Get<Label>(num, "lbCb").BackColor, box.BackColor);   // direction B

                // installed again, a held Up button still adds one step a tick
                Ui.Call(num, "Install", Ui.Get<Control>(ihm, "gr_CdeNum"), Ui.Get<Label>(ihm, "l_Warming1"));
                // The box starts at 10, so one step must give 11.
                box.Text = "10";
                var up = Ui.Get<Button>(num, "bnUp");
                // MouseDown on bnUp starts the hold. OnTick is protected on the Forms Timer, so it
                // is invoked through reflection to raise exactly one Tick at once, whatever the
                // interval or the message pumping.
                Ui.Call(num, "UpDown_MouseDown", up, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance)
                             .Invoke(Ui.Get<Timer>(num, "timer_incORdec"), new object[] { EventArgs.Empty });
                // MouseUp ends the hold before the check, so the result is 10 plus exactly one
                // step.
                Ui.Call(num, "UpDown_MouseUp", up, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("11", box.Text);
            }
        }

        [Fact]
        public void Link_lost_during_the_start_up_reading_warns_once_and_stops_it()
        {
            using (var board = new Board())
            using (var ihm = Ui.Started())
            {
                int warnings = 0;
                // The closer checks every 100 for a visible CwF form. Each time it finds one, it
                // counts a warning and clicks the first visible button to dismiss it, so a second
                // warning would raise the count to 2.
                var closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    var cwf = Ui.Get<ConfirmWarningForm>(ihm, "CwF");
                    if (cwf == null || !cwf.Visible) return;
                    warnings++;
                    cwf.Controls.OfType<Button>().First(b => b.Visible).PerformClick();
                };
                closer.Start();
                // as the timeouts of a start-up reading leave it: link lost, a read failed, no follow-up
                Ui.Set(ihm, "FL_ComLost", true);
                Ui.Set(ihm, "FL_EchecLecture", true);
                Ui.Set(ihm, "FL_SuiviAutorise", false);
                // _Action_ is a non-public nested enum, so its type is fetched by reflection and
                // both values are parsed by name before Set is called.
                var action = typeof(Ihm505).GetNestedType("_Action_", BindingFlags.NonPublic);
                Ui.Call(ihm, "Set", Enum.Parse(action, "_ScanCTE"), Enum.Parse(action, "_NextActionIsScanCFG"));
                // Settle and the pump that follows give the action and the closer time to run
                // before the count is checked.
                Ui.Settle(ihm);
                Ui.Pump(1500);
                closer.Stop();
                Assert.Equal(1, warnings);
                ihm.Close();
            }
        }

        [Fact]
        public void Warning_shows_the_buttons_each_use_asks_for()
        {
            // The timer fires inside each ShowDialog loop. It records the texts of the visible
            // buttons and clicks the first one, and that click decides the DialogResult returned.
            var cwf = new ConfirmWarningForm("titre");
            string[] seen = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var shown = cwf.Controls.OfType<Button>().Where(b => b.Visible).ToArray();
                seen = shown.Select(b => b.Text).ToArray();
                shown[0].PerformClick();
            };
            timer.Start();

            cwf.Texte = "Abandonner les modifications ?";
            // With YesNo set, the form shows Yes and No, and clicking the first button returns
            // Yes.
            cwf.YesNo = true;
            Assert.Equal(DialogResult.Yes, cwf.ShowDialog());
            Assert.Equal(new[] { "Yes", "No" }, seen);

            // YesNo is not reset here, yet this showing has only OK, so the Yes/No layout does not
            // carry over to the next message. A form closed from ShowDialog is hidden rather than
            // disposed, so it can be shown again.
            cwf.Texte = "Perte du dialogue";
            Assert.Equal(DialogResult.OK, cwf.ShowDialog());
            Assert.Equal(new[] { "OK" }, seen);
            timer.Stop();
        }
    }

    public class MissingClassesTests
    {
        [Fact]
        public void Filter_averages_the_last_n_samples()
        {
            // The filter averages only the samples it holds, up to 4. With two samples, 100 and
            // 200 give 150, not an average over four slots. After five samples the window holds
            // 200, 300, 400 and 500, which gives 350.
            var f = new miFiltre(4);
            Assert.Equal(0, f.Value);
            f.Value = 100; f.Value = 200;
            Assert.Equal(150, f.Value);
            f.Value = 300; f.Value = 400; f.Value = 500;   // 100 leaves the window
            Assert.Equal(350, f.Value);
        }

        [Fact]
        public void WhoIam_from_copper_reference_and_version()
        {
            var w = new miWhoIam();
            Assert.Equal(0, w.WhoIam);
            // WhoIam reads 0 until Set is called. After Set, the word and the label are the values
            // the test expects.
            w.Set(2, 0x03011937);
            Assert.Equal(0x21900, w.WhoIam);
            Assert.False(w.Def_EEPROM);
            Assert.Equal("-219", w.Label);
            // A reference of 0xFF with a version word of all ones (-1) raises Def_EEPROM.
            w.Set(0xFF, -1);
            Assert.True(w.Def_EEPROM);
        }

        [Theory]
        [InlineData(120, 250, 50, 2500)]
        [InlineData(46, 300, 11900, 4000)]
        public void PI_pairs_follow_the_loop_rules(int r, int l, int j, int k)
        {
            // The test treats the sample times as microseconds, and each crossover as one
            // twentieth of the sample rate.
            const int tsi = 50, tss = 1000;
            // Both inline rows go through the same checks. For R 120 and L 250: wci = 2π / 1 ms ≈
            // 6283, so Kp ≈ 250e-6 × 6283 ≈ 1.571, and I0 − I1 ≈ 3.14e6 after the 1e6 scaling. Ti
            // = 250e-6 / 1.2 ≈ 208e-6, which gives Ts/Ti ≈ 0.24.
            var calc = new miFormulaire_TELRANEX(new DaldeTia.DebugViewer())
            {
                set_R = r, set_L = l, set_J = j, set_K = k, set_TSi = tsi, set_TSs = tss
            };
            calc.run();

            // Telranex_PID reads Kp = (X0 - X1) / 2 and Ki/Kp = 2 (X0 + X1) / (X0 - X1) = Ts / Ti.
            double wci = 2 * System.Math.PI / (20 * tsi * 1e-6), wcs = 2 * System.Math.PI / (20 * tss * 1e-6);
            // X0 positive and X1 negative keep X0 − X1, and so each Kp, positive.
            Assert.True(calc._I0 > 0 && calc._I1 < 0 && calc._S0 > 0 && calc._S1 < 0);
            Assert.Equal(l * 1e-6 * wci, (calc._I0 - calc._I1) / 2.0 / 1e6, 3);
            Assert.Equal(tsi * 1e-6 / (l * 1e-6 / (r * 0.01)), 2.0 * (calc._I0 + calc._I1) / (calc._I0 - calc._I1), 3);
            // Speed loop: Kp = J·wcs/K. For J 50 and K 2500, wcs = 2π / 20 ms ≈ 314.2, so Kp ≈
            // 6.28e-4 and S0 − S1 ≈ 1257.
            Assert.Equal(j * 1e-9 * wcs / (k * 1e-5), (calc._S0 - calc._S1) / 2.0 / 1e6, 3);
        }
    }
}
