using System;
using System.Windows.Forms;

namespace ihm_TELRANEX {
    static class Program {
        /// <summary>
        /// La gestion du point d’entrée principal de l’application.
        /// </summary>
        [STAThread]
        static void Main() {
            // SetCompatibleTextRenderingDefault must run before any window is created, otherwise
            // Windows Forms throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Ihm505());
        }
    }
}
