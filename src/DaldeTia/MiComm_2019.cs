/*
 * Runs one command-and-reply exchange at a time with a device on a serial port, using one of
 * several framing protocols chosen through Protocole, the Driver constructor or the
 * Setting_nomoreused string. Send frames the command for the current protocol, writes it from a
 * new thread and blocks until that thread ends; the thread waits on ewh_SynchroThread for the
 * reply. Incoming bytes reach Lecture, either from the DataReceived event or from polling under
 * Mono. Lecture appends them to BUFCOM and runs the analyser that OpenSucceed stored in
 * PtrFonction_Analyse. When that analyser sees the end of a reply, it sets FL_AllIsDone and
 * Lecture releases the waiting thread, after which Send fills the shared CommEventArgs, raises
 * CommDone and updates the counters read through Cpt and CptName. Formattage reads _protocol at
 * every Send, but the analyser and the timeout change only at the next Open.
 */
using System;
using System.Text;
using System.Threading;
using System.IO.Ports;


namespace DaldeTia
{
    /// <summary>
    /// Three threads work on the same fields: the caller of Send, the emission thread that Send
    /// starts, and the serial port's event thread that runs Reception and Lecture.
    /// </summary>
    public class MiComm_2019
    {
        // Masques de bits
        private const int _bit00_ = 0x0001;                              // 00
        /// <summary>
        /// Each mask doubles the one before; _bit07_, 0x0001 shifted seven times, is 0x80, the top
        /// bit that Analyse_XOFFETENDU tests to recognise the status byte after an ACK.
        /// </summary>
        private const int _bit01_ = _bit00_ << 1;                        // 01  
        private const int _bit02_ = _bit01_ << 1;                        // 02  
        private const int _bit03_ = _bit02_ << 1;                        // 03  
        private const int _bit04_ = _bit03_ << 1;                        // 04  
        private const int _bit05_ = _bit04_ << 1;                        // 05  
        private const int _bit06_ = _bit05_ << 1;                        // 06  
        private const int _bit07_ = _bit06_ << 1;                        // 07  
        private const int _bit08_ = _bit07_ << 1;                        // 08  
        private const int _bit09_ = _bit08_ << 1;                        // 09  


        // define taille buffer de reception
        private const int _MAXCOUNT_ = 4096;

        /// <summary>
        /// Default reply wait in milliseconds. OpenSucceed writes it back into TimeOut for most
        /// protocols, which replaces any value set before opening.
        /// </summary>
        private const int __TIMEOUT__ = 500;                     //en ms
        /// <summary>
        /// Both constructors set up the port at this rate with 8 data bits, no parity and one stop
        /// bit; BaudRate can change the rate only while the port is closed.
        /// </summary>
        private const int _BAUDRATE_ = 115200;
        /// <summary>
        /// Starting value of the Cpt_TO countdown that Send reports as CptTO, so ten timeouts in a
        /// row bring it to zero.
        /// </summary>
        private const int _CPT_TO_MAX_ = 10;

        /// <summary>
        /// AutoReset event: Lecture sets it when a complete reply has been analysed and WaitReply
        /// waits on it. Send resets it before each command, so a signal left by a late reply cannot
        /// end the next wait at once.
        /// </summary>
        private System.Threading.EventWaitHandle ewh_SynchroThread;    // handle des synchro

        // --  instance de la classe serialport (attention il est défini comme étant local à la class
        //     si on le déclaré comme public, il apparaitra "en haut à gauche
        private System.IO.Ports.SerialPort my_SerialPort;

        // --  instance de la classe comeventargs (gestion des résultats


        private CommEventArgs _cea;                                       //class variable de "params data" dans le subscriber
        // *******************************
        // --   variables locales         
        // *******************************

        /// <summary>
        /// Method to call if when response string has been built.
        /// </summary>
        public event EventHandler<CommEventArgs> CommDone;

        /// <summary>
        /// The time in ms to wait for a response
        /// </summary>
        private int _Timeout;
        private protocolstate pstate;


        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCommDone(CommEventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler<CommEventArgs> handler = CommDone;
            // Handlers run on the thread that called Send and before Send returns, so they can
            // still read or change _cea before Send updates the checksum and length counters.
            if (handler != null)
                handler(this, e);
        }

       


        /// <summary>
        /// 
        /// </summary>
        public int TimeOut
        {
            // Milliseconds that WaitReply allows for a complete reply. OpenSucceed overwrites it
            // for every protocol it recognises, so a custom value must be set after opening.
            get { return _Timeout; }
            set { _Timeout = value; }
        }

        /// <summary>
        /// _protocol picks both the framing in Formattage, which reads it at every Send, and the
        /// analyser in OpenSucceed, which reads it only when the port is opened.
        /// </summary>
        private KnowProtocol _protocol = KnowProtocol.XON;
        private bool FL_DebugIsUsed=false;

        /// <summary>
        /// Called by Debug only while FL_DebugIsUsed is true.
        /// </summary>
        private TypeDelegate_Debug PtrDebugFn_Delegate;
        /// <summary>
        /// Current reply analyser, called by Lecture after every read. It starts as
        /// AnalyseFor_MIBL0505, and OpenSucceed replaces it according to _protocol.
        /// </summary>
        private TypeDelegate_Analyse PtrFonction_Analyse;

        /// <summary>
        /// Raw reception buffer of _MAXCOUNT_ bytes. Reads are appended at Idx_BufCom and
        /// Cpt_BufCom holds the room left, so the two always add up to 4096.
        /// </summary>
        private byte[] BUFCOM;

        // drapeau systeme en erreur

        private bool FL_SystemError;

        /// <summary>
        /// Set by an analyser once the reply terminator has been seen; Lecture then rewinds BUFCOM
        /// and sets ewh_SynchroThread.
        /// </summary>
        private bool FL_AllIsDone;


        private int Idx_BufCom = 0;
        private int Cpt_BufCom = _MAXCOUNT_;




        /// <summary>
        /// The scan position in BUFCOM, which may run up to Idx_BufCom.
        /// </summary>
        int Idx_Analyse = 0;
        /// <summary>
        /// Decoded reply passed to CommDone through _cea.Recep, with NbRecepChar characters
        /// followed by '\0'. Both constructors replace this array with one of 255 chars, and each
        /// analyser limits its index so that the '\0' still fits.
        /// </summary>
        private char[] Reception_BRUT = new char[_MAXCOUNT_];
        /// <summary>
        /// Next write position in Reception_BRUT. It is kept between reads, so a reply that arrives
        /// over several DataReceived events is assembled in order.
        /// </summary>
        private int idx_RepBRUT = 0;
        /// <summary>
        /// Number of characters in the last completed reply; Send copies it into _cea.NbRecepChar.
        /// </summary>
        private int NbRecepChar=0;

        /// <summary>
        /// Optional display callback; only Analyse_MIMU calls it, after each scan.
        /// </summary>
        Pointeur.AsciiView_Display CallPtrDisplay=null;

        private bool f_ViewASCII;
        private bool f_Badsend;

        // ********************************
        // --    compteurs à la class          
        // ********************************


        public enum Driver { MIBL0505, MIP505_S1, MIMU, BMAC, SERIMAX, last }

        /// <summary>
        /// Every value except Unknow has a branch in OpenSucceed, which picks the analyser and
        /// timeout, and a case in Formattage, which picks the framing.
        /// </summary>
        public enum KnowProtocol { Unknow, P9244, XON, P9245, MIMU ,MIBL , MIP , DMAC , BMAC, MAC23, MAC34 , P9146 , SERIMER, DPM8600, BOOT };

        /// <summary>
        /// Type of the pstate field; no state of it is used yet.
        /// </summary>
        private enum protocolstate { }


        /// <summary>
        /// The values also serve as indexes into the array that Cpt returns, so they must stay
        /// consecutive from 0. Enum.GetNames lists the names in value order, which keeps CptName
        /// aligned with Cpt.
        /// </summary>
        private enum ComStatCPT :int
        {
            CmdeSend=0,
            CmdeFailed =1,
            TimeOutFailed = 2,
            BadLngFailed = 3,
            BadChkFailed = 4,
            EmissFailed = 5,
            RecepFull = 6,
            OpenFailed = 7,
            CloseFailed = 8,
            ReadFailed = 9,
            last,
        }

        /// <summary>
        /// Analysers take no arguments and return nothing. Each reads BUFCOM from Idx_Analyse to
        /// Idx_BufCom and reports through fields such as FL_AllIsDone, FL_TrameError,
        /// Reception_BRUT and NbRecepChar.
        /// </summary>
        private delegate void TypeDelegate_Analyse();

        /// <summary>
        /// External debug sink that receives a numeric code and a text; Debug(int) passes an empty
        /// text, and Debug(string) passes code 0.
        /// </summary>
        public delegate void TypeDelegate_Debug(int _code, string _texte);

        /// <summary>
        /// _cpt_CmdSend goes up at every call of the three-argument Send, whatever the outcome.
        /// </summary>
        private int _cpt_CmdSend = 0;       //  Envoi cmde success
        private int _cpt_CmdeFailed = 0;    //  Envoi cmde failed
        private int _cptTimeOut = 0;        //  TimeOutFailed 
        private int _cpt_BadLng = 0;        //  BadLngFailed 
        private int _cpt_BadChk = 0;        //  BadChkFailed 
        private int _cpt_EmissFailed = 0;   //  EmissFailed 
        /// <summary>
        /// _cpt_RecepFull counts exchanges that ended with a complete reply and no frame error;
        /// complete replies with a frame error go to _cpt_CmdeFailed instead.
        /// </summary>
        private int _cpt_RecepFull = 0;     /* RecepFull */
        private int _cpt_OpenFailed = 0;    //  OpenFailed 
        private int _cpt_CloseFailed = 0;   //  CloseFailed 
        private int _cpt_ReadFailed = 0;     //  ReadFailed
        /// <summary>
        /// Counts reads after which the analyser had not yet seen the end of the reply; Cpt does
        /// not report it and ResetCpt does not clear it.
        /// </summary>
        private int _cpt_ForDebug = 0;



        private const int _PROMPT_ = 62;    /* le signe    > */
        private const int _MISTAKE_ = 33;   /* le signe    ! */
        private const int _SPACE_   = 32;   /* le signe ESPACE */
        private const int _CR_ = 13;

        // define for MIP505
        const int _DEFXON_NAK_for_acq = 0x01;
        /// <summary>
        /// Bits that the framed analysers set or OR into _DetailCr to record which step of the
        /// reply went wrong; one reply can set several of them.
        /// </summary>
        const int _DEFXON_OTHER_for_acq = 0x02;
        const int _DEFXON_XON_for_acq = 0x04;
        const int _DEFXON_XOFFERR = 0x10;
        const int _DEFXON_XON_for_2nd = 0x20;
        const int _DEFXON_OTHER_for_2nd = 0x40;

        public const int _DEFXON_REP = 0x100;

        const int _DEFXON_OTHER_for_xon = 0x200;

        // DEFINE DU MIBL0505

        const int _DEFP9244_MISTAKE = 0x0001;
        /// <summary>
        /// Analyse_P9244 sets _DEFP9244_MISTAKE in Cr for a '!' and _DEFP9244_REP once any reply
        /// character arrives. Only Send clears Cr, so the bits add up over every read of one reply.
        /// </summary>
        const int _DEFP9244_REP = 0x100;



        /// <summary>
        /// Results of Analyse_P9244: the Cr bits and the reply text found between the first
        /// character above '!' and the prompt.
        /// </summary>
        int Cr_Analyse;
        string Rep_Analyse;
        /// <summary>
        /// At the end of each reply, the XON-terminated analysers copy XoffState into
        /// State_Analyse.
        /// </summary>
        int State_Analyse;

        /// <summary>
        /// Start and end of the reply in BUFCOM for Analyse_P9244; -1 means no reply character has
        /// arrived yet, and Send sets it back to -1 for each command.
        /// </summary>
        int idx_StartRep = -1;
        int idx_EndRep;

        /// <summary>
        /// Scratch builder for Analyse_P9244, cleared after each reply; both constructors allocate
        /// it again with the same 300-char capacity.
        /// </summary>
        System.Text.StringBuilder Reponse = new System.Text.StringBuilder(300);


        // Initialisation des variables globales
        /// <summary>
        /// 
        /// </summary>
        void Initialisation_des_Globales()
        {
            // Both constructors call this first to set reception to its start state. It replaces
            // the 4096-char Reception_BRUT with a 255-char array and allocates BUFCOM, which
            // OpenSucceed then zeroes before each open.
            FL_AllIsDone = false;
            Idx_BufCom = 0;
            Cpt_BufCom = _MAXCOUNT_;
            Idx_Analyse = 0;
            Reception_BRUT = new char[255];
            BUFCOM = new byte[_MAXCOUNT_];
            FL_SystemError = false;
            CallPtrDisplay = null;

        }


        /// <summary>
        /// Holds bits from the _DEFXON_ group; the framed analysers clear it on an ACK, set it
        /// directly for a bad first byte, and OR further bits into it as the reply goes on.
        /// </summary>
        private int _DetailCr = 0;

        /// <summary>
        /// Set by Emission_Thread when no complete reply arrives within TimeOut; Send reads it and
        /// clears it.
        /// </summary>
        private bool FL_TimeOutError = false;
        /// <summary>
        /// Cleared by Send before each command and set by the analysers when the reply reports an
        /// error.
        /// </summary>
        private bool FL_TrameError = false;


        /// <summary>
        /// 
        /// </summary>
        public MiComm_2019()
        {
            // Sets up a closed port named "none" for the XON protocol; the analyser chosen below
            // is used only until OpenSucceed picks one for _protocol.
            Initialisation_des_Globales();

            // Initialize the sev commEventArgs here, with the protocol (to support override)
            _protocol = KnowProtocol.XON;

            // _cea is created once and reused by every Send, so each CommDone handler receives
            // this same instance with the latest values.
            _cea = new CommEventArgs(Constante.__MIP505_S1__);


            // The placeholder name "none" stays until PortName or OpenSucceed sets a real port
            // name.
            my_SerialPort = new System.IO.Ports.SerialPort("none",
                                _BAUDRATE_, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

            ewh_SynchroThread = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
            FL_DebugIsUsed = false;
            RazCpt();

            // Initialisation TimeOut 
            TimeOut = __TIMEOUT__;

            PtrFonction_Analyse = new TypeDelegate_Analyse(AnalyseFor_MIBL0505);

            // Allocation memoire dymanique du StringBuilder
            Reponse = new StringBuilder(300);
        }
        int Cr = 0;
        /// <summary>
        /// Holds the emission thread of the latest Send; each command gets a new thread.
        /// </summary>
        System.Threading.Thread SendThread = null;



        /// <summary>
        /// Current step of the framed analysers. It starts at __WAITACK_ and goes back there when a
        /// reply ends or when Send starts a command.
        /// </summary>
        int Etat_Reception = __WAITACK_;
        /// <summary>
        /// Status that Analyse_XOFFETENDU takes from the byte after the ACK, without its top bit;
        /// for example, 0x85 gives 5.
        /// </summary>
        int XoffState = 0;

        /// <summary>
        /// Remaining timeout allowance that Send reports to CommDone as CptTO.
        /// </summary>
        int Cpt_TO = _CPT_TO_MAX_;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_theDriver"></param>
        public MiComm_2019(MiComm_2019.Driver _theDriver)
        {
            // Reaches the same start state as the default constructor, but the driver chooses the
            // protocol and the number given to CommEventArgs.
            Initialisation_des_Globales();


            int defaultprotocol;
            // BMAC and last have no case: they pass 0 to CommEventArgs and keep XON, the field's
            // initial value, as the protocol.
            switch (_theDriver)
            {
                case Driver.MIBL0505:
                    {
                        _protocol = KnowProtocol.P9245;
                        defaultprotocol = 245;
                        break;
                    }
                case MiComm_2019.Driver.MIP505_S1:
                    {
                        _protocol = KnowProtocol.XON;
                        defaultprotocol = Constante.__MIP505_S1__;
                        break;
                    }

                case MiComm_2019.Driver.MIMU:
                    {
                        _protocol = KnowProtocol.MIMU;
                        defaultprotocol = 244;    // normalement 244
                        break;
                    }

                case MiComm_2019.Driver.SERIMAX:
                    {
                        _protocol = KnowProtocol.P9146;
                        defaultprotocol = 146;
                        break;
                    }


                default:
                    defaultprotocol = 0;
                    break;
            }

            _cea = new CommEventArgs(defaultprotocol);

            my_SerialPort = new System.IO.Ports.SerialPort("none", _BAUDRATE_,
                System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

            ewh_SynchroThread = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);

            FL_DebugIsUsed = false;
            RazCpt();

            TimeOut = __TIMEOUT__;

            PtrFonction_Analyse = new TypeDelegate_Analyse(AnalyseFor_MIBL0505);

            // Allocation memoire dymanique du StringBuilder
            Reponse = new StringBuilder(300);

        }

        //
        //------------------------
        // Gestion debug série
        //-------------------------
        //

        // Debug protocole SERIE

        /// <summary>
        /// vector function for external Debug
        /// </summary>
        public void SetDebug(TypeDelegate_Debug _ptrEvDebugFnc)
        {
            // Stores the sink and turns debug output on, so Debug passes every later message to
            // this delegate.
            FL_DebugIsUsed = true;
           PtrDebugFn_Delegate = _ptrEvDebugFnc;

         

            return;

        }

        /// <summary>
        /// Turns debug output on without changing the sink, so the delegate last given to
        /// SetDebug(TypeDelegate_Debug) is used again.
        /// </summary>
        public void SetDebug()
        {
            FL_DebugIsUsed = true;

        }

        void Debug(int _code) { Debug(_code, string.Empty); }
        void Debug(string _texte) { Debug(0, _texte); }

        /// <summary>
        /// Passes the message on only while debug output is on; otherwise the message is dropped.
        /// </summary>
        void Debug(int _code, string _texte)
        {
            if (FL_DebugIsUsed)
            {
                PtrDebugFn_Delegate(_code, _texte);
                return;
            }
        }

        /// <summary>
        /// Turns debug output off; the stored sink stays for a later SetDebug().
        /// </summary>
        public void ResetDebug()
        {
            FL_DebugIsUsed = false;
            return;

        }



        //
        //------------------------
        // Gestion compteurs
        //-------------------------
        //

        /// <summary>
        /// returns array of Names for counters 
        /// </summary>
        /// <returns> string [] </returns>
        public string[] CptName
        {
            // Returns the names in value order, so CptName[i] labels Cpt[i]; the final entry is
            // "last".
            get
            {
                return Enum.GetNames(typeof(ComStatCPT));
            }

        }

        /// <summary>
        /// returns current counter in Array
        /// </summary>
        /// <returns> an array of integer</returns>
        public int[] Cpt
        {
            get
            {
                // One slot per enum name, so the array has eleven entries, each indexed by the
                // numeric value of its member.
                string[] names = Enum.GetNames(typeof(ComStatCPT));

                int[] retour = new int[names.Length];

                int theEnum;

                foreach (string iterStringToParse in names)
                {
                    // Each name is parsed back to its member and formatted with "D" to get its
                    // number; "RecepFull", for example, gives 6, which becomes its slot index.
                    if (int.TryParse(Enum.Format(typeof(ComStatCPT), Enum.Parse(typeof(ComStatCPT), iterStringToParse), "D"), out theEnum))
                    {
                        switch ((ComStatCPT)theEnum)
                        {
                            case ComStatCPT.BadChkFailed:
                                {
                                    retour[theEnum] = _cpt_BadChk;
                                    break;
                                }
                            case ComStatCPT.BadLngFailed:
                                {
                                    retour[theEnum] = _cpt_BadLng;
                                    break;
                                }
                            case ComStatCPT.CloseFailed:
                                {
                                    retour[theEnum] = _cpt_CloseFailed;
                                    break;
                                }
                            case ComStatCPT.CmdeFailed:
                                {
                                    retour[theEnum] = _cpt_CmdeFailed;
                                    break;
                                }
                            case ComStatCPT.CmdeSend:
                                {
                                    retour[theEnum] = _cpt_CmdSend;
                                    break;
                                }
                            case ComStatCPT.EmissFailed:
                                {
                                    retour[theEnum] = _cpt_EmissFailed;
                                    break;
                                }
                            case ComStatCPT.OpenFailed:
                                {
                                    retour[theEnum] = _cpt_OpenFailed;
                                    break;
                                }
                            case ComStatCPT.ReadFailed:
                                {
                                    retour[theEnum] = _cpt_ReadFailed;
                                    break;
                                }
                            case ComStatCPT.RecepFull:
                                {
                                    retour[theEnum] = _cpt_RecepFull;
                                    break;
                                }
                            case ComStatCPT.TimeOutFailed:
                                {
                                    retour[theEnum] = _cptTimeOut;
                                    break;
                                }

                            // The "last" slot holds -1, since it has no counter.
                            case ComStatCPT.last:
                                {
                                    retour[theEnum] = -1;
                                    break;
                                }

                            // -2 marks a member that has no matching counter.
                            default:
                                {
                                    retour[theEnum] = -2;
                                    break;

                                }

                        }

                        
                    }


                }
                return retour;
            }



        }

        /// <summary>
        /// Zeroes every counter listed in ComStatCPT; _cpt_ForDebug keeps its value.
        /// </summary>
        public void ResetCpt()
        {
            RazCpt();
        }

        /// <summary>
        /// Walks the same names as Cpt and zeroes each counter. A member without a case reaches the
        /// default branch, which only sends a debug warning.
        /// </summary>
        private  void  RazCpt()
        {
            string[] names = Enum.GetNames(typeof(ComStatCPT));

           
            int theEnum;

            foreach (string iterStringToParse in names)
            {
                if (int.TryParse(Enum.Format(typeof(ComStatCPT), Enum.Parse(typeof(ComStatCPT), iterStringToParse), "D"), out theEnum))
                {
                    switch ((ComStatCPT)theEnum)
                    {
                        case ComStatCPT.BadChkFailed:
                            {
                                _cpt_BadChk = 0;
                                break;
                            }
                        case ComStatCPT.BadLngFailed:
                            {
                                _cpt_BadLng = 0;
                                break;
                            }
                        case ComStatCPT.CloseFailed:
                            {
                                _cpt_CloseFailed = 0;
                                break;
                            }
                        case ComStatCPT.CmdeFailed:
                            {
                                _cpt_CmdeFailed = 0;
                                break;
                            }
                        case ComStatCPT.CmdeSend:
                            {
                                _cpt_CmdSend = 0;
                                break;
                            }
                        case ComStatCPT.EmissFailed:
                            {
                                _cpt_EmissFailed = 0;
                                break;
                            }
                        case ComStatCPT.OpenFailed:
                            {
                                _cpt_OpenFailed = 0;
                                break;
                            }
                        case ComStatCPT.ReadFailed:
                            {
                                _cpt_ReadFailed = 0;
                                break;
                            }
                        case ComStatCPT.RecepFull:
                            {
                                _cpt_RecepFull = 0;
                                break;
                            }
                        case ComStatCPT.TimeOutFailed:
                            {
                                _cptTimeOut = 0;
                                break;
                            }
                        case ComStatCPT.last:
                            {
                                break;
                            }
                        default:
                            {
                                Debug("warning RAZCPT (dial)");
                                break;

                            }

                    }
                }
            }
            return;
        }

        /// <summary>
        /// view the status on port
        /// </summary>
        /// <returns> </returns>
        public bool IsOpen
        {
            get { return my_SerialPort.IsOpen; }
        }

        public void SetViewAscii(bool value)
        {
            f_ViewASCII = value;
            return;
        }

        /// <summary>
        /// 
        /// </summary>
        public string  PortName
        {
            get { return my_SerialPort.PortName; }
            set
            {
                try
                {
                    // An invalid name leaves the placeholder "none", which no Open can open, so the
                    // previous port is not opened in its place.
                    my_SerialPort.PortName = value;
                   
                }
                catch { if (!IsOpen) my_SerialPort.PortName = "none"; }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string BaudRate
        {
            get { return my_SerialPort.BaudRate.ToString(); }
            set
            {
                // The rate changes only while the port is closed. Text that does not parse as an
                // int is ignored, and a rate that SerialPort refuses, such as 0, leaves the
                // previous rate because the exception is dropped.
                if (!IsOpen )
                {
                    int _baut;
                    if (int.TryParse(value, out _baut))
                    {
                        try
                        {
                            my_SerialPort.BaudRate = _baut;
                        }
                        catch { }
                    }
                }
            }
        }


        /// <summary>
        /// 
        /// </summary>
        public string Protocole
        {
            // Returns the enum name, so after setting "MICROMAC17" this reads back as "BMAC".
            get { return _protocol.ToString(); }
            set
            {
                // Matching is exact and case-sensitive. Any name not listed leaves Unknow, which
                // has no branch in OpenSucceed and makes Formattage return an empty frame; P9146
                // has no name here and is reached only through Driver.SERIMAX.
                _protocol = KnowProtocol.Unknow;
                if (value.CompareTo("XON") == 0) _protocol = KnowProtocol.XON;
                if (value.CompareTo("P9244") == 0) _protocol = KnowProtocol.P9244;
                if (value.CompareTo("P9245") == 0) _protocol = KnowProtocol.P9245;
                if (value.CompareTo("MIMU") == 0) _protocol = KnowProtocol.MIMU;
                if (value.CompareTo("MIBL") == 0) _protocol = KnowProtocol.MIBL;
                if (value.CompareTo("MIP") == 0) _protocol = KnowProtocol.MIP;
                if (value.CompareTo("DMAC") == 0) _protocol = KnowProtocol.DMAC;
                if (value.CompareTo("BMAC") == 0) _protocol = KnowProtocol.BMAC;
                if (value.CompareTo("BOOT") == 0) _protocol = KnowProtocol.BOOT;
                if (value.CompareTo("MAC23") == 0) _protocol = KnowProtocol.MAC23;
                if (value.CompareTo("MAC34") == 0) _protocol = KnowProtocol.MAC34;
                if (value.CompareTo("SERIMER") == 0) _protocol = KnowProtocol.SERIMER;
                if (value.CompareTo("MICROMAC17") == 0) _protocol = KnowProtocol.BMAC;
                if (value.CompareTo("DPM8600") == 0) _protocol = KnowProtocol.DPM8600;
                return;

            }
            
        }

     

        public bool IsContext(string _template)
        {
            // Upper-cases the template and compares it with the protocol name, so
            // IsContext("mimu") is true under MIMU; Unknow contains lower-case letters, so no
            // template ever matches it.
            return _template.ToUpper().CompareTo(Protocole)==0;
        }


        public bool SetBadSend
        {
            set
            {
                f_Badsend = value;
                return;

            }
        }

        /// <summary>
        /// Stores the callback that Analyse_MIMU calls; Initialisation_des_Globales clears it.
        /// </summary>
        public void Set_PtrDisplay(Pointeur.AsciiView_Display _unpointeur)
        {
               CallPtrDisplay = _unpointeur;
        }

        // Gestion du réglage en protocole SERIE
        //---------------------------------------
        // Setting du port série phase dial
        //_data;port,baud,protocol
        //_data;pord=ComX,baurate=baudx,driver=protocole
        //_data:port,ComX,baudrate=baudx,protocole

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_data"></param>
        /// <returns></returns>
        [Obsolete("Setting_nomoreused is not veryGood because it doesn't use and receive the separator;. Please use 'Setting'.", false)]
        public bool Setting_nomoreused(string _data)
        {
            // Closes the port, reads the port name, baud rate and protocol from _data, then opens
            // the port and returns what Open returns.
            bool retour = true;

            char[] seps = new char[] { ',' };
            char[] sepsBraceOuvrante = new char[] { '(' };
            char[] sepsBraceFermante = new char[] { ')' };
            char[] sepsEqual = new char[] { '=' };



            // Closing first means every setting below is applied to a closed port, which BaudRate
            // requires before it will change the rate.
            Close();

            // Protection bad string relative to the separator ";"
            _data = _data.Trim();                               // 
            // Strips surrounding brackets and spaces, so "( COM3,9600,XON )" becomes
            // "COM3,9600,XON" before the fields are counted.
            _data = _data.TrimStart(sepsBraceOuvrante);         // 
            _data = _data.TrimEnd(sepsBraceFermante);           // 
            _data = _data.Trim();                               // 

            // The counts choose the format: no '=' with 2 commas is positional, no '=' with 5
            // commas uses fields 0, 3 and 4, and any '=' switches to label=value pairs.
            int Cpt_comma = 0;  //o basic style simple string
            int Cpt_equal = 0;  // other style string label=value
            for (int i = 0; i < _data.Length; i++)
            {
                if (_data[i] == ',') Cpt_comma++;
                if (_data[i] == '=') Cpt_equal++;
            }

            string[] ssTokens = _data.Split(seps);       // mini test "port et protocol obligatoire"
            string _onestring = string.Empty;


            int idxlocal = 0;

            if (Cpt_equal == 0 )
            {
                // Example: "COM3,9600,XON" sets PortName to COM3, BaudRate to 9600 and Protocole
                // to XON; an empty field, as in "COM3,,XON", keeps the current baud rate.
                if (Cpt_comma == 2)
                {

                    foreach (string _one in ssTokens )
                    {
                        _onestring = _one.Trim();
                        switch (idxlocal)
                        {
                            case 0:
                                {
                                    if (_onestring.Length != 0) PortName = _onestring;
                                    break;
                                }
                            case 1:
                                {
                                    if (_onestring.Length != 0) BaudRate = _onestring;
                                    break;
                                }
                            case 2:
                                {
                                  if (_onestring.Length != 0)   Protocole = _onestring;
                                    break;
                                }
                            default:
                                {
                                    break;
                                }

                        }
                        idxlocal++;
                    }



                    // String is good: open the port and return whether it opened
                    retour = Open();
                    return retour;
                }

                // With six fields, only the first, fourth and fifth are used, as port, baud rate
                // and protocol, and they are applied even when empty.
                if (Cpt_comma == 5)
                {
                    // mini test "port , baudrate,protocol , such as port=portx, baudrate = xxx , driver=yyy
                    foreach (string _one in ssTokens)
                    {
                        _onestring = _one.Trim();


                        switch (idxlocal)
                        {
                            case 0:
                                {
                                    PortName = _onestring;
                                    break;
                                }
                            case 3:
                                {
                                    BaudRate = _onestring;
                                    break;
                                }
                            case 4:
                                {
                                    Protocole = _onestring;
                                    break;
                                }
                            default:
                                {
                                    break;
                                }

                        }
                        idxlocal++;

                    }

                    // String is good: open the port and return whether it opened
                    retour = Open();
                    return retour;
                }

            }
            else
            {
                // sub string has an "=" inside "port=comx,baudrate=baudr,protocol=xxx   
                foreach (string _one in ssTokens)
                {
                    // Each comma-separated field is split at '=', and fields without exactly one
                    // '=' are skipped. Labels are trimmed and lower-cased, so "Port = COM3,
                    // Baud=9600, DRIVER=MIMU" sets all three, and the port is opened whatever
                    // matched.
                    _onestring = _one.Trim();
                    string[] ssToken = _onestring.Split(sepsEqual);
                    if (ssToken.Length == 2)
                    {
                        string param = ssToken[0].ToLower().Trim();
                        string value = ssToken[1].Trim();
                        if (param.CompareTo("port") == 0) PortName = value;
                        if (param.CompareTo("baud") == 0) BaudRate = value;
                        if (param.CompareTo("driver") == 0) Protocole = value;
                    }

                }

                // String is good: open the port and return whether it opened
                retour = Open();
                return retour;
            }


            // Reached only for strings without "=" that have neither 2 nor 5 commas; the port then
            // stays closed, and false is returned.
            return false;        

        }


        /// <summary>
        ///  Close the current serial port
        /// </summary>
        public void Close()
        {
            // The handler is removed before closing, so Reception no longer runs for this
            // instance; removing a handler that is not attached has no effect. A failed close is
            // counted in CloseFailed and not rethrown.
            my_SerialPort.DataReceived -= new SerialDataReceivedEventHandler(Reception);

            try
            {
                my_SerialPort.Close();
            }
            catch
            {
                _cpt_CloseFailed++;

            }




        }


        public bool Open()
        {
            // Reopens under the current PortName, with the same buffer reset and analyser choice
            // as OpenSucceed.
            return OpenSucceed(my_SerialPort.PortName);
        }

        /// <summary>
        /// try to open serialport and define protocol
        /// </summary>
        /// <param name="_PortName"></param>
        /// <returns> return true if good</returns>
        public bool OpenSucceed(string _PortName)
        {
            bool retour = true;

            Cpt_TO = _CPT_TO_MAX_;
            // close port before enything
            if (IsOpen)
            {
                Close();
            }

            // Zeroes BUFCOM and rewinds the write and scan positions, so nothing received before
            // this open is analysed.
            for (int i = 0; i < _MAXCOUNT_; i++)
                BUFCOM[i] = 0;
            Idx_BufCom = 0;
            Cpt_BufCom = _MAXCOUNT_;
            Idx_Analyse = 0;

            // The name is set outside the try below, so an exception from a name the port refuses
            // reaches the caller and is not counted in OpenFailed.
            my_SerialPort.PortName = _PortName;
            my_SerialPort.DataReceived += new SerialDataReceivedEventHandler(Reception);

            // Each recognised protocol sets three things: the analyser, the number given to
            // CommEventArgs and the reply timeout. Unknow has no branch, so it keeps what the
            // previous open chose.
            if (_protocol == KnowProtocol.XON)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_XOFFETENDU );
                _cea.ProtocoleByMN = Constante.__MIP505_S1__;
                TimeOut = __TIMEOUT__;
                

            }

            if (_protocol == KnowProtocol.BOOT)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_XOFFXON);
                _cea.ProtocoleByMN = Constante.__MIP505_S1__;
                TimeOut = __TIMEOUT__;


            }

            if (_protocol == KnowProtocol.MIP)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_XOFFETENDU);
                _cea.ProtocoleByMN = Constante.__MIP505_S1__;
                TimeOut = __TIMEOUT__;
            }

            // DMAC allows only 50 ms for a reply and BMAC 5000 ms; every other branch uses
            // __TIMEOUT__, 500 ms.
            if (_protocol == KnowProtocol.DMAC)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_XOFFETENDU);
                _cea.ProtocoleByMN = Constante.__BMAC_or_DMAC__;
                TimeOut = 50;
            }

            if (_protocol == KnowProtocol.BMAC)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_XOFFETENDU);
                _cea.ProtocoleByMN = Constante.__BMAC_or_DMAC__;
                TimeOut = 5000;
            }

            if (_protocol == KnowProtocol.P9245)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(AnalyseFor_MIBL0505);
                _cea.ProtocoleByMN = 245;
                TimeOut = __TIMEOUT__;
            }

            if (_protocol == KnowProtocol.MIBL)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(AnalyseFor_MIBL0505);
                _cea.ProtocoleByMN = 245;
                TimeOut = __TIMEOUT__;
            }


            if (_protocol == KnowProtocol.P9244)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_P9244);
                _cea.ProtocoleByMN = 244;
                TimeOut = __TIMEOUT__;
            }

            if (_protocol == KnowProtocol.MIMU)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_MIMU);
                _cea.ProtocoleByMN = 244;
                TimeOut = __TIMEOUT__;
            }

            if (_protocol == KnowProtocol.MAC23)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_XON_XONERREUR);
                _cea.ProtocoleByMN = 9138;
                TimeOut = __TIMEOUT__;
            }

            if (_protocol == KnowProtocol.MAC34)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_XON_XONERREUR);
                _cea.ProtocoleByMN = 9142;
                TimeOut = __TIMEOUT__;
            }


            if (_protocol == KnowProtocol.P9146)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_ACK_SERIMER);
                _cea.ProtocoleByMN = 9146;
                TimeOut = __TIMEOUT__;
            }

            if (_protocol == KnowProtocol.SERIMER)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_ACK_SERIMER);
                _cea.ProtocoleByMN = 9146;
                TimeOut = __TIMEOUT__;
            }


            if (_protocol == KnowProtocol.DPM8600)
            {
                PtrFonction_Analyse = new TypeDelegate_Analyse(Analyse_DPM8600);
                _cea.ProtocoleByMN = 8600;
                TimeOut = __TIMEOUT__;
            }





            try
            {
                my_SerialPort.Open();
            }
            catch
            {
                // Failure is reported through the return value and OpenFailed; no exception
                // reaches the caller. The handler goes with the failed open, as Close removes it.
                my_SerialPort.DataReceived -= new SerialDataReceivedEventHandler(Reception);
                _cpt_OpenFailed++;
                retour = false;
            }

            return retour;

        }

        // Calcul checksum de la chaine "_theData"
        internal int CheckSum(string _theData)
        {
            // Adds the character codes and keeps the low 8 bits: "AB" gives 65 + 66 = 131, which
            // is 0x83, and an empty string gives 0.
            int retour = 0;

            for (int i = 0; i < _theData.Length; i++)
                retour += _theData[i];

            retour = retour & 0xff;

            return retour;
        }



        // Normalisation des commandes pour envoi
        private string Formattage(string _AppCmde)
        {
            // Init de l'output à null
            string retour = string.Empty;

            // longueur de la string demand
            int Lng = _AppCmde.Length;

            // MàJ des locales 
            switch (_protocol)
            {
                // Framed protocols send STX, the command length padded to at least three digits,
                // the command, its checksum as two hex digits, and ETX. For example, "AB" becomes
                // \x02, "002", "AB", "83", \x03; a command of 1000 characters or more gets a
                // four-digit length.
                case KnowProtocol.XON:
                case KnowProtocol.MIP:
                case KnowProtocol.DMAC:
                case KnowProtocol.BMAC:
                case KnowProtocol.MAC23:
                case KnowProtocol.MAC34:
                case KnowProtocol.P9146:
                case KnowProtocol.SERIMER:
                case KnowProtocol.BOOT:
                    retour = '\x2' + Lng.ToString("D3") + _AppCmde + CheckSum(_AppCmde).ToString("X2") + '\x3';
                    break;

                // Prompt-style protocols only add a carriage return.
                case KnowProtocol.P9244:
                case KnowProtocol.MIMU:
                    retour = _AppCmde + '\r';
                    break;

                case KnowProtocol.P9245:
                case KnowProtocol.MIBL:
                    retour = _AppCmde + '\r';
                    break;

                // DPM8600 commands start with ':' and end with ",\r\n", and a command without '='
                // gets "=0" added: "r10" is sent as ":r10=0,\r\n" and "w10=5" as ":w10=5,\r\n".
                case KnowProtocol.DPM8600:
                    if (_AppCmde.IndexOf('=') != -1)
                    {
                        retour = ":" + _AppCmde + ",\r\n";
                    }
                    else
                    {
                        retour = ":" + _AppCmde + "=0,\r\n";
                    }
                    break;


            }
            // Unknow matches no case, so this returns an empty string and Emission_Thread writes
            // nothing.
            return retour;
        }

        /// <summary>
        /// return la reponse utile
        /// </summary>
        /// <param name="_lareponse"></param>
        /// <returns></returns>
        public bool GetResult(ref string _lareponse)
        {
            // Reads the latest CommDone data: _lareponse gets _cea.RepUtile, or is emptied when
            // _cea.Failed is true, and the method returns _cea.Failed itself.
            if (_cea.Failed)
            {
                _lareponse = string.Empty;
            }
            else
            {
                _lareponse = _cea.RepUtile;
            }

            return _cea.Failed; ;
        }


        public void Send()
        {    // force error system  
            // Only clears FL_SystemError; nothing is written to the port.
            FL_SystemError = false;
            return;
        }

        public bool Send(int adresse, string data)
        {
            // Writes the address with at least two digits in front of the data, so Send(5, "Q1")
            // sends "05Q1", which Analyse_ACK_SERIMER treats as a request that returns data.
            return Send(adresse.ToString("D2") + data);
        }

        public bool Send(string cmde)
        {
            // Sends with usage 0 and an empty caller name.
            return Send(cmde, 0, "");
        }

        /// <summary>
        /// Send serial data trame   
        /// </summary>
        /// <param name="data"> string is command string </param>
        /// <returns> le status ;true no error false otherwise</returns>
        public bool Send(string data, int SpecialUsage=0x00, string  Appel="")
        {
            // Runs one full exchange: it resets the reception state, writes the framed command
            // from a new thread, waits up to 10 s for that thread, and reports the outcome through
            // CommDone. It returns true after a system error or a timeout and otherwise returns
            // the frame-error flag, so false means a reply came back without error.
            _cpt_CmdSend++;
            // Cr collects the bits that Analyse_P9244 sets, for this command only.
            Cr = 0;
          
            // A reply that came too late for the previous command is dropped with its state, so
            // it cannot complete this one.
            Idx_Analyse = 0;
            idx_RepBRUT = 0;
            Idx_BufCom = 0;
            Cpt_BufCom = _MAXCOUNT_;
            Etat_Reception = __WAITACK_;
            idx_StartRep = -1;
            ewh_SynchroThread.Reset();
            

            FL_TrameError = false;

            // These fields describe the command; the outcome fields are filled in after the
            // exchange.
            _cea.Cmde = data;

            _cea.CmdeAppel = Appel;
            _cea.FL_ErrorChk = false;
            _cea.FL_ErrorLng = false;
            _cea.MiShell_Usage = SpecialUsage;



            // envoi en thread
            SendThread = new System.Threading.Thread(
                new System.Threading.ParameterizedThreadStart(Emission_Thread));

            // Formattage runs here, on the caller's thread, with the current _protocol, and the
            // emission thread receives the finished frame.
            SendThread.Start(Formattage(data));

            // Attend arrivee de l'echo
            if (SendThread.Join(10000) == false)
                FL_SystemError = true;


            // Outcomes are checked in order: a system error (the write failed, or the emission
            // thread was still running after 10 s), then a timeout, then a complete reply with or
            // without a frame error.
            if (FL_SystemError)
            {
                FL_SystemError = false;
                _cpt_CmdeFailed++;

                _cea.ErrorSystem = true;
                _cea.T_O = false;
                _cea.Error = false;
                _cea.NbRecepChar = 0;

                OnCommDone(_cea);
                return true;

            }
            else if (FL_TimeOutError)
            {
                FL_TimeOutError = false;
                _cpt_CmdeFailed++;
                // Each consecutive timeout counts down from _CPT_TO_MAX_ and stops at zero.
                // OpenSucceed and any answered exchange put it back to the maximum.
                if (Cpt_TO != 0) Cpt_TO--;

                _cea.CptTO =Cpt_TO;

                _cea.T_O = true;
                _cea.ErrorSystem =false;
                _cea.Error = false;
                _cea.NbRecepChar = 0;

                OnCommDone(_cea);
                return true;

            }
            else
            {
                // A complete reply counts as RecepFull when it has no frame error and as
                // CmdeFailed when an analyser flagged one.
                if (FL_TrameError)
                    _cpt_CmdeFailed++;
                else
                    _cpt_RecepFull++;

                _cea.T_O = false;
                _cea.ErrorSystem = false;




                _cea.CptTO = Cpt_TO = _CPT_TO_MAX_;
                _cea.Error = FL_TrameError;
                // Recep receives Reception_BRUT, whose first NbRecepChar characters are this
                // reply.
                _cea.Recep = Reception_BRUT;
                _cea.NbRecepChar = NbRecepChar;

                OnCommDone(_cea);

                // These run after the handlers: FL_ErrorChk and FL_ErrorLng were cleared before
                // sending and nothing in this class sets them, so these counters follow whatever
                // was set on _cea during CommDone.
                if (_cea.FL_ErrorChk) _cpt_BadChk++;
                if (_cea.FL_ErrorLng) _cpt_BadLng++;

                return FL_TrameError;

            }

        }



        /// <summary>
        /// Runs on the thread that Send starts: it writes the frame, then waits for the reply, and
        /// reports back to Send only through FL_SystemError and FL_TimeOutError.
        /// </summary>
        public void Emission_Thread(object _data)
        {
            try
            {
                // The bytes still waiting on the port belong to an earlier command.
                my_SerialPort.DiscardInBuffer();
                my_SerialPort.Write((string)_data);
            }
            catch
            {
                FL_SystemError = true;
            }

            // A failed write skips the wait, so Send reports a system error and not a timeout.
            if (FL_SystemError){
                _cpt_EmissFailed++;
                return;

                }

            // wait for MIP answer 
            if (!WaitReply())
            {
                // No complete reply arrived within TimeOut, so Send reports and counts a timeout.
                FL_TimeOutError = true;
                _cptTimeOut++;

            }

        }

        /// <summary>
        /// Mono never raises DataReceived: there the reply is read while the emission waits for
        /// it, through the same reading and analysing code as the event.
        /// </summary>
        private static readonly bool FL_NoDataReceived = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Returns true when Lecture signals a complete reply before TimeOut runs out; outside
        /// Mono, the DataReceived event does the reading and this thread only waits.
        /// </summary>
        private bool WaitReply()
        {
            if (!FL_NoDataReceived) return ewh_SynchroThread.WaitOne(this.TimeOut);
            // Under Mono, the wait is split into 2 ms slices, and bytes waiting on the port are
            // read and analysed between slices until the event is set or the deadline passes; a
            // 500 ms timeout gives roughly 250 slices.
            DateTime limite = DateTime.Now.AddMilliseconds(this.TimeOut);
            while (!ewh_SynchroThread.WaitOne(2))
            {
                if (my_SerialPort.BytesToRead > 0) Lecture(my_SerialPort);
                if (DateTime.Now > limite) return false;
            }
            return true;
        }

        /// <summary>
        /// Size of the latest read; Analyse_MIMU passes it to the display callback.
        /// </summary>
        private int bytesRead;

        private void Reception(object sender, SerialDataReceivedEventArgs e)
        {
            // Only character events are handled; Eof events are ignored.
            if (e.EventType == SerialData.Chars) Lecture((SerialPort)sender);
        }

        /// <summary>
        /// Shared by Reception and the Mono polling loop: it appends what the port holds to BUFCOM,
        /// runs the current analyser over the new bytes, and on a complete reply rewinds BUFCOM and
        /// sets ewh_SynchroThread.
        /// </summary>
        private void Lecture(SerialPort recvcp)
        {

            bytesRead = 0;
            try
            {
                // The read appends at Idx_BufCom and is bounded by the free space left in
                // Cpt_BufCom. A failed read is counted and brings nothing to analyse.
                bytesRead = recvcp.Read(BUFCOM, Idx_BufCom, Cpt_BufCom);
            }
            catch
            {
                _cpt_ReadFailed++;
                return;
            }

            Idx_BufCom += bytesRead;
            Cpt_BufCom -= bytesRead;

            // The analyser resumes at Idx_Analyse, so a reply split over several reads has each
            // byte scanned once.
            PtrFonction_Analyse();

            // Without a terminator, the bytes stay in BUFCOM and the next read appends after them.
            if (FL_AllIsDone)
            {
                // Any bytes that came after the terminator in the same read are dropped by this
                // rewind.
                Idx_BufCom = 0;
                Cpt_BufCom = _MAXCOUNT_;
                ewh_SynchroThread.Set();
            }
            else
                _cpt_ForDebug += 1;



        }


        // Analyse de la trame BUFCOM
        // Suite de la reception de prompt '>' ou '!'
        void Analyse_P9244()
        {
            // Scans for the '>' prompt. The reply runs from the first character above '!' up to
            // the prompt, and a '!' anywhere marks an error; " 1 2>" gives "1 2", because the
            // leading space (32) cannot start a reply but later spaces are kept.
            bool found = false;
            bool FIN = false;
            bool FIN2 = false;

            byte _byteread = new byte();

            FL_AllIsDone = false;

            while (!FIN)
            {

                _byteread = BUFCOM[Idx_Analyse++];

                found = (_byteread == _PROMPT_);

                // idx_EndRep is the prompt's own position, since Idx_Analyse has already moved
                // past it.
                if (found) idx_EndRep = Idx_Analyse-1;

                FIN2 = Idx_Analyse == Idx_BufCom;

                if (!found)
                {
                    if (_byteread == _MISTAKE_)
                    {

                        Cr = Cr | _DEFP9244_MISTAKE;
                    }
                    else if (_byteread > _MISTAKE_)
                    {
                        // Any byte of 34 or more counts as reply text; control characters, spaces
                        // and '!' do not start a reply.
                        Cr = Cr | _DEFP9244_REP; //  0x100;
                        // A value of -1 means no start has been found yet.
                        if (idx_StartRep==-1)
                        {
                            idx_StartRep = Idx_Analyse - 1;
                        }
                            
                    }
                }

                if (found)
                {
                    FIN = true;
                    // The scan restarts at 0 because Lecture rewinds BUFCOM once FL_AllIsDone is
                    // set.
                    Idx_Analyse = 0;
                    FL_AllIsDone = true;
                    Cr_Analyse = Cr;
                    if (idx_StartRep!=-1)
                    {
                        int _idx = 0;

                        // Copies BUFCOM from the first reply character up to the prompt, not
                        // including it, so _idx ends as the number of characters copied.
                        for (int i = idx_StartRep; i < idx_EndRep; i++,_idx++)
                        {
                            Reponse.Append((char)BUFCOM[i]);
                        }
                       
                        Rep_Analyse = Reponse.ToString(0, _idx);
                        Reponse.Clear();
                    }
                    else
                    {
                        Rep_Analyse = string.Empty;
                    }
                    // The reply, its length and its '!' are handed on as the other analysers do.
                    NbRecepChar = Math.Min(Rep_Analyse.Length, Reception_BRUT.Length - 1);
                    Rep_Analyse.CopyTo(0, Reception_BRUT, 0, NbRecepChar);
                    Reception_BRUT[NbRecepChar] = '\0';
                    FL_TrameError = (Cr & _DEFP9244_MISTAKE) != 0;


                    // Clears the start and end positions, as Send does, ready for the next reply.
                    idx_StartRep = -1;
                    idx_EndRep = 0;

                }
                else if (FIN2) FIN = true;

            }     // END WHILE


            return;


        }


     

        // Analyse de la trame BUFCOM
        // Suite de la reception de prompt '>' ou '!'
        void AnalyseFor_MIBL0505()
        {
            // Everything before the '>' prompt is copied to Reception_BRUT. A '!' anywhere marks
            // an error, and the prompt itself is not stored. A value is the last 8 characters, so
            // a reply of 1 to 7 characters is an error too.
            bool found = false;
            bool FIN = false;
            bool FIN2 = false;

            byte _byteread = new byte();

            FL_AllIsDone = false;

            while (!FIN)
            {

                _byteread = BUFCOM[Idx_Analyse++];

                FIN2 = Idx_Analyse == Idx_BufCom;
                found = _byteread == _PROMPT_;

                if (!found)
                {
                    if (_byteread == _MISTAKE_)
                    {

                        FL_TrameError = true;   //  MAJ ERREUR
                    }

                    // Every byte except the prompt is stored, including the '!' and any carriage
                    // return or spaces.
                    Reception_BRUT[idx_RepBRUT++] = (char)_byteread;  //  MAJ RECEPT
                    // Index 15 is the last one written, so each later byte overwrites it and the
                    // '\0' at the prompt lands there: at most 15 characters are kept.
                    if (idx_RepBRUT == 16) idx_RepBRUT--;

                    if (FIN2)
                    {
                        FIN = true;
                    }

                }

                if (found)
                {
                    FIN = true;
                    FL_AllIsDone = true;
                    // As in the other analysers, the scan restarts at 0 with the buffer.
                    Idx_Analyse = 0;
                    Reception_BRUT[idx_RepBRUT] = '\0';
                    NbRecepChar = idx_RepBRUT;
                    idx_RepBRUT = 0;
                    if (NbRecepChar > 0 && NbRecepChar < 8) FL_TrameError = true;



                }
            }     // END WHILE


            return;


        }


        /// <summary>
        /// States of the framed analysers, stored in Etat_Reception; as switch cases, the values
        /// only need to be distinct.
        /// </summary>
        const int __WAITACK_ = 0x11;
        const int __WAITXOFF_ = 0x22;
        const int __WAITXON_ = 0x33;
        const int __WAITREP_ = 0x44;
        const int __WAITEND_ = 0x0055;
        const int __WAITSTX_ = 0x66;
        const int __WAITETX_ = 0x77;

        const int defaut___NAK_for_acq = 0x01;
        const int defaut___OTHER_for_acq = 0x02;
        const int defaut___XON_for_acq = 0x04;
        const int defaut___XOFFERR = 0x10;
        const int defaut___XON_for_XOFF = 0x20;
        const int defaut___OTHER_for_XOFF = 0x40;
        const int defaut___BADREP = 0x100;
        const int defaut___OTHER_for_XON = 0x200;


        /// <summary>
        /// Control bytes of the framed replies: _XON_ ends a reply in Analyse_XOFFETENDU and
        /// Analyse_XOFFXON, _ETX_ ends one in Analyse_ACK_SERIMER, and _XONERREUR_ ends one as an
        /// error in Analyse_XON_XONERREUR.
        /// </summary>
        const int _STX_ = 0x02;
        const int _ACK_ = 0x06;
        const int _NACK_ = 0x15;

        const int _XOFFERR_ = 0x0018;


        const int _XOFF_ = 0x0013;
        const int _XON_ = 0x001A;
        const int _XONERREUR_ = 0x0017;
        const int _ETX_ = 0x0003;

        /// <summary>
        /// State machine for a reply made of an ACK or NACK, a status byte with its top bit set,
        /// then STX and data, closed by _XON_. For example, ACK, 0x85, STX, 'A', 'B', _XON_ gives
        /// XoffState 5, Reception_BRUT = STX A B and NbRecepChar 3, with no error.
        /// </summary>
        void Analyse_XOFFETENDU()
        {
            bool found = false;
            bool FIN = false;
            bool FIN2 = false;

            byte _byteread = new byte();

            FL_AllIsDone = false;

            while (!FIN)
            {

                _byteread = BUFCOM[Idx_Analyse++];

                // found marks the terminator: the switch uses it for its error cases, and the
                // block after the switch ends the reply on it whatever the state.
                found = _byteread == _XON_;
                FIN2 = Idx_Analyse == Idx_BufCom;

                // WAIT ACK
                switch (Etat_Reception)
                {
                    case __WAITACK_:
                        {
                            // Each reply starts with no status, and any text left from an earlier
                            // reply is dropped.
                            XoffState = 0;
                            if (idx_RepBRUT != 0) idx_RepBRUT = 0;

                            if (_byteread == _ACK_)
                            {
                                FL_TrameError = false;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = 0;
                            }
                            else if (_byteread == _NACK_)
                            {
                                FL_TrameError = true;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = _DEFXON_NAK_for_acq;
                            }
                            else if (found)
                            {
                                FL_TrameError = true;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = _DEFXON_XON_for_acq;
                            }

                            else
                            {
                                // Any other first byte is an error, and __WAITEND_ then marks
                                // every following byte as an error until the terminator.
                                _DetailCr = _DEFXON_OTHER_for_acq;
                                FL_TrameError = true;   //  maj trame
                                Etat_Reception = __WAITEND_;
                            }

                            break;
                        }
                    case __WAITXOFF_:
                        {
                            // _XOFFERR_ in place of the status byte is an error, but the data part
                            // is still awaited.
                            if (_byteread == _XOFFERR_)
                            {

                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_XOFFERR;
                                Etat_Reception = __WAITXON_;

                            }
                            else if (found)
                            {

                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_XON_for_2nd;
                                Etat_Reception = __WAITXON_;
                            }
                            else if ((_byteread & _bit07_) == _bit07_)
                            {

                                // A byte with the top bit set carries the status in its low seven
                                // bits.
                                XoffState = _byteread & 0x007f;
                                Etat_Reception = __WAITXON_;
                            }
                            else
                            {
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_OTHER_for_2nd;
                                Etat_Reception = __WAITXON_;
                            }

                            break;
                        }
                    case __WAITXON_:
                        {
                            // STX starts the stored reply and is kept as its first character; any
                            // other byte except the terminator is an error here.
                            if (_byteread == _STX_) 
                            {
                                if (idx_RepBRUT != 0)
                                {
                                    idx_RepBRUT = 0;
                                }

                                Reception_BRUT[idx_RepBRUT++] = (char)_STX_;
                                Etat_Reception = __WAITREP_;
                            }
                            else if (!found)
                            {
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_OTHER_for_xon;
                            }

                            break;
                        }
                    case __WAITREP_:

                        if (!found)
                        {
                            Reception_BRUT[idx_RepBRUT++] = (char)_byteread;


                            // Index 229 is the last one written, so later bytes overwrite it and
                            // the final '\0' lands there: at most 229 characters, STX included,
                            // are kept.
                            if (idx_RepBRUT == 230) idx_RepBRUT--;
                        }

                        break;


                    case __WAITEND_:
                        {
                            FL_TrameError = true;
                            break;
                        }

                    default:
                        {
                            break;
                        }


                }

                // The terminator is not stored. The state returns to __WAITACK_ and the scan index
                // to 0, to match Lecture's rewind, and NbRecepChar includes the leading STX.
                if (found)
                {
                    FIN = true;
                    Etat_Reception = __WAITACK_;
                    Idx_Analyse = 0;
                    FL_AllIsDone = true;
                    State_Analyse = XoffState;
                    Reception_BRUT[idx_RepBRUT] = '\0';
                    NbRecepChar = idx_RepBRUT;
                    idx_RepBRUT = 0;

                }
                else
                {
                    if (FIN2)
                    {
                        FIN = true;
                    }
                }

            }     // END WHILE


        }


        /// <summary>
        /// Follows the same steps as Analyse_XOFFETENDU, with two differences: the byte after the
        /// ACK must be _XOFF_ and carries no status, and the reply may end on _XON_ or on
        /// _XONERREUR_. XoffState is not changed here, so State_Analyse gets the value already
        /// held.
        /// </summary>
        void Analyse_XON_XONERREUR()
        {
            bool found = false;
            bool FIN = false;
            bool FIN2 = false;

            byte _byteread = new byte();

            FL_AllIsDone = false;

            while (!FIN)
            {

                _byteread = BUFCOM[Idx_Analyse++];

                if (_byteread == 0)
                {
                    found = false;

                }
                found = _byteread == _XON_ | _byteread == _XONERREUR_;

                FIN2 = Idx_Analyse == Idx_BufCom;

                // WAIT ACK
                switch (Etat_Reception)
                {
                    case __WAITACK_:
                        {
                            if (idx_RepBRUT != 0) idx_RepBRUT = 0;

                            if (_byteread == _ACK_)
                            {
                                FL_TrameError = false;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = 0;
                            }
                            else if (_byteread == _NACK_)
                            {
                                FL_TrameError = true;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = _DEFXON_NAK_for_acq;
                            }
                            else if (found)
                            {
                                FL_TrameError = true;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = _DEFXON_XON_for_acq;
                            }

                            else
                            {
                                _DetailCr = _DEFXON_OTHER_for_acq;
                                FL_TrameError = true;   //  maj trame
                                Etat_Reception = __WAITEND_;
                            }

                            break;
                        }
                    case __WAITXOFF_:
                        {
                            if (_byteread == _XOFF_)		//XOFF reçu	//'#saute le xoff‚ventuel (MAC23,MAC34 ,
                            {
                                Etat_Reception = __WAITXON_;

                            }
                            else if (found)
                            {
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_XON_for_2nd;
                                Etat_Reception = __WAITXON_;

                            }
                            else
                            {
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_OTHER_for_2nd;
                                Etat_Reception = __WAITXON_;
                            }
                            break;
                        }
                    case __WAITXON_:
                        {
                            if (_byteread == _STX_)							//STX reçu
                            {
                                if (idx_RepBRUT != 0)
                                {
                                    idx_RepBRUT = 0;
                                }

                                Reception_BRUT[idx_RepBRUT++] = (char)_STX_;
                                Etat_Reception = __WAITREP_;
                            }
                            else if (!found)
                            {
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_OTHER_for_xon;
                            }
                            break;
                        }
                    case __WAITREP_:

                        if (!found)
                        {
                            Reception_BRUT[idx_RepBRUT++] = (char)_byteread;


                            // The same 229-character limit as in Analyse_XOFFETENDU.
                            if (idx_RepBRUT == 230) idx_RepBRUT--;


                        }

                        break;


                    case __WAITEND_:
                        {
                            FL_TrameError = true;
                            break;
                        }

                    default:
                        {
                            break;
                        }


                }

                if (found)
                {
                    // _XONERREUR_ closes the reply like _XON_ but marks it as an error, even after
                    // a clean ACK.
                    if (_byteread == _XONERREUR_)
                    {
                        FL_TrameError = true;
                    }
                    FIN = true;
                    Etat_Reception = __WAITACK_;
                    Idx_Analyse = 0;
                    FL_AllIsDone = true;
                    State_Analyse = XoffState;
                    Reception_BRUT[idx_RepBRUT] = '\0';
                    NbRecepChar = idx_RepBRUT;
                    idx_RepBRUT = 0;

                }
                else
                {
                    if (FIN2)
                    {
                        FIN = true;
                    }
                }

            }     // END WHILE


        }


        /// <summary>
        /// Waits for the '&gt;' prompt, then keeps up to 8 characters just before it. A '!'
        /// anywhere marks an error, and a space right before the prompt gives an empty reply; until
        /// the prompt arrives, the data stays only in BUFCOM.
        /// </summary>
        void Analyse_MIMU()
        {
            bool found = false;
            bool FIN = false;
            bool FIN2 = false;

            byte _byteread = new byte();

            FL_AllIsDone = false;

            while (!FIN)
            {

                _byteread = BUFCOM[Idx_Analyse++];

                FIN2 = Idx_Analyse == Idx_BufCom;
                found = _byteread == _PROMPT_;


                if (!found)
                {
                    if (_byteread == _MISTAKE_)
                    {

                        FL_TrameError = true;   //  MAJ ERREUR
                    }

                    if (FIN2)
                    {
                        FIN = true;
                    }

                }

                if (found)
                {
                    FIN = true;
                    FL_AllIsDone = true;
                    // Idx_Analyse already points past the prompt, so Idx_Analyse - 2 is the
                    // character just before it. A reply shorter than eight keeps what it has.
                    int n = Math.Min(8, Idx_Analyse - 1);
                    // n == 0 means the prompt is the first byte of BUFCOM, and the || test then
                    // stops before reading BUFCOM[-1].
                    if (n == 0 || BUFCOM[Idx_Analyse - 2] == _SPACE_)
                    {

                        Reception_BRUT[0] = '\0';
                        NbRecepChar = 0;
                    }
                    else
                    {
                        // Copies BUFCOM[Idx_Analyse-1-n .. Idx_Analyse-1]. With Idx_Analyse = 20,
                        // that is bytes 11..19, where byte 19 is the prompt. The '\0' at index n
                        // then overwrites the prompt, leaving n characters.
                        for (int i = 0; i <= (n); i++)
                        {
                            Reception_BRUT[i] = (char)(BUFCOM[Idx_Analyse - 1 - n + i]);
                        }
                        Reception_BRUT[n] = '\0';
                        NbRecepChar =n ;
                    }
                    Idx_Analyse = 0;
                }
            }     // END WHILE
            // Called after every scan, complete or not, with the whole BUFCOM and the size of the
            // latest read only, not its position.
            if(CallPtrDisplay != null) CallPtrDisplay(BUFCOM, bytesRead);

            return;


        }





        /// <summary>
        /// Follows the same steps as Analyse_XON_XONERREUR, but only _XON_ ends the reply and the
        /// kept length follows the array size; OpenSucceed uses it for BOOT.
        /// </summary>
        void Analyse_XOFFXON()
        {
            bool found = false;
            bool FIN = false;
            bool FIN2 = false;

            byte _byteread = new byte();

            FL_AllIsDone = false;

            while (!FIN)
            {

                _byteread = BUFCOM[Idx_Analyse++];

                found = _byteread == _XON_;
                FIN2 = Idx_Analyse == Idx_BufCom;

                // WAIT ACK
                switch (Etat_Reception)
                {
                    case __WAITACK_:

                        {
                            if (_byteread == _ACK_)
                            {
                                FL_TrameError = false;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = 0;
                            }
                            else if (_byteread == _NACK_)
                            {
                                FL_TrameError = true;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = _DEFXON_NAK_for_acq;
                            }
                            else if (found)
                            {
                                FL_TrameError = true;
                                Etat_Reception = __WAITXOFF_;
                                _DetailCr = _DEFXON_XON_for_acq;

                            }

                            else
                            {
                                _DetailCr = _DEFXON_OTHER_for_acq;
                                FL_TrameError = true;   //  maj trame
                                Etat_Reception = __WAITEND_;
                            }

                            break;
                        }
                    case __WAITXOFF_:
                        {
                            if (_byteread == _XOFF_)		//XOFF reçu	//'#saute le xoff‚ventuel (MAC23,MAC34 ,
                            {
                                Etat_Reception = __WAITXON_;

                            }

                            else if (found)
                            {
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_XON_for_2nd;
                                Etat_Reception = __WAITXON_;

                            }
                            else
                            {
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_OTHER_for_2nd;
                                Etat_Reception = __WAITXON_;
                            }
                            break;
                        }
                    case __WAITXON_:
                        {
                            if (_byteread == _STX_)							//STX reçu
                            {
                                if (idx_RepBRUT != 0)
                                {
                                    idx_RepBRUT = 0;
                                }
                                Reception_BRUT[idx_RepBRUT++] = (char)_STX_;
                                Etat_Reception = __WAITREP_;

                            }
                            else if (!found)
                            {
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_OTHER_for_xon;
                            }

                            break;
                        }
                    case __WAITREP_:

                        if (!found)
                        {
                            Reception_BRUT[idx_RepBRUT++] = (char)_byteread;

                            // With the 255-char array, index 253 is the last one written and later
                            // receives the '\0', so up to 253 characters are kept.
                            if (idx_RepBRUT >= Reception_BRUT.Length - 1) idx_RepBRUT = Reception_BRUT.Length - 2;
                        }

                        break;
                    case __WAITEND_:
                        {
                            FL_TrameError = true;
                            break;
                        }

                    default:
                        {
                            break;
                        }


                }

                if (found)
                {
                    FIN = true;
                    Etat_Reception = __WAITACK_;
                    Idx_Analyse = 0;
                    FL_AllIsDone = true;
                    State_Analyse = XoffState;
                    Reception_BRUT[idx_RepBRUT] = '\0';
                    NbRecepChar = idx_RepBRUT;
                    idx_RepBRUT = 0;

                }
                else
                {
                    if (FIN2)
                    {
                        FIN = true;
                    }
                }

            }     // END WHILE


        }


        /// <summary>
        /// The reply ends on _ETX_, or right after the first byte when no data is expected. An ACK
        /// to a command whose third character is 'Q' leads to an STX-framed answer: for "05Q1",
        /// ACK, STX, '1', '2', ETX gives Reception_BRUT = STX 1 2 and NbRecepChar 3.
        /// </summary>
        void Analyse_ACK_SERIMER()
        {
            bool found = false;
            bool FIN = false;
            bool FIN2 = false;

            byte _byteread = new byte();

            FL_AllIsDone = false;

            while (!FIN)
            {

                _byteread = BUFCOM[Idx_Analyse++];

                found = _byteread == _ETX_;
                FIN2 = Idx_Analyse == Idx_BufCom;

                // WAIT ACK
                switch (Etat_Reception)
                {
                    case __WAITACK_:

                        {
                            if (_byteread == _ACK_) 
                            {
                                FL_TrameError = false;
                                _DetailCr = 0;

                                // Cmde[2] is the character after a two-digit address, as produced
                                // by Send(int, string). A command shorter than three characters
                                // is no 'Q' request.
                                if (_cea.Cmde.Length > 2 && _cea.Cmde[2]== 'Q')
                                    Etat_Reception = __WAITSTX_;
                                else
                                    found = true;
                            }
                            else 
                            {
                                // The first byte was not an ACK, so the reply ends here as an
                                // error with no data; a NACK is recorded with its own bit.
                                FL_TrameError = true;         //
                                found = true;

                                _DetailCr = _DEFXON_OTHER_for_acq;
                                if (_byteread == _NACK_) _DetailCr = _DEFXON_NAK_for_acq;
                            }

                            break;
                        }
                   

                    case __WAITSTX_:							//STX reçu
                            if (_byteread == _STX_)
                            {
                                if (idx_RepBRUT != 0)
                                {
                                    idx_RepBRUT = 0;
                                }
                                Reception_BRUT[idx_RepBRUT++] = (char)_STX_;
                                Etat_Reception = __WAITREP_;

                            }
                            else if (!found)
                            {
                                // Anything other than STX or ETX after the ACK is an error, and
                                // __WAITEND_ marks the rest as errors until ETX.
                                FL_TrameError = true;
                                _DetailCr = _DetailCr | _DEFXON_OTHER_for_xon;
                                Etat_Reception = __WAITEND_;
                            }

                            break;
                        
                    case __WAITREP_:

                        if (!found)
                        {
                            Reception_BRUT[idx_RepBRUT++] = (char)_byteread;

                            if (idx_RepBRUT >= Reception_BRUT.Length - 1) idx_RepBRUT = Reception_BRUT.Length - 2;
                        }

                        break;
                    case __WAITEND_:
                        {
                            FL_TrameError = true;
                            break;
                        }

                    default:
                        {
                            break;
                        }


                }

                if (found)
                {
                    FIN = true;
                    Etat_Reception = __WAITACK_;
                    Idx_Analyse = 0;
                    FL_AllIsDone = true;
                    // For an ACK without data, the reply is empty and NbRecepChar is 0.
                    Reception_BRUT[idx_RepBRUT] = '\0';
                    NbRecepChar = idx_RepBRUT;
                    idx_RepBRUT = 0;

                }
                else
                {
                    if (FIN2)
                    {
                        FIN = true;
                    }
                }

            }     // END WHILE


        }

        /// <summary>
        /// Stores every byte up to the '\n' that ends the line, which is itself not stored, so
        /// "ok\r\n" gives "ok\r" and NbRecepChar 3; a '!' anywhere marks an error.
        /// </summary>
        void Analyse_DPM8600()
        {
            bool found = false;
            bool FIN = false;
            bool FIN2 = false;

            byte _byteread = new byte();

            FL_AllIsDone = false;

            while (!FIN)
            {

                _byteread = BUFCOM[Idx_Analyse++];

                FIN2 = Idx_Analyse == Idx_BufCom;
                found = _byteread == '\n';


                if (!found)
                {
                    if (_byteread == _MISTAKE_)
                    {

                        FL_TrameError = true;   //  MAJ ERREUR
                    }

                    Reception_BRUT[idx_RepBRUT++] = (char)_byteread;  //  MAJ RECEPT
                    // The same 253-character limit as in Analyse_XOFFXON.
                    if (idx_RepBRUT >= Reception_BRUT.Length - 1) idx_RepBRUT = Reception_BRUT.Length - 2;

                    if (FIN2)
                    {
                        FIN = true;
                    }

                }

                // Idx_Analyse is not rewound here; the next Send sets it back to 0 before any new
                // reply is scanned.
                if (found)
                {
                    FIN = true;
                    FL_AllIsDone = true;
                    Reception_BRUT[idx_RepBRUT] = '\0';
                    NbRecepChar = idx_RepBRUT;
                    idx_RepBRUT = 0;

                }
            }     // END WHILE

        }

    }


}
