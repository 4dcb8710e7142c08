using System;
using System.Threading;
using DaldeTia;
using Xunit;

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// The link's reply rules (MiComm_2019) against a raw peer that answers what each case needs;
    /// the P9245 cases through the main window's own link and handlers.
    /// </summary>
    public class LinkTests
    {
        /// <summary>What the link hands its subscriber: the reply text, or "T.O", and "!" on error.</summary>
        static Func<string> Watch(MiComm_2019 _dial)
        {
            string seen = null;
            _dial.CommDone += (s, e) => seen = e.T_O ? "T.O" : new string(e.Recep, 0, e.NbRecepChar) + (e.Error ? "!" : "");
            return () => seen;
        }

        [Fact]
        public void P9245_late_short_and_overlong_replies_and_timeouts_in_a_row()
        {
            using (var peer = new Peer(c => c == "R02" ? null : "0000000" + c[2] + ">"))
            using (var ihm = new Ihm505())
            {
                var dial = Ui.Get<MiComm_2019>(ihm, "my_Dial");
                Assert.True(dial.OpenSucceed(peer.Port));
                Ui.Call(ihm, "DialNotify", true);          // the scan feeder too, as $upload has it

                // a reply that comes after the timeout does not answer the next command
                peer.Answer = c => { if (c == "R01") Thread.Sleep(700); return "0000000" + c[2] + ">"; };
                Assert.True(dial.Send("R01"));
                Thread.Sleep(800);
                Assert.Equal(3u, Ui.Link(ihm, "R03"));

                // fewer than 8 characters hold no register value: an error
                peer.Answer = c => "1234>";
                Assert.True(dial.Send("R04"));
                Assert.True(Ui.Get<bool>(ihm, "Comm_Error"));
                Assert.False(Ui.Get<miResData>(ihm, "my_Data").IsValide);

                // more than 255 characters before the prompt are still read to the prompt
                peer.Answer = c => new string('.', 300) + ">";
                Assert.False(dial.Send("R05"));

                // ten timeouts, each followed by a good reply, do not lose the link
                peer.Answer = c => c == "R06" ? null : "00000007>";
                dial.TimeOut = 50;
                for (int i = 0; i < 10; i++)
                {
                    Assert.True(dial.Send("R06"));
                    Assert.False(dial.Send("R07"));
                }
                Assert.False(Ui.Get<bool>(ihm, "FL_ComLost"));

                // with the line gone, a command that cannot be written fails, with no earlier value
                peer.Dispose();
                Thread.Sleep(200);
                Assert.True(dial.Send("R08"));
                string value = null;
                Assert.True(dial.GetResult(ref value));
                Ui.Call(ihm, "DialNotify", false);
                dial.Close();
            }
        }

        [Fact]
        public void P9244_MIMU_and_SERIMER_replies_reach_the_subscriber()
        {
            using (var peer = new Peer(c => "5>"))
            {
                var p9244 = new MiComm_2019 { Protocole = "P9244" };
                var seen = Watch(p9244);
                Assert.True(p9244.OpenSucceed(peer.Port));
                Assert.False(p9244.Send("R01"));
                Assert.Equal("5", seen());                  // from the start of the buffer
                peer.Answer = c => "12!>";
                Assert.True(p9244.Send("R01"));
                Assert.Equal("12!!", seen());               // the reply, and flagged
                p9244.Close();

                var mimu = new MiComm_2019(MiComm_2019.Driver.MIMU);
                seen = Watch(mimu);
                Assert.True(mimu.OpenSucceed(peer.Port));
                peer.Answer = c => "12>";
                Assert.False(mimu.Send("R01"));
                Assert.Equal("12", seen());
                mimu.Close();

                var serimer = new MiComm_2019 { Protocole = "SERIMER" };
                seen = Watch(serimer);
                Assert.True(serimer.OpenSucceed(peer.Port));
                peer.Answer = c => c.Contains("01Q") ? "\x06\x02" + "42\x03" : "\x06";
                Assert.False(serimer.Send("01Q"));
                Assert.Equal("\x02" + "42", seen());
                Assert.False(serimer.Send("AB"));          // a two-character command, acknowledged
                Assert.Equal("", seen());
                serimer.Close();
            }
        }

#pragma warning disable 618   // Setting_nomoreused is obsolete, not gone
        [Fact]
        public void Setting_string_reports_a_port_that_does_not_open()
        {
            using (var peer = new Peer(c => null))
            {
                var dial = new MiComm_2019(MiComm_2019.Driver.MIBL0505);
                Assert.True(dial.Setting_nomoreused(peer.Port + ",115200,P9245"));
                Assert.False(dial.Setting_nomoreused("port=,driver=P9245"));   // no name: not the last port
                Assert.False(dial.IsOpen);
                Assert.False(dial.Setting_nomoreused("/dev/nonexistent,115200,P9245"));
            }
        }
#pragma warning restore 618
    }
}
