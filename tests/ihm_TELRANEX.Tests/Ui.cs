using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DaldeTia;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ihm_TELRANEX.Tests
{
    /// <summary>
    /// Test helpers: pump the window messages for a while, and read or call the main window's
    /// private members the way its own code does.
    /// </summary>
    static class Ui
    {
        public static void Pump(int _ms, Func<bool> _until = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(_ms);
            while (DateTime.Now < end && (_until == null || !_until()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The main window opened as a user opens it: it finds the one board, validates it and
        /// reads it; returned once the first follow-up has shown the live values (and selected
        /// the Motor tab).
        /// </summary>
        public static Ihm505 Started()
        {
            var ihm = new Ihm505();
            ihm.Show();
            Pump(30000, () => Get<bool>(ihm, "FL_SuiviAutorise") && Get<bool>(ihm, "f_FirstDispaySTA_IsDone"));
            return ihm;
        }

        /// <summary>Waits until the queued actions (scans, panel refresh) have all run.</summary>
        public static void Settle(Ihm505 _ihm)
        {
            Pump(10000, () => !Get<System.Windows.Forms.Timer>(_ihm, "timer_action").Enabled);
        }

        /// <summary>One exchange on the program's own link; returns the word read (for "Rxx").</summary>
        public static uint Link(Ihm505 _ihm, string _cmd)
        {
            Xunit.Assert.False(Get<MiComm_2019>(_ihm, "my_Dial").Send(_cmd));
            return Get<miResData>(_ihm, "my_Data").Value;
        }

        public static T Get<T>(object _o, string _name)
        {
            return (T)_o.GetType().GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_o);
        }

        public static void Set(object _o, string _name, object _value)
        {
            _o.GetType().GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_o, _value);
        }

        public static object Call(object _o, string _name, params object[] _args)
        {
            return _o.GetType().GetMethod(_name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(_o, _args);
        }
    }
}
