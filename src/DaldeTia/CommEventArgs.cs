/*
 * Carries the outcome of one command exchange to event handlers: the command and the user's
 * command text, the raw and useful reply, the received characters, and flags for timeout, error,
 * system error, length mismatch and checksum error. Both constructors reset the same state through
 * Init and differ only in the protocol value stored.
 */
using System;

namespace DaldeTia
{
    public class CommEventArgs : EventArgs
    {
        public bool T_O { get; set; }
        public bool Error { get; set; }
        public bool ErrorSystem { get; set; }
        public string Cmde { get; set; }
        public string Rep_Brute { get; set; }
        public string RepUtile { get; set; }
        public bool Failed { get; set; }
        public int NbRecepChar { get; set; }

        public char[] Recep;

        public int MiShell_Usage;

        public bool FL_ErrorLng; // LengthMisMatch
        public bool FL_ErrorChk; // CheckSumError

        public string CmdeAppel; // command as write by the user

        public int ProtocoleByMN;  // LONG_MN ou FAST_MN

        public int CptTO; // nb time out (case of ESSENTIAL)

        public CommEventArgs() { Init(0); }
        /// <summary>
        /// Both constructors go through Init, so any new field that needs a reset value belongs
        /// there.
        /// </summary>
        public CommEventArgs(int _whatIsProtocole) { Init(_whatIsProtocole); }


        /// <summary>
        /// RepUtile, Failed, NbRecepChar, Recep, MiShell_Usage and CptTO are not set here and keep
        /// their defaults (null, false or 0).
        /// </summary>
        private void Init(int _whatIsProtocole)
        {
            T_O = false;
            Error = false;
            ErrorSystem = false;
            Rep_Brute = string.Empty; Cmde = string.Empty;
            CmdeAppel = string.Empty;
            ProtocoleByMN = _whatIsProtocole;

            FL_ErrorChk = false;   // checksum error
            FL_ErrorLng = false; // length mismatch
        }

    }

}
