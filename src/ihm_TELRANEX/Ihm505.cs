/*
 * A Windows Forms window drives a motor controller over a serial link. Its constructor resets the
 * shared flags, then builds the objects behind it. `myMIBL` sends and reads through delegates
 * bound to the `my_Dial` link, and the view helpers call back into this form. On load it builds
 * the motor database and list, opens the driver tab, starts the driver search and starts the
 * tracking timer. Communication replies reach handlers attached to `my_Dial.CommDone`, where the
 * useful eight characters are cut out and passed to `myMIBL.Set`. The click handlers flip on/off
 * widgets and display units, and `WndProc` logs the removal of a port device.
 */
namespace ihm_TELRANEX
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using DaldeTia;
    using System.Data;
    using System.Runtime.InteropServices;

    public partial class Ihm505 : System.Windows.Forms.Form
    {
        #region VARS

        #region vars for commons of all versions (mono or multi)
      
        /// <summary>
        /// Every helper built in the constructor that takes a debug delegate gets this method, so
        /// their messages all go to the one `my_dbg` viewer. It relies on `my_dbg` having been
        /// created by the constructor.
        /// </summary>
        private void Debug(string topic)      { my_dbg.Output(topic); }

        /// <summary>
        /// Puts every run-time flag and counter back to its start value. The constructor runs it
        /// first, before any helper object exists, so none of these assignments may reach a helper.
        /// </summary>
        private void Initialisation_des_Globaux()
        {
            // Load replaces this value with the status that `Create_MotorDB` returns.
            Status_DB                   = __DB_is_FILE__;           // pas d appel a l aide
            f_SetMaxParamMvt_IsDone     = false;
            f_1stInit_is_done           = false;                    // param acceleration a reinfecter
            FL_NeedValidation           = false;                    // valisation pour lancement
            FL_ViewTabControl           = false;
            FL_Need1stSuivi             = false;
            // This sets the start value to 10, in place of the 5 given where the field is
            // declared.
            CPt_EchecLecture            = 10;
            FL_SuiviAutorise            = false;
            FL_IsAutoSelectionPossible  = false;
            FL_AskForSelectionAuto      = false;
            FL_SelectionAutoIsRunning   = false;
            FL_Anim_bnModeApply         = false;
            cpt_AnimApply               = 0;

            f_UnitVitesse_rpmORrds      = false;
            UnitPosition                = 0;
            f_UnitPosition_motORcod     = false;
            ActionFailed                = false;
            f_SignalModeIsLimited       = false;
            f_SignalModeIsSignaled      = false;
            
            f_ModeIsLimited             = false;
            Cpt_AnimModeLimited         = 0;

            f_MotorMaybeChanged         = false;
            f_ReglageManuel             = false;
            Mibl_ItemMotor              = -1;

            f_reglage_is_FactorySetting = false;

            // The offset-adjustment state is reset by its own routine, last, after all flags above
            // are set.
            ReglageOffset_Initialisation_des_globaux();
        }
        #endregion


        #region generale
        private bool  f_1stInit_is_done 			= false;    // init outil param mvt
        private bool f_SetMaxParamMvt_IsDone        = false;
        /// <summary>
        /// Holds one of the four `__DB_is_*` codes declared below.
        /// </summary>
        private int Status_DB				        = __DB_is_FILE__;
        bool f_ModeIsLimited                        = false;
        bool f_SignalModeIsLimited                  = false;
        bool f_SignalModeIsSignaled                 = false;
        
        int Cpt_AnimModeLimited                      = 0;
        bool f_YesOrNo                              = false;
        #endregion

        #region vars for the IHM and com driver
        /// <summary>
        /// `my_Dial` is the serial link. `myMIBL` never touches it directly: it reaches the link
        /// only through the `Send` and `GetResult` delegates given in the constructor.
        /// </summary>
        private DaldeTia.DebugViewer my_dbg;
        private DaldeTia.MiComm_2019 my_Dial;
        private DaldeTia.MIBL myMIBL;
        private miResData my_Data;
        private MiOn_Off DigitalInput            = null;
        private MiOn_Off EnableCmdNum            = null;
        private MiOn_Off nAbs_Signed             = null;
        private DaldeTia.MiDialogueView my_DialView;
        private DaldeTia.MiDataBitView my_DataBitView;
        private DaldeTia.MiViewer32bits DefaultViewver;
        private MiCdeNumVisuAna CdeNum_VisuAna   = null;
        private miFiltre FiltreMotorCurrent;
        private miWhoIam WhoIam;
        private Telranex_PID my_GestionPID = null;
        private miFormulaire_TELRANEX my_PIDcalc = null;
        private DaldeTia.MIBL_DataRW_View Data_RW;
        private DaldeTia.Mibl_ViewInOut my_ViewINOUT;


       #endregion

        #region vars for the preview panel
        DrawGrille Grille;
        #endregion

        #region graphe in out with buffer
        DrawPoint Main_Trace;
        DrawPoint Mibl_Trace;
        DrawPoint Simul_Trace;
        DrawPoint LigneAxe;
        
        StringFormat sf;

        Random root;
        #endregion


        #region vars for the scan
        /// <summary>
        /// The constructor shows this text in `lb_MiblName` with "--" appended.
        /// </summary>
        const string __MiblInfo__ = "IHM driver MIBL05";

        /// <summary>
        /// Scan state codes; `ScanState` starts at `__SCAN_START__`, and -1 sits before it as the
        /// initial value.
        /// </summary>
        const int __SCAN_INITIAL__                      = -1;
        const int __SCAN_START__                        = 0;
        const int __SCAN_FINDPORTLIST__                 = 1;
        const int __SCAN_CHECKTHELIST__                 = 2;
        const int __SCAN_CHECKDIAL__                    = 3;
        const int __SCAN_ALLISDONE__                    = 4;
        const int __SCAN_INTERRUPT__                    = 5;
        
        /// <summary>
        /// Result codes for the motor database, kept in `Status_DB`; each source has an OK value
        /// and a failed value.
        /// </summary>
        const int __DB_is_APP__                         = 10;
        const int __DB_is_APPFAILED__                   = 11;
        const int __DB_is_FILE__                        = 12;
        const int __DB_is_FILEFAILED__                  = 13;
        
        
        List<string>MotorDB = null;
        #endregion

        #region vars for action
        private _Action_ ActionTodo = _Action_._Nothing;
        private _Action_ ActionWhenEnd = _Action_._Nothing;
        private bool ACCES_IS_NUM = true;
        private bool FL_ComLost = false;
        private bool Comm_Time_Out = false;
        private bool Comm_Error = false;
        private int Comm_ErrorLevel = 0;
        private bool FLGLB_InSuivi = false;
        private bool FLGLB_InDigitalInput = false;
        private bool FL_SuiviAutorise = false;
        private bool FL_IsAutoSelectionPossible = false;
        private bool FL_AskForSelectionAuto = false;
        private bool FL_SelectionAutoIsRunning = false;
        private bool FL_ReglageOffset = false;
        private bool f_FirstDispaySTA_IsDone = false;
        private bool ActionFailed = false;

        private bool f_UnitVitesse_rpmORrds = false;
        private bool f_UnitPosition_motORcod = false;
        private int UnitPosition = 0;
        private bool FL_Anim_bnModeApply = false;
        private bool f_reglage_is_FactorySetting = false;
        private bool FL_NeedValidation = false;
        private bool f_MotorMaybeChanged = false;
        private bool FL_ViewTabControl = false;
        private bool FL_EchecLecture = false;
        private int cpt_AnimApply = 0;
        private bool FL_Need1stSuivi = false;
        /// <summary>
        /// The declared 5 never survives construction, because `Initialisation_des_Globaux` writes
        /// 10 here.
        /// </summary>
        private int CPt_EchecLecture = 5;
        private bool f_ReglageManuel = false;
        /// <summary>
        /// Has no initializer; `Initialisation_des_Globaux` sets it to -1.
        /// </summary>
        private int Mibl_ItemMotor;

        /// <summary>
        /// Windows device-change message and its "removal complete" event code, together with the
        /// device type for ports. `WndProc` compares the incoming message against these.
        /// </summary>
        const int WM_DEVICECHANGE = 0x0219;
        const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        const uint DBT_DEVTYP_PORT = 3;
       
       #endregion

        #region vars for last serial number
        private const int __ONOFF__ENERGY_CMD               = 0x6501;
        private const int __ONOFF__ENERGY_MOT               = 0x6502;
        private const int __ONOFF__DIRECTION_CMD            = 0x6503;
        private const int __ONOFF__STOP_IN                  = 0x6504;
        #endregion

        #endregion

        /// <summary>
        /// Stays null until a scan fills it.
        /// </summary>
        string[] theComPortListe = null;
        string ScanPortMIBL = string.Empty;
        private int ScanState = __SCAN_START__;
        private int ScanStep = 0;
        private int ScanMax = 0;
        string ScanPort = string.Empty;

        bool Scan_AskForStop = false;
        bool Scan_Running = false;
        bool FL_ViewNewSCan = false;
        bool FL_IsCOM_Selected = false;

        
        string DB_MOTOR = "TELRANEX_Motors.xml";
        string NameTable = "motor_brushless";
        string DESIGNATION = "Designation";
        string theSelectedPort = string.Empty;

        Brush _ActifBrush = System.Drawing.Brushes.Silver;
        Brush _InactifBrush = System.Drawing.Brushes.Gainsboro;
        Brush _SelectedPen = System.Drawing.Brushes.Black;
        Brush _InactifPEn = System.Drawing.Brushes.DarkGray;

        // select tension courant vitesse
        const int __COMMANDE_EN_TENSION__               = 0;
        const int __REGULATION_COURANT__                = 1;
        const int __REGULATION_VITESSE__                = 2;

        string UNITE_TENSION = "V";
        string UNITE_COURANT = "A";
        string UNITE_VITESSE = "rd/s";

        string UNITE_ACCTENSION = "V/s";
        string UNITE_ACCCOURANT = "A/s";
        string UNITE_ACCVITESSE = "rd/s²";

        // commande
        MyUpDown Cns = null;
        MyUpDown Acc = null;
        MyUpDown O_3 = null;
        MyUpDown O_4 = null;

        //gestion
        LesCtrls _ctrl;
        bool FL_UserModif = false;

        LesParamMotor _ParamMotor;

        #region regulation de l'echelle de l'I/O
        const int __range_Yaxis_0toPlus100__ = 291;
        const int __range_Yaxis_Moins100toPlus100__ = 1110;
        const int __range_Xaxis_0Vto5V__ = 327;
        const int __range_Xaxis_Neg5VtoPos5V__ = 600;

        /// <summary>
        /// Width of the Y-axis strip and height of the X-axis strip.
        /// </summary>
        const int __LARGEUR_AxeY__ = 55;
        const int __HAUTEUR_AxeX__ = 44;
        #endregion

        #region line dimensions
        const int __LINE_SIMULATION__ = 25988;
        const int __LINE_MIBL__ = 10385;
        const int __LINE_BEFORE_SETTING__ = 13976;

        const float Decal_Car = 8.5F;

        private Pen Pen_LineAxe;
        private Pen Pen_LineCheck;
        private Pen Pen_LineMain;
        private Pen Pen_LineMIBL__bs;
        
        private Pen penOffsetPos;
        private Pen penOffsetNeg;
        private Pen penClearOffset;

        /// <summary>
        /// `GLB_DBG_CPT` is the first field the constructor touches: it is set to 0.
        /// </summary>
        int CuCob15;
        int GLB_rgX;
        int GLB_rgY;

        int GLB_DBG_CPT;
        #endregion

        int Glb_InADC;
        int old_pos;
        int old_neg;
        int Offset_Neg;
        int Offset_Pos;
        int Hysteresis;
        float Gain;
        bool f_BuildGrapheIsDone;

        int FirstSens;
        int Glb_PageDriver = 0;
        int Glb_PageMoteur = 0;
        int Glb_PageControl = 0;

        #region SCAN STATE

        const int _SEARCHDRIVERTELRANEX_ = 1;
        const int _READTELRANEX_ = 2;
        const int _ALEALIGNEUSB_ = 3;
        const int _UPDATETELRANEX_ = 4;
        const int _NEEDVALIDATION_ = 5;
        const int _LOSTCOM_ = 6;
        const int _NEEDCOM_ = 7;
        const int _MODEFAILED_ = 8;
        const int _TOOBADREAD_ = 9;
        const int _OFFSET_YESorNO_ = 10;
        const int _LIMITED_MODE_ = 11;
        #endregion


        #region LED resume (les couleurs)

        /// <summary>
        /// `__LED_NOLED__` and `__LED_GRIS__` share the value 0, so "no LED" and grey cannot be
        /// told apart by value. `__LED_NOTUSED__` stands apart at 99.
        /// </summary>
        const int __LED_NOLED__                     = 0;
        const int __LED_GRIS__                      = 0;
        const int __LED_VERTE__                     = 1;
        const int __LED_JAUNE__                     = 2;
        const int __LED_ROUGE__                     = 3;
        const int __LED_BLEU__						= 4;
        const int __LED_NOIR__						= 5;
        const int __LED_ROUGEPALE__                 = 6;
        const int __LED_VERTPALE__                  = 7;
        const int __LED_NOTUSED__					= 99;
        /// <summary>
        /// All three LED states start at 0.
        /// </summary>
        int led_control = __LED_NOLED__;
        int led_driver = __LED_NOLED__;
        int led_moteur = __LED_NOLED__;
        #endregion

        #region vars for the progress bar
        int CptCorrect = 0;
        bool pgb_UpDown = true;
        int pgb_Maximun = 19;
        int pgb_Value = 0;
        string txt_progress = string.Empty;
        bool ItemSelected = false;
        #endregion

        /// <summary>
        /// Tab indices follow the tab order: driver 0, motor 1, control 2.
        /// </summary>
        const int __TABCTRL_IS_CONTROL__                    = 2;
        const int __TABCTRL_IS_MOTEUR__                     = 1;
        const int __TABCTRL_IS_DRIVER__                     = 0;

        /// <summary>
        /// The constructor uses this string as the window title.
        /// </summary>
        const string NameVersion = "IHM_MIBL  Oct 2025  v3.30 ©daldetia";

        /// <summary>
        /// Action codes 1 to 6, used to request select, change, view, hide, on or off.
        /// </summary>
        const int _SELECT_ = 1;
        const int _CHANGE_ = 2;
        const int _VIEW_ = 3;
        const int _HIDE_ = 4;
        const int _ON_ = 5;
        const int _OFF_ = 6;

        #region form defintion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tb_PageDriver;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label Txt_DriverSelected;
        private System.Windows.Forms.Button bn_Scan;
        private System.Windows.Forms.Label label_ScanInfo;
        private System.Windows.Forms.Label ll_Scananim;
        private System.Windows.Forms.Button bn_Validation_D;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lb_Select;
        private System.Windows.Forms.TabPage tb_PageMotor;

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bn_ReglageManuel;

        private System.Windows.Forms.Label l_Jc;
        private System.Windows.Forms.NumericUpDown ud_Jc;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown ud_K;
        private System.Windows.Forms.Button bn_ChoixMoteur;
        private System.Windows.Forms.Label placeHolder;
        private System.Windows.Forms.ComboBox cb_motor;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown ud_npP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label l_Jm;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label l_Unite_R;
        private System.Windows.Forms.NumericUpDown ud_L;
        private System.Windows.Forms.NumericUpDown ud_R;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown ud_J;
        private System.Windows.Forms.Label l_Unite_Jm;

        #region nouveaux objects
        private System.Windows.Forms.TabPage tb_PageControl;
        private System.Windows.Forms.Panel p_SaturationCourant;
        private System.Windows.Forms.HScrollBar hScrollBarD;
        private System.Windows.Forms.TextBox textBoxD;
        private System.Windows.Forms.Label UniteD;
        private System.Windows.Forms.Label titreD;

        private System.Windows.Forms.Panel p_SaturationTension;
        private System.Windows.Forms.HScrollBar hScrollBarC;
        private System.Windows.Forms.TextBox textBoxC;
        private System.Windows.Forms.Label UniteC;
        private System.Windows.Forms.Label titreC;

        private System.Windows.Forms.Panel p_Acceleration;
        private System.Windows.Forms.HScrollBar hScrollBarB;
        private System.Windows.Forms.TextBox textBoxB;
        private System.Windows.Forms.Label UniteB;
        private System.Windows.Forms.Label titreB;
        private System.Windows.Forms.Button bn_Mode_Apply;
        private System.Windows.Forms.Panel p_Consigne;
        private System.Windows.Forms.HScrollBar hScrollBarA;
        private System.Windows.Forms.TextBox textBoxA;
        private System.Windows.Forms.Label UniteA;
        private System.Windows.Forms.Label titreA;
        private System.Windows.Forms.ImageList my_image;
        #endregion

        private System.Windows.Forms.Label lb_MiblName;
        private System.Windows.Forms.Timer timer_action;
        private System.Windows.Forms.Timer Timer_Scan;
        private System.Data.DataSet myDataSet;
        private System.Windows.Forms.Panel p_infoDriver;
        private System.Windows.Forms.Label lb_infoDriver;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lb_ViewHideDlgPanel;
        private System.Windows.Forms.Panel p_infoMoteur;
        private System.Windows.Forms.Label lb_infoMoteur;
        private System.Windows.Forms.Label lb_SerialNumber;
        private System.Windows.Forms.Button Bn_Validation_M;
        private System.Windows.Forms.Panel p_mode;
        private System.Windows.Forms.Timer Timer_Suivi;
        private System.Windows.Forms.Label ph_DefautViewver;
        
        private System.Windows.Forms.Label l_Enable;
        private System.Windows.Forms.Panel p_Enable;
        private Label phFONT;
        private System.Windows.Forms.Label mi_onoff_2;
        private System.Windows.Forms.Panel p_Bandeau;
        private System.Windows.Forms.GroupBox gb_ModeFct;
        private System.Windows.Forms.RadioButton rb_CmdeVitesse;
        private System.Windows.Forms.RadioButton rb_CmdeCourant;
        private System.Windows.Forms.RadioButton rb_CmdeTension;
        private System.Windows.Forms.Label lb_InfoMotor;
        private System.Windows.Forms.Panel p_modeApply;
        private System.Windows.Forms.Label L_WarningReglageUsine;
        private System.Windows.Forms.Label lb_Url_Internet;
        private Panel p_ReglageUsine;
        private System.Windows.Forms.Label l_Restriction;
        private System.Windows.Forms.Panel p_DigitalInput;
        private System.Windows.Forms.Label l_DigitalInput;
        private System.Windows.Forms.Label mi_onoff_1;
        private System.Windows.Forms.Panel p_ContainerNUM;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label l_Unite_Kc;
        private System.Windows.Forms.GroupBox gr_CdeNum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button bn_Down;
        private System.Windows.Forms.Button bn_Up;
        private System.Windows.Forms.Label tb_value;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label l_Dig_Abs_Sig;
        private System.Windows.Forms.Button Bn_Refresh;
        private System.Windows.Forms.Panel p_InfoControle;
        private System.Windows.Forms.Label lb_ctrl;
        private System.Windows.Forms.Label l_Warming2;
        private System.Windows.Forms.Panel p_AllSuivi;
        private Panel p_Direction;
        private System.Windows.Forms.Label l_TitreDIR_CMD;
        private System.Windows.Forms.Label l_AfficheurDIR_CMD;
        private System.Windows.Forms.Panel p_AnaIn;
        private System.Windows.Forms.Label l_TitreANA_IN;
        private System.Windows.Forms.Label l_AffANA_IN;
        private System.Windows.Forms.Panel p_SupplyVoltage;
        private System.Windows.Forms.Label lb_Vcc;
        private System.Windows.Forms.Label Vcc_value;
        private System.Windows.Forms.Panel p_MotorSpeed;
        private System.Windows.Forms.Label lb_Vitesse;
        private System.Windows.Forms.Label Vitesse;
        private System.Windows.Forms.Panel p_Position;
        private System.Windows.Forms.Label lb_Position;
        private System.Windows.Forms.Label Position;
        private System.Windows.Forms.Panel p_STOP;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel p_EnergieMOT;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel p_ENERGYIN;
        private System.Windows.Forms.Label unrate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel p_Imot;
        private System.Windows.Forms.Label lb_Imot;
        private System.Windows.Forms.Label Imot_value;
        private System.Windows.Forms.Panel p_Vmot;
        private System.Windows.Forms.Label lb_vmot;
        private System.Windows.Forms.Label Vmot_value;
        private System.Windows.Forms.Label l_Vitesse_ChgUnit;
        private System.Windows.Forms.Label l_Position_ChgUnit;
        private Button button2;
        private Button bn_ToggleSens;
        private Label l_Warming1;
        private Label label27;
        private Button bn_PID;
        private Panel p_Signed_nAbs;
        private Label l_nAbsSigned;
        private Label mi_onoff_3;
        private Button bn_ReglageOffset;
        private Panel p_oldreglageOffset;
        private Label lro_bandeau;
        private Label loff_consigne;
        private Button bn_OffsetOK;
        private Button bn_OffsetESC;
        private Label lro_titre;
        private Label label31;
        private Label label29;
        private Label loff_INPUT_CMDx58;
        private Label loff_ANA_INx41;
        private Label loff_ANA_OFFSETx21;
        private Label label7;
        private TextBox textBox2;

        #region control offset
        private Button bn_SearchStop;
        private Panel p_ReglageOffset;
        private SplitContainer spc_ReglageOffset;
        private Panel p_Canevas;
        private Panel p_FrameGraphe;
        private Panel p_Graphe;
        private Panel p_AxeX;
        private Panel p_AxeY;
        private Panel p_right;
        private Button bn_Ro_Quit;
        private Panel p_gain;
        private ComboBox cb_gain;
        private Label label20;
        private Panel p_hysterisis;
        private Label label33;
        private ComboBox cb_Hyst;
        private Button bn_Ro_Setting;
        private Panel p_OffNeg;
        private Label label34;
        private ComboBox cb_off_NEG;
        private Panel p_OffPos;
        private Label l_offpos;
        private ComboBox cb_off_POS;
        private Panel p_titre;
        private Panel por_aftersetting;
        private Panel panel7;
        private Label label37;
        private Label l_beforesetting;
        private Label label38;
        private Panel por_Miblsetting;
        private Panel panel5;
        private Label label43;
        private Label lro_;
        private Label lro_hex;
        private Label lro_cons;
        private Label label44;
        private Label lro_adc;
        #endregion

        private Panel p_OffsetControl;
        private Panel p_Check;
        private Panel p_suivi;
        private CheckBox cb_Check;
        private Label lpcheck_in;
        private Label l_simulADChex;
        private Label l_simulationCONS;
        private Label lpcheck_cons;
        private Label l_simulIN_ADC;
        private TrackBar tb_Check;
        private Label lro_dirpol;
        private Label label54;
        private Label label1;


        private Label l_warningLimitedMode;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private RadioButton rb_hsp_nominal;
        private Label lb_HSP;
        private RadioButton rb_hsp_reverse;
        private Panel panel1;
        private Panel panel2;
        private Button bn_Data_RW;
        private Panel p_InOut;
        private Label lb_InOutView;
        private Panel p_ViewPositionSpeed;

        #region nouvelle etape message oct 23

        private ConfirmWarningForm CwF;

        private string TextMotor;
        private int h_PanelModeDefaut;

        /// <summary>
        /// Button captions for the two states of a choice, select and modify.
        /// </summary>
        const string _SELect = "Selectionner";
        const string _CHAnge = "Modifier";
        #endregion

        #region creation et chargement
        /// <summary>
        /// Construction order matters. The globals are reset first. `my_Dial` must exist before
        /// `myMIBL`, which receives delegates bound to `my_Dial.Send` and `my_Dial.GetResult`.
        /// `InitializeComponent` must run before any line that touches a designer control, so the
        /// widget wrappers, title and tab settings all come after it.
        /// </summary>
        public Ihm505()
        {
            GLB_DBG_CPT = 0;
            Initialisation_des_Globaux();

            my_dbg = new DebugViewer();
            // Both the data read/write view and the in/out view report back through
            // `Notify_From_RWRegister`. The in/out view uses two delegate types, so both overloads
            // are bound.
            Data_RW = new MIBL_DataRW_View(new MIBL_DataRW_View.Notify_IhmMIBL(Notify_From_RWRegister));
            my_ViewINOUT = new Mibl_ViewInOut(new Mibl_ViewInOut.Notify_IhmMIBL(Notify_From_RWRegister),
                                              new Mibl_ViewInOut.NotifyTXT_IhmMIBL(Notify_From_RWRegister));

            my_Dial = new MiComm_2019(MiComm_2019.Driver.MIBL0505);
            my_Dial.SetDebug(new MiComm_2019.TypeDelegate_Debug(DebugFromCom));
            myMIBL = new MIBL(MIBL.DriverListe.TELRANEX,
                              new MIBL.PtrDebug(Debug),
                              new MIBL.PtrDialSend(my_Dial.Send),
                              new MIBL.PtrResult(my_Dial.GetResult));
            my_Data = new miResData();

            // The dialogue view gets this form as owner, `FromDialogueView` as its callback, and
            // 5000 as its third argument.
            my_DialView = new MiDialogueView(this, new MiDialogueView.EvDialogueViewSig(FromDialogueView), 5000);
            my_DialView.Adapte("W");

            Build_TELRANEXPID(my_dbg);

            my_DataBitView = new MiDataBitView(new MiDataBitView.CollectInfoPtr(CollectInfo),
                                               new MiDataBitView.SetDataPtr(MiDataBitView_Notification));
            CdeNum_VisuAna = new MiCdeNumVisuAna(new MiCdeNumVisuAna.PtrApply(CdeNum_Apply))
            {
                SetDebug = new MiCdeNumVisuAna.PtrDebug(Debug)
            };

            // Text drawn with this format is centred both horizontally and vertically.
            sf = new System.Drawing.StringFormat()
            {
                Alignment = System.Drawing.StringAlignment.Center,
                LineAlignment = System.Drawing.StringAlignment.Center
            };

            FiltreMotorCurrent = new miFiltre(8);
            WhoIam = new miWhoIam();

            InitializeComponent();

            this.Text = NameVersion;
            lb_MiblName.Text = __MiblInfo__ + "--";
            TabCtrl.Dock = DockStyle.Fill;

            // Needs the designer-built `gr_CdeNum` and `l_Warming1`, which is why it follows
            // `InitializeComponent`.
            CdeNum_VisuAna.Install(gr_CdeNum, l_Warming1);

            // commande
            Cns = new MyUpDown(p_Consigne) { SetDebug = new MyUpDown.TypeDelegate_Debug(Debug) };
            Acc = new MyUpDown(p_Acceleration);
            O_3 = new MyUpDown(p_SaturationTension);
            O_4 = new MyUpDown(p_SaturationCourant);
            Acc.SetDebug = new MyUpDown.TypeDelegate_Debug(Debug);
            Cns.SetSignal = new MyUpDown.TypeDelegate_Signal(UpDown_CheckApply);
            Acc.SetSignal = new MyUpDown.TypeDelegate_Signal(UpDown_CheckApply);
            O_3.SetSignal = new MyUpDown.TypeDelegate_Signal(UpDown_CheckApply);
            O_4.SetSignal = new MyUpDown.TypeDelegate_Signal(UpDown_CheckApply);

            // Each on/off widget wraps one designer label and has its own notification method. The
            // third uses the `typ__0_5v` design instead of `typ__onoff`.
            DigitalInput = new MiOn_Off(mi_onoff_1, new MiOn_Off.Ptr_OnOff_notify(DigitalInput_OnOff_Notification), MiOn_Off.design.typ__onoff);
            EnableCmdNum = new MiOn_Off(mi_onoff_2, new MiOn_Off.Ptr_OnOff_notify(Enable_OnOff_Notification), MiOn_Off.design.typ__onoff);
            nAbs_Signed  = new MiOn_Off(mi_onoff_3, new MiOn_Off.Ptr_OnOff_notify(Signed_nAbs_OnOff_Notification), MiOn_Off.design.typ__0_5v);

            // This handler stays attached for the form's whole life. `DialNotify` can add a second
            // handler to the same event, and while it is attached both run on every reply.
            my_Dial.CommDone += TheCommReponseWith_cea;
            // Scan progress from `myMIBL` arrives in `TheScanNotification`.
            myMIBL.ScanNotification += TheScanNotification;

            FL_IsAutoSelectionPossible = true;
            FL_AskForSelectionAuto = false;

            // Places `p_Enable` 80 px below and 1 px right of the top-left corner of
            // `p_ContainerNUM`.
            p_Enable.Top = p_ContainerNUM.Top + 80;
            p_Enable.Left = p_ContainerNUM.Left + 1;

            ReglageOffset_InstallDesign();

            TabCtrl.ItemSize = new Size(320, 45);
        }

        /// <summary>
        /// `Create_MotorDB` runs before `PanelParamMotor_CreateMotorListe`, and its result replaces
        /// `Status_DB`. The driver tab and the search info panel are shown before
        /// `DriverSearch_Start`. `Timer_Suivi` is started last, after the search has begun.
        /// </summary>
        private void Ihm505_Load(object sender, EventArgs e)
        {
            FirstVisuel();
            Status_DB = Create_MotorDB();
            PanelParamMotor_CreateMotorListe();
            TabCtrl.SelectedTab = tb_PageDriver;
            Visual(_VisuelAction_._ShowPanelInfo, _SEARCHDRIVERTELRANEX_);
            DriverSearch_Start();
            Timer_Suivi.Start();
        }

        /// <summary>
        /// Builds the 32-bit viewer for the `DEFAULT` item. Its title comes from `myMIBL`, and its
        /// bit labels come from the bit info at that item's address. It is placed left-aligned with
        /// `p_mode` and 8 px below it. Layout is suspended while the viewer is created, then
        /// resumed and performed once. Visibility is set only after that. `myMIBL` and the designer
        /// controls must already exist.
        /// </summary>
        private void Create_TheDefautViewVer()
        {
            this.SuspendLayout();

            ph_DefautViewver.Text = myMIBL.Get_ItemName(MIBL._L.DEFAULT);
            string[] bitsInfo = myMIBL.Get_DataBitInfo(myMIBL.Get_Adresse(MIBL._L.DEFAULT));

            DefaultViewver = new MiViewer32bits(ph_DefautViewver,
                                                MiViewer32bits.KindOfView.ShortHorizontal,
                                                bitsInfo,
                                                new MiViewer32bits.EvMiViewverSig(MiViewver_Notification))
            {
                WhoIam = MIBL._L.DEFAULT,
                SetDefaut = true,
                Where = new Point(p_mode.Left, p_mode.Bottom + 8),
                Open = true
            };

            this.ResumeLayout(false);
            this.PerformLayout();

            DefaultViewver.Visible = true;
        }

        /// <summary>
        /// The property is written only when it already reads true. Anything that happens on that
        /// write is left to the `MiDialogueView` setter.
        /// </summary>
        private void Move_DialView()
        {
            if (my_DialView.View)
                my_DialView.View = true;
        }
        #endregion

        #region detection perte du port
        /// <summary>
        /// The base handler runs first, so normal message handling is kept. Only a completed device
        /// removal is examined. Its `LParam` is read as a `DEV_BROADCAST_HDR`, and only a port
        /// device produces the "port lost" debug line. No flag or connection state changes here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_DEVICECHANGE && m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
            {
                DEV_BROADCAST_HDR hdr = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_HDR));
                if (hdr.dbch_devicetype == DBT_DEVTYP_PORT)
                    Debug("port lost");
            }
        }
        #endregion

        #region notification du dialogue
        /// <summary>
        /// True attaches the second reply handler and false detaches it. Two calls with true attach
        /// it twice, so each reply is then handled twice. Detaching a handler that is not attached
        /// leaves the event unchanged.
        /// </summary>
        private void DialNotify(bool _openORclose)
        {
            if (_openORclose)
                my_Dial.CommDone += TheDialNotification_bis_;
            else
                my_Dial.CommDone -= TheDialNotification_bis_;
        }

        /// <summary>
        /// A timeout or an error is logged with the command text and stops here. An empty reply
        /// stops silently. Only protocol values 246 and 245 pass data on; any other value leaves
        /// `myMIBL` untouched.
        /// </summary>
        private void TheDialNotification_bis_(object Sender, CommEventArgs _cea)
        {
            if (_cea.T_O)
            {
                Debug(_cea.Cmde + " T.O");
                return;
            }
            if (_cea.Error)
            {
                Debug(_cea.Cmde + " !");
                return;
            }
            if (_cea.NbRecepChar == 0)
                return;

            if (_cea.ProtocoleByMN == 246)
            {
                // The reply text is taken as 15 characters from index 4 of `Recep`, and its
                // characters 7 to 14 go to `myMIBL`. That is `Recep` indexes 11 to 18, so the
                // buffer must hold at least 19 characters.
                _cea.Rep_Brute = new string(_cea.Recep, 4, 15);
                myMIBL.Set(_cea.Rep_Brute.Substring(7, 8));
            }
            if (_cea.ProtocoleByMN == 245)
            {
                // Protocol 245 keeps the whole reply as received and passes its final 8
                // characters. The link marks a reply of 1 to 7 characters as an error, so it
                // returns above.
                _cea.Rep_Brute = new string(_cea.Recep, 0, _cea.NbRecepChar);
                // Example: a 12-character reply gives `Substring(4, 8)`, so characters 4 to 11 are
                // passed.
                myMIBL.Set(_cea.Rep_Brute.Substring(_cea.Rep_Brute.Length - 8, 8));
            }
        }
        #endregion

        #region clicks on/off et unites
        /// <summary>
        /// Each of the three on/off clicks writes the inverse of the widget's current `Check` state
        /// into `Toggle`. What follows from that write is up to `MiOn_Off`.
        /// </summary>
        private void DigitalInputOnOff_Click(object sender, EventArgs e)
        {
            DigitalInput.Toggle = !DigitalInput.Check;
        }

        private void EnableOnOff_Click(object sender, EventArgs e)
        {
            EnableCmdNum.Toggle = !EnableCmdNum.Check;
        }

        private void AbsSignedOnOff_Click(object sender, EventArgs e)
        {
            nAbs_Signed.Toggle = !nAbs_Signed.Check;
        }

        /// <summary>
        /// The speed unit has two states. The new flag value is passed to `Visual` to redraw the
        /// unit.
        /// </summary>
        private void Vitesse_ChangeUnit__Click(object sender, EventArgs e)
        {
            f_UnitVitesse_rpmORrds = !f_UnitVitesse_rpmORrds;
            Visual(_VisuelAction_._Toggle_UnitVitesse, f_UnitVitesse_rpmORrds);
        }

        /// <summary>
        /// `UnitPosition` cycles 0→1→2→0: from 2 the increment gives 3, which is reset to 0. Only
        /// this counter is passed to `Visual`. The two-state flag flips on every click, so after
        /// three clicks the counter is back at 0 while the flag is the reverse of its start.
        /// </summary>
        private void Position_ChangeUnit__Click(object sender, EventArgs e)
        {
            f_UnitPosition_motORcod = !f_UnitPosition_motORcod;
            UnitPosition++;
            if (UnitPosition == 3)
                UnitPosition = 0;
            Visual(_VisuelAction_._Toggle_UnitPosition, UnitPosition);
        }
        #endregion
    }
}
