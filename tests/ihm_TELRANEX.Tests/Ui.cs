using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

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
        /// reads it; returned once the follow-up polling is allowed.
        /// </summary>
        public static Ihm505 Started()
        {
            var ihm = new Ihm505();
            ihm.Show();
            Pump(30000, () => Get<bool>(ihm, "FL_SuiviAutorise"));
            return ihm;
        }

        public static T Get<T>(object _o, string _name)
        {
            return (T)_o.GetType().GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_o);
        }

        public static object Call(object _o, string _name, params object[] _args)
        {
            return _o.GetType().GetMethod(_name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(_o, _args);
        }
    }
}
