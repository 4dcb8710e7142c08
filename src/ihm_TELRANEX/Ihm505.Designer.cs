using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System;

namespace ihm_TELRANEX
{
    public partial class Ihm505 : Form
    {
        private void InitializeComponent()
        {
            components = new Container();
            lb_SerialNumber = new Label();
            lb_ViewHideDlgPanel = new Label();
            lb_MiblName = new Label();
            TabCtrl = new TabControl();
            tb_PageDriver = new TabPage();
            bn_SearchStop = new Button();
            phFONT = new Label();
            p_infoDriver = new Panel();
            lb_infoDriver = new Label();
            label3 = new Label();
            Txt_DriverSelected = new Label();
            bn_Scan = new Button();
            label_ScanInfo = new Label();
            ll_Scananim = new Label();
            bn_Validation_D = new Button();
            label2 = new Label();
            lb_Select = new ListBox();
            tb_PageMotor = new TabPage();
            panel2 = new Panel();
            panel1 = new Panel();
            lb_HSP = new Label();
            rb_hsp_reverse = new RadioButton();
            rb_hsp_nominal = new RadioButton();
            label40 = new Label();
            label39 = new Label();
            l_Unite_Kc = new Label();
            label24 = new Label();
            L_WarningReglageUsine = new Label();
            Bn_Validation_M = new Button();
            p_infoMoteur = new Panel();
            lb_infoMoteur = new Label();
            label4 = new Label();
            bn_ReglageManuel = new Button();
            l_Jc = new Label();
            ud_Jc = new NumericUpDown();
            label15 = new Label();
            label22 = new Label();
            ud_K = new NumericUpDown();
            bn_ChoixMoteur = new Button();
            placeHolder = new Label();
            cb_motor = new ComboBox();
            label21 = new Label();
            label19 = new Label();
            label6 = new Label();
            label11 = new Label();
            ud_npP = new NumericUpDown();
            label8 = new Label();
            label28 = new Label();
            l_Jm = new Label();
            label12 = new Label();
            l_Unite_R = new Label();
            ud_L = new NumericUpDown();
            ud_R = new NumericUpDown();
            label18 = new Label();
            ud_J = new NumericUpDown();
            l_Unite_Jm = new Label();
            tb_PageControl = new TabPage();
            p_Enable = new Panel();
            mi_onoff_2 = new Label();
            l_Enable = new Label();
            bn_Data_RW = new Button();
            p_ReglageUsine = new Panel();
            l_Restriction = new Label();
            p_InfoControle = new Panel();
            lb_ctrl = new Label();
            p_oldreglageOffset = new Panel();
            loff_ANA_OFFSETx21 = new Label();
            label31 = new Label();
            label29 = new Label();
            loff_INPUT_CMDx58 = new Label();
            loff_ANA_INx41 = new Label();
            lro_bandeau = new Label();
            loff_consigne = new Label();
            bn_OffsetOK = new Button();
            bn_OffsetESC = new Button();
            lro_titre = new Label();
            p_Signed_nAbs = new Panel();
            l_nAbsSigned = new Label();
            mi_onoff_3 = new Label();
            l_Warming1 = new Label();
            p_AllSuivi = new Panel();
            p_ViewPositionSpeed = new Panel();
            p_MotorSpeed = new Panel();
            l_Vitesse_ChgUnit = new Label();
            lb_Vitesse = new Label();
            Vitesse = new Label();
            p_Position = new Panel();
            l_Position_ChgUnit = new Label();
            lb_Position = new Label();
            Position = new Label();
            p_InOut = new Panel();
            lb_InOutView = new Label();
            p_SupplyVoltage = new Panel();
            lb_Vcc = new Label();
            Vcc_value = new Label();
            p_Imot = new Panel();
            lb_Imot = new Label();
            Imot_value = new Label();
            p_AnaIn = new Panel();
            l_TitreANA_IN = new Label();
            l_AffANA_IN = new Label();
            p_Direction = new Panel();
            l_TitreDIR_CMD = new Label();
            l_AfficheurDIR_CMD = new Label();
            p_Vmot = new Panel();
            lb_vmot = new Label();
            Vmot_value = new Label();
            p_STOP = new Panel();
            label30 = new Label();
            label32 = new Label();
            p_ENERGYIN = new Panel();
            unrate = new Label();
            label14 = new Label();
            p_EnergieMOT = new Panel();
            label10 = new Label();
            label16 = new Label();
            l_Warming2 = new Label();
            p_ContainerNUM = new Panel();
            gr_CdeNum = new GroupBox();
            label7 = new Label();
            textBox2 = new TextBox();
            bn_ReglageOffset = new Button();
            bn_ToggleSens = new Button();
            l_Dig_Abs_Sig = new Label();
            label9 = new Label();
            label17 = new Label();
            label41 = new Label();
            bn_Down = new Button();
            bn_Up = new Button();
            tb_value = new Label();
            textBox1 = new TextBox();
            label27 = new Label();
            button2 = new Button();
            p_DigitalInput = new Panel();
            l_DigitalInput = new Label();
            mi_onoff_1 = new Label();
            ph_DefautViewver = new Label();
            p_mode = new Panel();
            l_warningLimitedMode = new Label();
            p_modeApply = new Panel();
            bn_PID = new Button();
            Bn_Refresh = new Button();
            bn_Mode_Apply = new Button();
            gb_ModeFct = new GroupBox();
            rb_CmdeVitesse = new RadioButton();
            rb_CmdeCourant = new RadioButton();
            rb_CmdeTension = new RadioButton();
            p_SaturationCourant = new Panel();
            hScrollBarD = new HScrollBar();
            textBoxD = new TextBox();
            UniteD = new Label();
            titreD = new Label();
            p_Consigne = new Panel();
            hScrollBarA = new HScrollBar();
            textBoxA = new TextBox();
            UniteA = new Label();
            titreA = new Label();
            p_Acceleration = new Panel();
            hScrollBarB = new HScrollBar();
            textBoxB = new TextBox();
            UniteB = new Label();
            titreB = new Label();
            p_SaturationTension = new Panel();
            hScrollBarC = new HScrollBar();
            textBoxC = new TextBox();
            UniteC = new Label();
            titreC = new Label();
            my_image = new ImageList(components);
            p_ReglageOffset = new Panel();
            spc_ReglageOffset = new SplitContainer();
            p_Canevas = new Panel();
            label1 = new Label();
            p_FrameGraphe = new Panel();
            p_Graphe = new Panel();
            p_AxeX = new Panel();
            p_AxeY = new Panel();
            p_right = new Panel();
            bn_Ro_Quit = new Button();
            p_gain = new Panel();
            cb_gain = new ComboBox();
            label20 = new Label();
            p_hysterisis = new Panel();
            label33 = new Label();
            cb_Hyst = new ComboBox();
            p_OffNeg = new Panel();
            label34 = new Label();
            cb_off_NEG = new ComboBox();
            bn_Ro_Setting = new Button();
            p_OffPos = new Panel();
            l_offpos = new Label();
            cb_off_POS = new ComboBox();
            p_titre = new Panel();
            por_aftersetting = new Panel();
            panel7 = new Panel();
            label37 = new Label();
            l_beforesetting = new Label();
            label38 = new Label();
            por_Miblsetting = new Panel();
            panel5 = new Panel();
            lro_dirpol = new Label();
            label54 = new Label();
            label43 = new Label();
            lro_ = new Label();
            lro_hex = new Label();
            lro_cons = new Label();
            label44 = new Label();
            lro_adc = new Label();
            p_OffsetControl = new Panel();
            p_Check = new Panel();
            p_suivi = new Panel();
            cb_Check = new CheckBox();
            lpcheck_in = new Label();
            l_simulADChex = new Label();
            l_simulationCONS = new Label();
            lpcheck_cons = new Label();
            l_simulIN_ADC = new Label();
            tb_Check = new TrackBar();
            timer_action = new System.Windows.Forms.Timer(components);
            Timer_Scan = new System.Windows.Forms.Timer(components);
            myDataSet = new DataSet();
            toolTip1 = new ToolTip(components);
            lb_Url_Internet = new Label();
            Timer_Suivi = new System.Windows.Forms.Timer(components);
            p_Bandeau = new Panel();
            lb_InfoMotor = new Label();
            contextMenuStrip1 = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripMenuItem();
            TabCtrl.SuspendLayout();
            tb_PageDriver.SuspendLayout();
            p_infoDriver.SuspendLayout();
            tb_PageMotor.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            p_infoMoteur.SuspendLayout();
            ((ISupportInitialize)ud_Jc).BeginInit();
            ((ISupportInitialize)ud_K).BeginInit();
            ((ISupportInitialize)ud_npP).BeginInit();
            ((ISupportInitialize)ud_L).BeginInit();
            ((ISupportInitialize)ud_R).BeginInit();
            ((ISupportInitialize)ud_J).BeginInit();
            tb_PageControl.SuspendLayout();
            p_Enable.SuspendLayout();
            p_ReglageUsine.SuspendLayout();
            p_InfoControle.SuspendLayout();
            p_oldreglageOffset.SuspendLayout();
            p_Signed_nAbs.SuspendLayout();
            p_AllSuivi.SuspendLayout();
            p_ViewPositionSpeed.SuspendLayout();
            p_MotorSpeed.SuspendLayout();
            p_Position.SuspendLayout();
            p_InOut.SuspendLayout();
            p_SupplyVoltage.SuspendLayout();
            p_Imot.SuspendLayout();
            p_AnaIn.SuspendLayout();
            p_Direction.SuspendLayout();
            p_Vmot.SuspendLayout();
            p_STOP.SuspendLayout();
            p_ENERGYIN.SuspendLayout();
            p_EnergieMOT.SuspendLayout();
            p_ContainerNUM.SuspendLayout();
            gr_CdeNum.SuspendLayout();
            p_DigitalInput.SuspendLayout();
            p_mode.SuspendLayout();
            p_modeApply.SuspendLayout();
            gb_ModeFct.SuspendLayout();
            p_SaturationCourant.SuspendLayout();
            p_Consigne.SuspendLayout();
            p_Acceleration.SuspendLayout();
            p_SaturationTension.SuspendLayout();
            p_ReglageOffset.SuspendLayout();
            ((ISupportInitialize)spc_ReglageOffset).BeginInit();
            spc_ReglageOffset.Panel1.SuspendLayout();
            spc_ReglageOffset.Panel2.SuspendLayout();
            spc_ReglageOffset.SuspendLayout();
            p_Canevas.SuspendLayout();
            p_FrameGraphe.SuspendLayout();
            p_right.SuspendLayout();
            p_gain.SuspendLayout();
            p_hysterisis.SuspendLayout();
            p_OffNeg.SuspendLayout();
            p_OffPos.SuspendLayout();
            p_titre.SuspendLayout();
            por_aftersetting.SuspendLayout();
            panel7.SuspendLayout();
            por_Miblsetting.SuspendLayout();
            panel5.SuspendLayout();
            p_OffsetControl.SuspendLayout();
            p_Check.SuspendLayout();
            p_suivi.SuspendLayout();
            ((ISupportInitialize)tb_Check).BeginInit();
            ((ISupportInitialize)myDataSet).BeginInit();
            p_Bandeau.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            //
            // lb_SerialNumber
            //
            lb_SerialNumber.AutoSize = true;
            lb_SerialNumber.BackColor = Color.Black;
            lb_SerialNumber.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lb_SerialNumber.ForeColor = Color.White;
            lb_SerialNumber.Location = new Point(2, 90);
            lb_SerialNumber.Name = "lb_SerialNumber";
            lb_SerialNumber.Size = new Size(151, 25);
            lb_SerialNumber.TabIndex = 29;
            lb_SerialNumber.Text = "northwind motion";
            lb_SerialNumber.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lb_ViewHideDlgPanel
            //
            lb_ViewHideDlgPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lb_ViewHideDlgPanel.BackColor = Color.Black;
            lb_ViewHideDlgPanel.ForeColor = Color.White;
            lb_ViewHideDlgPanel.Location = new Point(1872, 1);
            lb_ViewHideDlgPanel.Name = "lb_ViewHideDlgPanel";
            lb_ViewHideDlgPanel.Size = new Size(24, 24);
            lb_ViewHideDlgPanel.TabIndex = 27;
            lb_ViewHideDlgPanel.Text = ">>";
            lb_ViewHideDlgPanel.TextAlign = ContentAlignment.MiddleCenter;
            lb_ViewHideDlgPanel.Click += new EventHandler(ViewHideDlgPanel_Click);
            //
            // lb_MiblName
            //
            lb_MiblName.BackColor = Color.Black;
            lb_MiblName.Dock = DockStyle.Top;
            lb_MiblName.Font = new Font("Arial", 36f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lb_MiblName.ForeColor = Color.Ivory;
            lb_MiblName.ImageAlign = ContentAlignment.BottomRight;
            lb_MiblName.Location = new Point(0, 0);
            lb_MiblName.Name = "lb_MiblName";
            lb_MiblName.Size = new Size(1896, 90);
            lb_MiblName.TabIndex = 2;
            lb_MiblName.Text = "x";
            lb_MiblName.TextAlign = ContentAlignment.MiddleCenter;
            //
            // TabCtrl
            //
            TabCtrl.Controls.Add(tb_PageDriver);
            TabCtrl.Controls.Add(tb_PageMotor);
            TabCtrl.Controls.Add(tb_PageControl);
            TabCtrl.Cursor = Cursors.Hand;
            TabCtrl.Dock = DockStyle.Fill;
            TabCtrl.DrawMode = TabDrawMode.OwnerDrawFixed;
            TabCtrl.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            TabCtrl.HotTrack = true;
            TabCtrl.ImageList = my_image;
            TabCtrl.ImeMode = ImeMode.Off;
            TabCtrl.ItemSize = new Size(340, 45);
            TabCtrl.Location = new Point(3, 121);
            TabCtrl.Name = "TabCtrl";
            TabCtrl.RightToLeft = RightToLeft.No;
            TabCtrl.SelectedIndex = 0;
            TabCtrl.Size = new Size(1896, 590);
            TabCtrl.SizeMode = TabSizeMode.Fixed;
            TabCtrl.TabIndex = 1;
            TabCtrl.DrawItem += new DrawItemEventHandler(TabCtrl_DrawItem);
            TabCtrl.Selected += new TabControlEventHandler(TabCtrl_Selected);
            TabCtrl.Deselecting += new TabControlCancelEventHandler(TabCtrl_Deselecting);
            //
            // tb_PageDriver
            //
            tb_PageDriver.BackColor = SystemColors.Control;
            tb_PageDriver.Controls.Add(bn_SearchStop);
            tb_PageDriver.Controls.Add(phFONT);
            tb_PageDriver.Controls.Add(p_infoDriver);
            tb_PageDriver.Controls.Add(label3);
            tb_PageDriver.Controls.Add(Txt_DriverSelected);
            tb_PageDriver.Controls.Add(bn_Scan);
            tb_PageDriver.Controls.Add(label_ScanInfo);
            tb_PageDriver.Controls.Add(ll_Scananim);
            tb_PageDriver.Controls.Add(bn_Validation_D);
            tb_PageDriver.Controls.Add(label2);
            tb_PageDriver.Controls.Add(lb_Select);
            tb_PageDriver.ImageIndex = 1;
            tb_PageDriver.Location = new Point(4, 49);
            tb_PageDriver.Name = "tb_PageDriver";
            tb_PageDriver.Padding = new Padding(3);
            tb_PageDriver.Size = new Size(1888, 537);
            tb_PageDriver.TabIndex = 0;
            tb_PageDriver.Text = "TELRANEX";
            //
            // bn_SearchStop
            //
            bn_SearchStop.Location = new Point(788, 173);
            bn_SearchStop.Margin = new Padding(4);
            bn_SearchStop.Name = "bn_SearchStop";
            bn_SearchStop.Size = new Size(148, 42);
            bn_SearchStop.TabIndex = 77;
            bn_SearchStop.Tag = "1";
            bn_SearchStop.Text = "Stop";
            bn_SearchStop.UseVisualStyleBackColor = true;
            bn_SearchStop.Visible = false;
            bn_SearchStop.Click += new EventHandler(bn_SearchStop_Click);
            //
            // phFONT
            //
            phFONT.AutoSize = true;
            phFONT.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            phFONT.Location = new Point(607, 462);
            phFONT.Name = "phFONT";
            phFONT.Size = new Size(0, 25);
            phFONT.TabIndex = 76;
            //
            // p_infoDriver
            //
            p_infoDriver.BackColor = Color.White;
            p_infoDriver.BorderStyle = BorderStyle.FixedSingle;
            p_infoDriver.Controls.Add(lb_infoDriver);
            p_infoDriver.Cursor = Cursors.Default;
            p_infoDriver.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            p_infoDriver.Location = new Point(73, 225);
            p_infoDriver.Name = "p_infoDriver";
            p_infoDriver.Size = new Size(535, 85);
            p_infoDriver.TabIndex = 75;
            //
            // lb_infoDriver
            //
            lb_infoDriver.Anchor = AnchorStyles.None;
            lb_infoDriver.Location = new Point(80, 30);
            lb_infoDriver.Name = "lb_infoDriver";
            lb_infoDriver.Size = new Size(380, 25);
            lb_infoDriver.TabIndex = 0;
            lb_infoDriver.Text = "Reading driver settings...";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(84, 46);
            label3.Name = "label3";
            label3.Size = new Size(214, 25);
            label3.TabIndex = 21;
            label3.Text = "MIBL0510 selected  :";
            //
            // Txt_DriverSelected
            //
            Txt_DriverSelected.BackColor = SystemColors.Window;
            Txt_DriverSelected.BorderStyle = BorderStyle.FixedSingle;
            Txt_DriverSelected.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            Txt_DriverSelected.Location = new Point(74, 80);
            Txt_DriverSelected.Margin = new Padding(4, 0, 4, 0);
            Txt_DriverSelected.Name = "Txt_DriverSelected";
            Txt_DriverSelected.Size = new Size(542, 32);
            Txt_DriverSelected.TabIndex = 6;
            Txt_DriverSelected.Text = " ";
            Txt_DriverSelected.TextAlign = ContentAlignment.MiddleLeft;
            //
            // bn_Scan
            //
            bn_Scan.Location = new Point(642, 173);
            bn_Scan.Margin = new Padding(4);
            bn_Scan.Name = "bn_Scan";
            bn_Scan.Size = new Size(148, 42);
            bn_Scan.TabIndex = 19;
            bn_Scan.Tag = "1";
            bn_Scan.Text = "Search";
            bn_Scan.UseVisualStyleBackColor = true;
            bn_Scan.Click += new EventHandler(Bn_Scan_Click);
            //
            // label_ScanInfo
            //
            label_ScanInfo.ForeColor = Color.Gray;
            label_ScanInfo.Location = new Point(74, 386);
            label_ScanInfo.Margin = new Padding(4, 0, 4, 0);
            label_ScanInfo.Name = "label_ScanInfo";
            label_ScanInfo.Size = new Size(830, 101);
            label_ScanInfo.TabIndex = 2;
            label_ScanInfo.Text = "Connect a  driver MIBL0510  then start with 'Search' ";
            //
            // ll_Scananim
            //
            ll_Scananim.BackColor = Color.Transparent;
            ll_Scananim.Font = new Font("Webdings", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)2);
            ll_Scananim.ForeColor = Color.Black;
            ll_Scananim.ImageAlign = ContentAlignment.TopLeft;
            ll_Scananim.Location = new Point(281, 151);
            ll_Scananim.Margin = new Padding(4, 0, 4, 0);
            ll_Scananim.Name = "ll_Scananim";
            ll_Scananim.Size = new Size(451, 18);
            ll_Scananim.TabIndex = 5;
            ll_Scananim.Text = "*";
            //
            // bn_Validation_D
            //
            bn_Validation_D.Location = new Point(684, 74);
            bn_Validation_D.Margin = new Padding(4);
            bn_Validation_D.Name = "bn_Validation_D";
            bn_Validation_D.Size = new Size(148, 42);
            bn_Validation_D.TabIndex = 18;
            bn_Validation_D.Tag = "1";
            bn_Validation_D.Text = "Validation";
            bn_Validation_D.UseVisualStyleBackColor = true;
            bn_Validation_D.Click += new EventHandler(Bn_Validation_Click);
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(84, 146);
            label2.Name = "label2";
            label2.Size = new Size(214, 25);
            label2.TabIndex = 20;
            label2.Text = "MIBL0510 identified :";
            //
            // lb_Select
            //
            lb_Select.BackColor = Color.AliceBlue;
            lb_Select.FormattingEnabled = true;
            lb_Select.HorizontalScrollbar = true;
            lb_Select.ItemHeight = 25;
            lb_Select.Location = new Point(78, 173);
            lb_Select.Margin = new Padding(4);
            lb_Select.Name = "lb_Select";
            lb_Select.ScrollAlwaysVisible = true;
            lb_Select.Size = new Size(542, 129);
            lb_Select.TabIndex = 19;
            lb_Select.Click += new EventHandler(Lb_Select_Click);
            //
            // tb_PageMotor
            //
            tb_PageMotor.BackColor = SystemColors.Control;
            tb_PageMotor.Controls.Add(panel2);
            tb_PageMotor.Controls.Add(label40);
            tb_PageMotor.Controls.Add(label39);
            tb_PageMotor.Controls.Add(l_Unite_Kc);
            tb_PageMotor.Controls.Add(label24);
            tb_PageMotor.Controls.Add(L_WarningReglageUsine);
            tb_PageMotor.Controls.Add(Bn_Validation_M);
            tb_PageMotor.Controls.Add(p_infoMoteur);
            tb_PageMotor.Controls.Add(label4);
            tb_PageMotor.Controls.Add(bn_ReglageManuel);
            tb_PageMotor.Controls.Add(l_Jc);
            tb_PageMotor.Controls.Add(ud_Jc);
            tb_PageMotor.Controls.Add(label15);
            tb_PageMotor.Controls.Add(label22);
            tb_PageMotor.Controls.Add(ud_K);
            tb_PageMotor.Controls.Add(bn_ChoixMoteur);
            tb_PageMotor.Controls.Add(placeHolder);
            tb_PageMotor.Controls.Add(cb_motor);
            tb_PageMotor.Controls.Add(label21);
            tb_PageMotor.Controls.Add(label19);
            tb_PageMotor.Controls.Add(label6);
            tb_PageMotor.Controls.Add(label11);
            tb_PageMotor.Controls.Add(ud_npP);
            tb_PageMotor.Controls.Add(label8);
            tb_PageMotor.Controls.Add(label28);
            tb_PageMotor.Controls.Add(l_Jm);
            tb_PageMotor.Controls.Add(label12);
            tb_PageMotor.Controls.Add(l_Unite_R);
            tb_PageMotor.Controls.Add(ud_L);
            tb_PageMotor.Controls.Add(ud_R);
            tb_PageMotor.Controls.Add(label18);
            tb_PageMotor.Controls.Add(ud_J);
            tb_PageMotor.Controls.Add(l_Unite_Jm);
            tb_PageMotor.Cursor = Cursors.Default;
            tb_PageMotor.ImageIndex = 3;
            tb_PageMotor.Location = new Point(4, 49);
            tb_PageMotor.Name = "tb_PageMotor";
            tb_PageMotor.Padding = new Padding(3);
            tb_PageMotor.Size = new Size(1888, 537);
            tb_PageMotor.TabIndex = 1;
            tb_PageMotor.Text = "Motor";
            //
            // panel2
            //
            panel2.BackColor = Color.Green;
            panel2.Controls.Add(panel1);
            panel2.Location = new Point(265, 458);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(1);
            panel2.Size = new Size(447, 34);
            panel2.TabIndex = 97;
            //
            // panel1
            //
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(lb_HSP);
            panel1.Controls.Add(rb_hsp_reverse);
            panel1.Controls.Add(rb_hsp_nominal);
            panel1.Cursor = Cursors.Default;
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(1, 1);
            panel1.Name = "panel1";
            panel1.Size = new Size(445, 32);
            panel1.TabIndex = 96;
            //
            // lb_HSP
            //
            lb_HSP.AutoSize = true;
            lb_HSP.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lb_HSP.Location = new Point(5, 8);
            lb_HSP.Name = "lb_HSP";
            lb_HSP.Size = new Size(153, 16);
            lb_HSP.TabIndex = 92;
            lb_HSP.Text = "Hall Sensor Polarity :";
            lb_HSP.TextAlign = ContentAlignment.MiddleLeft;
            //
            // rb_hsp_reverse
            //
            rb_hsp_reverse.AutoSize = true;
            rb_hsp_reverse.Cursor = Cursors.Hand;
            rb_hsp_reverse.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            rb_hsp_reverse.Location = new Point(322, 6);
            rb_hsp_reverse.Name = "rb_hsp_reverse";
            rb_hsp_reverse.Size = new Size(101, 20);
            rb_hsp_reverse.TabIndex = 94;
            rb_hsp_reverse.Text = "Reverse ( 7 )";
            rb_hsp_reverse.UseVisualStyleBackColor = true;
            rb_hsp_reverse.Click += new EventHandler(rb_hsp_Click);
            //
            // rb_hsp_nominal
            //
            rb_hsp_nominal.AutoSize = true;
            rb_hsp_nominal.Checked = true;
            rb_hsp_nominal.Cursor = Cursors.Hand;
            rb_hsp_nominal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            rb_hsp_nominal.Location = new Point(196, 6);
            rb_hsp_nominal.Name = "rb_hsp_nominal";
            rb_hsp_nominal.Size = new Size(99, 20);
            rb_hsp_nominal.TabIndex = 93;
            rb_hsp_nominal.TabStop = true;
            rb_hsp_nominal.Text = "Nominal ( 0 )";
            rb_hsp_nominal.UseVisualStyleBackColor = true;
            rb_hsp_nominal.Click += new EventHandler(rb_hsp_Click);
            //
            // label40
            //
            label40.AutoSize = true;
            label40.ForeColor = Color.Gray;
            label40.Location = new Point(710, 341);
            label40.Name = "label40";
            label40.Size = new Size(54, 25);
            label40.TabIndex = 91;
            label40.Text = "/100";
            label40.Visible = false;
            //
            // label39
            //
            label39.AutoSize = true;
            label39.ForeColor = Color.Gray;
            label39.Location = new Point(637, 290);
            label39.Name = "label39";
            label39.Size = new Size(54, 25);
            label39.TabIndex = 90;
            label39.Text = "/100";
            label39.Visible = false;
            //
            // l_Unite_Kc
            //
            l_Unite_Kc.AutoSize = true;
            l_Unite_Kc.ForeColor = Color.Gray;
            l_Unite_Kc.Location = new Point(635, 235);
            l_Unite_Kc.Name = "l_Unite_Kc";
            l_Unite_Kc.Size = new Size(54, 25);
            l_Unite_Kc.TabIndex = 89;
            l_Unite_Kc.Text = "/100";
            l_Unite_Kc.Visible = false;
            //
            // label24
            //
            label24.AutoSize = true;
            label24.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label24.ForeColor = Color.Gray;
            label24.Location = new Point(569, 341);
            label24.Name = "label24";
            label24.Size = new Size(84, 25);
            label24.TabIndex = 88;
            label24.Text = "(g.cm?)";
            //
            // L_WarningReglageUsine
            //
            L_WarningReglageUsine.BackColor = Color.Red;
            L_WarningReglageUsine.Dock = DockStyle.Bottom;
            L_WarningReglageUsine.ForeColor = Color.White;
            L_WarningReglageUsine.Location = new Point(3, 509);
            L_WarningReglageUsine.Name = "L_WarningReglageUsine";
            L_WarningReglageUsine.Size = new Size(1882, 25);
            L_WarningReglageUsine.TabIndex = 86;
            L_WarningReglageUsine.Text = "Warning : the 'Factory Settings\" validation  restores all the MIBL setting with default values";
            L_WarningReglageUsine.TextAlign = ContentAlignment.BottomCenter;
            //
            // Bn_Validation_M
            //
            Bn_Validation_M.Cursor = Cursors.Hand;
            Bn_Validation_M.Location = new Point(730, 402);
            Bn_Validation_M.Name = "Bn_Validation_M";
            Bn_Validation_M.Size = new Size(148, 42);
            Bn_Validation_M.TabIndex = 85;
            Bn_Validation_M.Text = "Validation";
            Bn_Validation_M.UseVisualStyleBackColor = true;
            Bn_Validation_M.Click += new EventHandler(Bn_Validation_M_Click);
            //
            // p_infoMoteur
            //
            p_infoMoteur.BackColor = Color.White;
            p_infoMoteur.BorderStyle = BorderStyle.FixedSingle;
            p_infoMoteur.Controls.Add(lb_infoMoteur);
            p_infoMoteur.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            p_infoMoteur.Location = new Point(823, 313);
            p_infoMoteur.Name = "p_infoMoteur";
            p_infoMoteur.Size = new Size(96, 41);
            p_infoMoteur.TabIndex = 84;
            //
            // lb_infoMoteur
            //
            lb_infoMoteur.Anchor = AnchorStyles.None;
            lb_infoMoteur.Cursor = Cursors.Default;
            lb_infoMoteur.Location = new Point(-148, 14);
            lb_infoMoteur.Name = "lb_infoMoteur";
            lb_infoMoteur.Size = new Size(337, 25);
            lb_infoMoteur.TabIndex = 0;
            lb_infoMoteur.Text = "lecture paramètres du driver ...";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(38, 20);
            label4.Name = "label4";
            label4.Size = new Size(79, 25);
            label4.TabIndex = 82;
            label4.Text = "Motor :";
            //
            // bn_ReglageManuel
            //
            bn_ReglageManuel.Cursor = Cursors.Hand;
            bn_ReglageManuel.Location = new Point(104, 402);
            bn_ReglageManuel.Name = "bn_ReglageManuel";
            bn_ReglageManuel.Size = new Size(213, 42);
            bn_ReglageManuel.TabIndex = 62;
            bn_ReglageManuel.Text = "Manual Settings";
            bn_ReglageManuel.UseVisualStyleBackColor = true;
            bn_ReglageManuel.Click += new EventHandler(Bn_ReglageManuel_Click);
            //
            // l_Jc
            //
            l_Jc.AutoSize = true;
            l_Jc.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            l_Jc.ForeColor = Color.Gray;
            l_Jc.Location = new Point(234, 341);
            l_Jc.Name = "l_Jc";
            l_Jc.Size = new Size(336, 25);
            l_Jc.TabIndex = 75;
            l_Jc.Text = "R36  Load inertia  (without motor) ";
            //
            // ud_Jc
            //
            ud_Jc.BackColor = Color.Beige;
            ud_Jc.BorderStyle = BorderStyle.FixedSingle;
            ud_Jc.Cursor = Cursors.Hand;
            ud_Jc.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ud_Jc.ForeColor = Color.ForestGreen;
            ud_Jc.Location = new Point(129, 336);
            ud_Jc.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            ud_Jc.Name = "ud_Jc";
            ud_Jc.Size = new Size(91, 35);
            ud_Jc.TabIndex = 58;
            ud_Jc.TextAlign = HorizontalAlignment.Right;
            //
            // label15
            //
            label15.AutoSize = true;
            label15.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label15.Location = new Point(71, 341);
            label15.Name = "label15";
            label15.Size = new Size(37, 24);
            label15.TabIndex = 74;
            label15.Text = "Jl :";
            label15.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label22
            //
            label22.AutoSize = true;
            label22.ForeColor = Color.Gray;
            label22.Location = new Point(235, 235);
            label22.Name = "label22";
            label22.Size = new Size(373, 25);
            label22.TabIndex = 73;
            label22.Text = "R35  Torque constant  (x0.01 mNm/A)";
            //
            // ud_K
            //
            ud_K.BackColor = Color.Beige;
            ud_K.BorderStyle = BorderStyle.FixedSingle;
            ud_K.Cursor = Cursors.Hand;
            ud_K.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ud_K.ForeColor = Color.ForestGreen;
            ud_K.Location = new Point(129, 230);
            ud_K.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            ud_K.Name = "ud_K";
            ud_K.Size = new Size(91, 35);
            ud_K.TabIndex = 57;
            ud_K.TextAlign = HorizontalAlignment.Right;
            ud_K.Value = new decimal(new int[] { 123, 0, 0, 0 });
            //
            // bn_ChoixMoteur
            //
            bn_ChoixMoteur.Cursor = Cursors.Hand;
            bn_ChoixMoteur.Location = new Point(618, 42);
            bn_ChoixMoteur.Name = "bn_ChoixMoteur";
            bn_ChoixMoteur.Size = new Size(260, 42);
            bn_ChoixMoteur.TabIndex = 50;
            bn_ChoixMoteur.Text = "Select other motor";
            bn_ChoixMoteur.UseVisualStyleBackColor = true;
            bn_ChoixMoteur.Click += new EventHandler(Bn_ChoixMoteur_Click);
            //
            // placeHolder
            //
            placeHolder.Location = new Point(507, 223);
            placeHolder.Name = "placeHolder";
            placeHolder.Size = new Size(11, 13);
            placeHolder.TabIndex = 76;
            placeHolder.Text = "label1";
            placeHolder.Visible = false;
            //
            // cb_motor
            //
            cb_motor.Cursor = Cursors.Hand;
            cb_motor.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_motor.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cb_motor.FormattingEnabled = true;
            cb_motor.Location = new Point(104, 48);
            cb_motor.MaxDropDownItems = 15;
            cb_motor.Name = "cb_motor";
            cb_motor.Size = new Size(492, 33);
            cb_motor.TabIndex = 60;
            cb_motor.SelectedIndexChanged += new EventHandler(Cb_motor_SelectedIndexChanged);
            //
            // label21
            //
            label21.AutoSize = true;
            label21.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label21.Location = new Point(63, 235);
            label21.Name = "label21";
            label21.Size = new Size(46, 24);
            label21.TabIndex = 72;
            label21.Text = "Kc :";
            label21.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label19
            //
            label19.AutoSize = true;
            label19.ForeColor = Color.Gray;
            label19.Location = new Point(235, 192);
            label19.Name = "label19";
            label19.Size = new Size(468, 25);
            label19.TabIndex = 71;
            label19.Text = "R31  Inductance between 2 motor phases  ( µH)";
            //
            // label6
            //
            label6.AutoSize = true;
            label6.BackColor = SystemColors.Control;
            label6.ForeColor = Color.Gray;
            label6.Location = new Point(235, 108);
            label6.Name = "label6";
            label6.Size = new Size(331, 25);
            label6.TabIndex = 65;
            label6.Text = "R34  Motor number of poles pairs";
            //
            // label11
            //
            label11.AutoSize = true;
            label11.ForeColor = Color.Gray;
            label11.Location = new Point(235, 151);
            label11.Name = "label11";
            label11.Size = new Size(429, 25);
            label11.TabIndex = 67;
            label11.Text = "R30  Resistance between 2 motor  phases  ";
            //
            // ud_npP
            //
            ud_npP.BackColor = Color.Beige;
            ud_npP.BorderStyle = BorderStyle.FixedSingle;
            ud_npP.Cursor = Cursors.Hand;
            ud_npP.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ud_npP.ForeColor = Color.ForestGreen;
            ud_npP.Location = new Point(158, 103);
            ud_npP.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            ud_npP.Name = "ud_npP";
            ud_npP.Size = new Size(63, 35);
            ud_npP.TabIndex = 54;
            ud_npP.TextAlign = HorizontalAlignment.Right;
            ud_npP.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // label8
            //
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label8.Location = new Point(73, 151);
            label8.Name = "label8";
            label8.Size = new Size(36, 24);
            label8.TabIndex = 66;
            label8.Text = "R :";
            label8.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label28
            //
            label28.AutoSize = true;
            label28.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label28.Location = new Point(50, 108);
            label28.Name = "label28";
            label28.Size = new Size(59, 24);
            label28.TabIndex = 51;
            label28.Text = "npP :";
            label28.TextAlign = ContentAlignment.MiddleLeft;
            //
            // l_Jm
            //
            l_Jm.AutoSize = true;
            l_Jm.ForeColor = Color.Gray;
            l_Jm.Location = new Point(235, 290);
            l_Jm.Name = "l_Jm";
            l_Jm.Size = new Size(180, 25);
            l_Jm.TabIndex = 69;
            l_Jm.Text = "R32  Rotor inertia";
            //
            // label12
            //
            label12.AutoSize = true;
            label12.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label12.Location = new Point(60, 290);
            label12.Name = "label12";
            label12.Size = new Size(49, 24);
            label12.TabIndex = 68;
            label12.Text = "Jm :";
            label12.TextAlign = ContentAlignment.MiddleLeft;
            //
            // l_Unite_R
            //
            l_Unite_R.AutoSize = true;
            l_Unite_R.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            l_Unite_R.ForeColor = Color.Gray;
            l_Unite_R.Location = new Point(660, 151);
            l_Unite_R.Name = "l_Unite_R";
            l_Unite_R.Size = new Size(38, 25);
            l_Unite_R.TabIndex = 47;
            l_Unite_R.Text = "(?)";
            //
            // ud_L
            //
            ud_L.BackColor = Color.Beige;
            ud_L.BorderStyle = BorderStyle.FixedSingle;
            ud_L.Cursor = Cursors.Hand;
            ud_L.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ud_L.ForeColor = Color.ForestGreen;
            ud_L.Location = new Point(129, 187);
            ud_L.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            ud_L.Name = "ud_L";
            ud_L.Size = new Size(91, 35);
            ud_L.TabIndex = 56;
            ud_L.TextAlign = HorizontalAlignment.Right;
            ud_L.Value = new decimal(new int[] { 1234, 0, 0, 0 });
            //
            // ud_R
            //
            ud_R.BackColor = Color.Beige;
            ud_R.BorderStyle = BorderStyle.FixedSingle;
            ud_R.Cursor = Cursors.Hand;
            ud_R.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ud_R.ForeColor = Color.ForestGreen;
            ud_R.Location = new Point(130, 146);
            ud_R.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            ud_R.Name = "ud_R";
            ud_R.Size = new Size(91, 35);
            ud_R.TabIndex = 55;
            ud_R.TextAlign = HorizontalAlignment.Right;
            ud_R.Value = new decimal(new int[] { 1234, 0, 0, 0 });
            //
            // label18
            //
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label18.Location = new Point(76, 192);
            label18.Name = "label18";
            label18.Size = new Size(33, 24);
            label18.TabIndex = 70;
            label18.Text = "L :";
            label18.TextAlign = ContentAlignment.MiddleLeft;
            //
            // ud_J
            //
            ud_J.BackColor = Color.Beige;
            ud_J.BorderStyle = BorderStyle.FixedSingle;
            ud_J.Cursor = Cursors.Hand;
            ud_J.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ud_J.ForeColor = Color.ForestGreen;
            ud_J.Location = new Point(129, 285);
            ud_J.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            ud_J.Name = "ud_J";
            ud_J.Size = new Size(91, 35);
            ud_J.TabIndex = 45;
            ud_J.TextAlign = HorizontalAlignment.Right;
            ud_J.Value = new decimal(new int[] { 12345, 0, 0, 0 });
            //
            // l_Unite_Jm
            //
            l_Unite_Jm.AutoSize = true;
            l_Unite_Jm.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            l_Unite_Jm.ForeColor = Color.Gray;
            l_Unite_Jm.Location = new Point(424, 290);
            l_Unite_Jm.Name = "l_Unite_Jm";
            l_Unite_Jm.Size = new Size(84, 25);
            l_Unite_Jm.TabIndex = 44;
            l_Unite_Jm.Text = "(g.cm?)";
            //
            // tb_PageControl
            //
            tb_PageControl.BackColor = SystemColors.Control;
            tb_PageControl.Controls.Add(p_Enable);
            tb_PageControl.Controls.Add(bn_Data_RW);
            tb_PageControl.Controls.Add(p_ReglageUsine);
            tb_PageControl.Controls.Add(p_InfoControle);
            tb_PageControl.Controls.Add(p_oldreglageOffset);
            tb_PageControl.Controls.Add(p_Signed_nAbs);
            tb_PageControl.Controls.Add(l_Warming1);
            tb_PageControl.Controls.Add(p_AllSuivi);
            tb_PageControl.Controls.Add(l_Warming2);
            tb_PageControl.Controls.Add(p_ContainerNUM);
            tb_PageControl.Controls.Add(p_DigitalInput);
            tb_PageControl.Controls.Add(ph_DefautViewver);
            tb_PageControl.Controls.Add(p_mode);
            tb_PageControl.Cursor = Cursors.Default;
            tb_PageControl.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            tb_PageControl.ImageIndex = 5;
            tb_PageControl.Location = new Point(4, 49);
            tb_PageControl.Name = "tb_PageControl";
            tb_PageControl.RightToLeft = RightToLeft.No;
            tb_PageControl.Size = new Size(1888, 537);
            tb_PageControl.TabIndex = 2;
            tb_PageControl.Text = "Settings";
            //
            // p_Enable
            //
            p_Enable.BackColor = Color.Gainsboro;
            p_Enable.Controls.Add(mi_onoff_2);
            p_Enable.Controls.Add(l_Enable);
            p_Enable.Cursor = Cursors.Hand;
            p_Enable.Location = new Point(30, 500);
            p_Enable.Name = "p_Enable";
            p_Enable.Size = new Size(266, 44);
            p_Enable.TabIndex = 83;
            p_Enable.Click += new EventHandler(EnableOnOff_Click);
            //
            // mi_onoff_2
            //
            mi_onoff_2.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            mi_onoff_2.Location = new Point(147, 3);
            mi_onoff_2.Name = "mi_onoff_2";
            mi_onoff_2.Size = new Size(100, 40);
            mi_onoff_2.TabIndex = 81;
            mi_onoff_2.Text = "onOff2";
            mi_onoff_2.TextAlign = ContentAlignment.MiddleCenter;
            //
            // l_Enable
            //
            l_Enable.Cursor = Cursors.Hand;
            l_Enable.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_Enable.Location = new Point(45, 0);
            l_Enable.Name = "l_Enable";
            l_Enable.Size = new Size(95, 42);
            l_Enable.TabIndex = 80;
            l_Enable.Text = "ENABLE";
            l_Enable.TextAlign = ContentAlignment.MiddleLeft;
            l_Enable.Click += new EventHandler(EnableOnOff_Click);
            //
            // bn_Data_RW
            //
            bn_Data_RW.AutoSize = true;
            bn_Data_RW.Cursor = Cursors.Hand;
            bn_Data_RW.Location = new Point(778, 510);
            bn_Data_RW.Name = "bn_Data_RW";
            bn_Data_RW.Size = new Size(114, 35);
            bn_Data_RW.TabIndex = 109;
            bn_Data_RW.Text = "Data R/W";
            bn_Data_RW.UseVisualStyleBackColor = true;
            bn_Data_RW.Click += new EventHandler(bn_Data_RW_Click);
            //
            // p_ReglageUsine
            //
            p_ReglageUsine.BackColor = Color.Transparent;
            p_ReglageUsine.Controls.Add(l_Restriction);
            p_ReglageUsine.ForeColor = Color.Red;
            p_ReglageUsine.Location = new Point(112, 507);
            p_ReglageUsine.Name = "p_ReglageUsine";
            p_ReglageUsine.Size = new Size(262, 51);
            p_ReglageUsine.TabIndex = 96;
            p_ReglageUsine.Visible = false;
            //
            // l_Restriction
            //
            l_Restriction.BackColor = Color.Transparent;
            l_Restriction.Dock = DockStyle.Fill;
            l_Restriction.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            l_Restriction.Location = new Point(0, 0);
            l_Restriction.Name = "l_Restriction";
            l_Restriction.Size = new Size(262, 51);
            l_Restriction.TabIndex = 0;
            l_Restriction.Text = "voltage control is the only one available after 'Factory setting'";
            l_Restriction.TextAlign = ContentAlignment.MiddleCenter;
            //
            // p_InfoControle
            //
            p_InfoControle.BackColor = Color.White;
            p_InfoControle.BorderStyle = BorderStyle.FixedSingle;
            p_InfoControle.Controls.Add(lb_ctrl);
            p_InfoControle.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            p_InfoControle.Location = new Point(430, 7);
            p_InfoControle.Name = "p_InfoControle";
            p_InfoControle.Size = new Size(326, 13);
            p_InfoControle.TabIndex = 90;
            p_InfoControle.Visible = false;
            //
            // lb_ctrl
            //
            lb_ctrl.Anchor = AnchorStyles.None;
            lb_ctrl.Cursor = Cursors.Default;
            lb_ctrl.Location = new Point(20, -7);
            lb_ctrl.Name = "lb_ctrl";
            lb_ctrl.Size = new Size(278, 25);
            lb_ctrl.TabIndex = 0;
            lb_ctrl.Text = "...";
            //
            // p_oldreglageOffset
            //
            p_oldreglageOffset.BackColor = Color.Gainsboro;
            p_oldreglageOffset.BorderStyle = BorderStyle.FixedSingle;
            p_oldreglageOffset.Controls.Add(loff_ANA_OFFSETx21);
            p_oldreglageOffset.Controls.Add(label31);
            p_oldreglageOffset.Controls.Add(label29);
            p_oldreglageOffset.Controls.Add(loff_INPUT_CMDx58);
            p_oldreglageOffset.Controls.Add(loff_ANA_INx41);
            p_oldreglageOffset.Controls.Add(lro_bandeau);
            p_oldreglageOffset.Controls.Add(loff_consigne);
            p_oldreglageOffset.Controls.Add(bn_OffsetOK);
            p_oldreglageOffset.Controls.Add(bn_OffsetESC);
            p_oldreglageOffset.Controls.Add(lro_titre);
            p_oldreglageOffset.Location = new Point(454, 512);
            p_oldreglageOffset.Name = "p_oldreglageOffset";
            p_oldreglageOffset.Size = new Size(268, 360);
            p_oldreglageOffset.TabIndex = 108;
            p_oldreglageOffset.Visible = false;
            //
            // loff_ANA_OFFSETx21
            //
            loff_ANA_OFFSETx21.AutoSize = true;
            loff_ANA_OFFSETx21.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            loff_ANA_OFFSETx21.Location = new Point(217, 176);
            loff_ANA_OFFSETx21.Name = "loff_ANA_OFFSETx21";
            loff_ANA_OFFSETx21.Size = new Size(40, 16);
            loff_ANA_OFFSETx21.TabIndex = 119;
            loff_ANA_OFFSETx21.Text = "000%";
            loff_ANA_OFFSETx21.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label31
            //
            label31.AutoSize = true;
            label31.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label31.Location = new Point(58, 81);
            label31.Name = "label31";
            label31.Size = new Size(149, 16);
            label31.TabIndex = 118;
            label31.Text = "x41 Entrée  Hardware %";
            //
            // label29
            //
            label29.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            label29.Location = new Point(5, 176);
            label29.Name = "label29";
            label29.Size = new Size(212, 16);
            label29.TabIndex = 117;
            label29.Text = "x58 Consigne actuelle % et offset =";
            label29.TextAlign = ContentAlignment.MiddleLeft;
            //
            // loff_INPUT_CMDx58
            //
            loff_INPUT_CMDx58.BorderStyle = BorderStyle.FixedSingle;
            loff_INPUT_CMDx58.Font = new Font("Microsoft Sans Serif", 36f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            loff_INPUT_CMDx58.Location = new Point(78, 195);
            loff_INPUT_CMDx58.Name = "loff_INPUT_CMDx58";
            loff_INPUT_CMDx58.Size = new Size(110, 67);
            loff_INPUT_CMDx58.TabIndex = 116;
            loff_INPUT_CMDx58.Text = "100";
            loff_INPUT_CMDx58.TextAlign = ContentAlignment.MiddleRight;
            //
            // loff_ANA_INx41
            //
            loff_ANA_INx41.BorderStyle = BorderStyle.FixedSingle;
            loff_ANA_INx41.Font = new Font("Microsoft Sans Serif", 36f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            loff_ANA_INx41.Location = new Point(78, 98);
            loff_ANA_INx41.Name = "loff_ANA_INx41";
            loff_ANA_INx41.Size = new Size(110, 67);
            loff_ANA_INx41.TabIndex = 115;
            loff_ANA_INx41.Text = "100";
            loff_ANA_INx41.TextAlign = ContentAlignment.MiddleRight;
            //
            // lro_bandeau
            //
            lro_bandeau.BackColor = Color.Gold;
            lro_bandeau.BorderStyle = BorderStyle.Fixed3D;
            lro_bandeau.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lro_bandeau.Location = new Point(38, 30);
            lro_bandeau.Name = "lro_bandeau";
            lro_bandeau.Size = new Size(190, 40);
            lro_bandeau.TabIndex = 114;
            lro_bandeau.Tag = "";
            lro_bandeau.Text = "analogique";
            lro_bandeau.TextAlign = ContentAlignment.TopCenter;
            //
            // loff_consigne
            //
            loff_consigne.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            loff_consigne.Location = new Point(9, 272);
            loff_consigne.Name = "loff_consigne";
            loff_consigne.Size = new Size(248, 36);
            loff_consigne.TabIndex = 113;
            loff_consigne.Text = "Fixer la consigne analogique à zéro avant de valider";
            loff_consigne.TextAlign = ContentAlignment.TopCenter;
            //
            // bn_OffsetOK
            //
            bn_OffsetOK.Anchor = AnchorStyles.None;
            bn_OffsetOK.Cursor = Cursors.Default;
            bn_OffsetOK.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            bn_OffsetOK.Location = new Point(17, 314);
            bn_OffsetOK.Name = "bn_OffsetOK";
            bn_OffsetOK.Size = new Size(104, 37);
            bn_OffsetOK.TabIndex = 112;
            bn_OffsetOK.Text = "Valider";
            bn_OffsetOK.UseVisualStyleBackColor = true;
            //
            // bn_OffsetESC
            //
            bn_OffsetESC.Anchor = AnchorStyles.None;
            bn_OffsetESC.Cursor = Cursors.Default;
            bn_OffsetESC.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            bn_OffsetESC.Location = new Point(145, 314);
            bn_OffsetESC.Name = "bn_OffsetESC";
            bn_OffsetESC.Size = new Size(104, 37);
            bn_OffsetESC.TabIndex = 111;
            bn_OffsetESC.Text = "Annuler";
            bn_OffsetESC.UseVisualStyleBackColor = true;
            //
            // lro_titre
            //
            lro_titre.BackColor = Color.Gainsboro;
            lro_titre.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lro_titre.Location = new Point(31, 1);
            lro_titre.Name = "lro_titre";
            lro_titre.Size = new Size(204, 27);
            lro_titre.TabIndex = 110;
            lro_titre.Text = "réglage de l'offset:";
            lro_titre.TextAlign = ContentAlignment.MiddleCenter;
            //
            // p_Signed_nAbs
            //
            p_Signed_nAbs.BackColor = Color.Gainsboro;
            p_Signed_nAbs.BackgroundImageLayout = ImageLayout.None;
            p_Signed_nAbs.BorderStyle = BorderStyle.FixedSingle;
            p_Signed_nAbs.Controls.Add(l_nAbsSigned);
            p_Signed_nAbs.Controls.Add(mi_onoff_3);
            p_Signed_nAbs.Cursor = Cursors.Hand;
            p_Signed_nAbs.Location = new Point(455, 85);
            p_Signed_nAbs.Name = "p_Signed_nAbs";
            p_Signed_nAbs.Size = new Size(268, 51);
            p_Signed_nAbs.TabIndex = 107;
            p_Signed_nAbs.Click += new EventHandler(AbsSignedOnOff_Click);
            //
            // l_nAbsSigned
            //
            l_nAbsSigned.Cursor = Cursors.Hand;
            l_nAbsSigned.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_nAbsSigned.Location = new Point(1, 14);
            l_nAbsSigned.Name = "l_nAbsSigned";
            l_nAbsSigned.Size = new Size(107, 20);
            l_nAbsSigned.TabIndex = 75;
            l_nAbsSigned.Text = "Input range:";
            l_nAbsSigned.TextAlign = ContentAlignment.MiddleLeft;
            l_nAbsSigned.Click += new EventHandler(AbsSignedOnOff_Click);
            //
            // mi_onoff_3
            //
            mi_onoff_3.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            mi_onoff_3.Location = new Point(107, 1);
            mi_onoff_3.Name = "mi_onoff_3";
            mi_onoff_3.Size = new Size(159, 47);
            mi_onoff_3.TabIndex = 76;
            mi_onoff_3.Text = "OnOff3";
            mi_onoff_3.TextAlign = ContentAlignment.MiddleCenter;
            //
            // l_Warming1
            //
            l_Warming1.BackColor = SystemColors.Control;
            l_Warming1.Font = new Font("Wingdings", 27.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)2);
            l_Warming1.ForeColor = Color.Red;
            l_Warming1.Location = new Point(407, 457);
            l_Warming1.Name = "l_Warming1";
            l_Warming1.Size = new Size(45, 34);
            l_Warming1.TabIndex = 106;
            l_Warming1.Tag = "lbCl";
            l_Warming1.Text = "\uF046";
            l_Warming1.TextAlign = ContentAlignment.MiddleLeft;
            toolTip1.SetToolTip(l_Warming1, "le Apply finalise les modifcations ");
            l_Warming1.Visible = false;
            //
            // p_AllSuivi
            //
            p_AllSuivi.BackColor = SystemColors.Control;
            p_AllSuivi.Controls.Add(p_ViewPositionSpeed);
            p_AllSuivi.Controls.Add(p_InOut);
            p_AllSuivi.Dock = DockStyle.Right;
            p_AllSuivi.Location = new Point(1673, 0);
            p_AllSuivi.Name = "p_AllSuivi";
            p_AllSuivi.Size = new Size(215, 537);
            p_AllSuivi.TabIndex = 91;
            //
            // p_ViewPositionSpeed
            //
            p_ViewPositionSpeed.BackColor = Color.Gainsboro;
            p_ViewPositionSpeed.BorderStyle = BorderStyle.FixedSingle;
            p_ViewPositionSpeed.Controls.Add(p_MotorSpeed);
            p_ViewPositionSpeed.Controls.Add(p_Position);
            p_ViewPositionSpeed.Location = new Point(5, 353);
            p_ViewPositionSpeed.Name = "p_ViewPositionSpeed";
            p_ViewPositionSpeed.Size = new Size(181, 141);
            p_ViewPositionSpeed.TabIndex = 103;
            //
            // p_MotorSpeed
            //
            p_MotorSpeed.Controls.Add(l_Vitesse_ChgUnit);
            p_MotorSpeed.Controls.Add(lb_Vitesse);
            p_MotorSpeed.Controls.Add(Vitesse);
            p_MotorSpeed.Location = new Point(12, 14);
            p_MotorSpeed.Name = "p_MotorSpeed";
            p_MotorSpeed.Size = new Size(156, 51);
            p_MotorSpeed.TabIndex = 90;
            //
            // l_Vitesse_ChgUnit
            //
            l_Vitesse_ChgUnit.BackColor = Color.Black;
            l_Vitesse_ChgUnit.Cursor = Cursors.Hand;
            l_Vitesse_ChgUnit.Font = new Font("Wingdings 3", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)2);
            l_Vitesse_ChgUnit.ForeColor = Color.SandyBrown;
            l_Vitesse_ChgUnit.Location = new Point(127, 1);
            l_Vitesse_ChgUnit.Margin = new Padding(0);
            l_Vitesse_ChgUnit.Name = "l_Vitesse_ChgUnit";
            l_Vitesse_ChgUnit.Size = new Size(26, 24);
            l_Vitesse_ChgUnit.TabIndex = 102;
            l_Vitesse_ChgUnit.Text = "\uF044";
            toolTip1.SetToolTip(l_Vitesse_ChgUnit, "Vitesse en rd/s ou rpm");
            l_Vitesse_ChgUnit.Click += new EventHandler(Vitesse_ChangeUnit__Click);
            //
            // lb_Vitesse
            //
            lb_Vitesse.BackColor = SystemColors.ActiveCaptionText;
            lb_Vitesse.Font = new Font("Arial Narrow", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lb_Vitesse.ForeColor = Color.White;
            lb_Vitesse.Location = new Point(0, 0);
            lb_Vitesse.Name = "lb_Vitesse";
            lb_Vitesse.Size = new Size(156, 25);
            lb_Vitesse.TabIndex = 88;
            lb_Vitesse.Text = "Speed (rd/s)";
            lb_Vitesse.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Vitesse
            //
            Vitesse.BackColor = Color.Gainsboro;
            Vitesse.Dock = DockStyle.Bottom;
            Vitesse.Location = new Point(0, 26);
            Vitesse.Name = "Vitesse";
            Vitesse.Size = new Size(156, 25);
            Vitesse.TabIndex = 81;
            Vitesse.Text = "1234.56";
            Vitesse.TextAlign = ContentAlignment.MiddleCenter;
            //
            // p_Position
            //
            p_Position.Controls.Add(l_Position_ChgUnit);
            p_Position.Controls.Add(lb_Position);
            p_Position.Controls.Add(Position);
            p_Position.Location = new Point(11, 76);
            p_Position.Name = "p_Position";
            p_Position.Size = new Size(156, 51);
            p_Position.TabIndex = 89;
            //
            // l_Position_ChgUnit
            //
            l_Position_ChgUnit.BackColor = Color.Black;
            l_Position_ChgUnit.Cursor = Cursors.Hand;
            l_Position_ChgUnit.Font = new Font("Wingdings 3", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)2);
            l_Position_ChgUnit.ForeColor = Color.SandyBrown;
            l_Position_ChgUnit.Location = new Point(127, 0);
            l_Position_ChgUnit.Margin = new Padding(0);
            l_Position_ChgUnit.Name = "l_Position_ChgUnit";
            l_Position_ChgUnit.Size = new Size(26, 24);
            l_Position_ChgUnit.TabIndex = 103;
            l_Position_ChgUnit.Text = "\uF044";
            toolTip1.SetToolTip(l_Position_ChgUnit, "Vitesse en rd/s ou rpm");
            l_Position_ChgUnit.Click += new EventHandler(Position_ChangeUnit__Click);
            //
            // lb_Position
            //
            lb_Position.BackColor = SystemColors.ActiveCaptionText;
            lb_Position.Dock = DockStyle.Top;
            lb_Position.Font = new Font("Arial Narrow", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lb_Position.ForeColor = Color.White;
            lb_Position.Location = new Point(0, 0);
            lb_Position.Name = "lb_Position";
            lb_Position.Size = new Size(156, 25);
            lb_Position.TabIndex = 88;
            lb_Position.Text = "Position cod.";
            lb_Position.TextAlign = ContentAlignment.MiddleLeft;
            toolTip1.SetToolTip(lb_Position, "en pas codeur (cod)  ou  en tours moteur ou hall ");
            //
            // Position
            //
            Position.BackColor = Color.Gainsboro;
            Position.Dock = DockStyle.Bottom;
            Position.Location = new Point(0, 26);
            Position.Name = "Position";
            Position.Size = new Size(156, 25);
            Position.TabIndex = 81;
            Position.TextAlign = ContentAlignment.MiddleCenter;
            //
            // p_InOut
            //
            p_InOut.BackColor = Color.Gainsboro;
            p_InOut.BorderStyle = BorderStyle.FixedSingle;
            p_InOut.Controls.Add(lb_InOutView);
            p_InOut.Controls.Add(p_SupplyVoltage);
            p_InOut.Controls.Add(p_Imot);
            p_InOut.Controls.Add(p_AnaIn);
            p_InOut.Controls.Add(p_Direction);
            p_InOut.Controls.Add(p_Vmot);
            p_InOut.Controls.Add(p_STOP);
            p_InOut.Controls.Add(p_ENERGYIN);
            p_InOut.Controls.Add(p_EnergieMOT);
            p_InOut.Cursor = Cursors.Hand;
            p_InOut.Location = new Point(5, 26);
            p_InOut.Name = "p_InOut";
            p_InOut.Size = new Size(181, 318);
            p_InOut.TabIndex = 102;
            p_InOut.Click += new EventHandler(p_InOut_Click);
            //
            // lb_InOutView
            //
            lb_InOutView.BackColor = Color.Silver;
            lb_InOutView.BorderStyle = BorderStyle.FixedSingle;
            lb_InOutView.Dock = DockStyle.Top;
            lb_InOutView.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lb_InOutView.ForeColor = Color.IndianRed;
            lb_InOutView.Location = new Point(0, 0);
            lb_InOutView.Name = "lb_InOutView";
            lb_InOutView.Size = new Size(179, 26);
            lb_InOutView.TabIndex = 102;
            lb_InOutView.Text = "InOut view >>";
            lb_InOutView.TextAlign = ContentAlignment.MiddleCenter;
            lb_InOutView.Click += new EventHandler(p_InOut_Click);
            //
            // p_SupplyVoltage
            //
            p_SupplyVoltage.BackColor = Color.Gainsboro;
            p_SupplyVoltage.BorderStyle = BorderStyle.FixedSingle;
            p_SupplyVoltage.Controls.Add(lb_Vcc);
            p_SupplyVoltage.Controls.Add(Vcc_value);
            p_SupplyVoltage.Location = new Point(15, 36);
            p_SupplyVoltage.Name = "p_SupplyVoltage";
            p_SupplyVoltage.Size = new Size(152, 33);
            p_SupplyVoltage.TabIndex = 87;
            p_SupplyVoltage.Click += new EventHandler(p_InOut_Click);
            //
            // lb_Vcc
            //
            lb_Vcc.BackColor = Color.Gainsboro;
            lb_Vcc.Dock = DockStyle.Left;
            lb_Vcc.Font = new Font("Arial Narrow", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lb_Vcc.ForeColor = Color.Black;
            lb_Vcc.ImageAlign = ContentAlignment.MiddleLeft;
            lb_Vcc.Location = new Point(0, 0);
            lb_Vcc.Name = "lb_Vcc";
            lb_Vcc.Size = new Size(55, 31);
            lb_Vcc.TabIndex = 88;
            lb_Vcc.Text = "Vpwr";
            lb_Vcc.TextAlign = ContentAlignment.MiddleRight;
            lb_Vcc.Click += new EventHandler(p_InOut_Click);
            //
            // Vcc_value
            //
            Vcc_value.BackColor = Color.Black;
            Vcc_value.Dock = DockStyle.Right;
            Vcc_value.ForeColor = Color.Chartreuse;
            Vcc_value.Location = new Point(57, 0);
            Vcc_value.Name = "Vcc_value";
            Vcc_value.Size = new Size(93, 31);
            Vcc_value.TabIndex = 81;
            Vcc_value.Text = "24,89 V";
            Vcc_value.TextAlign = ContentAlignment.MiddleCenter;
            Vcc_value.Click += new EventHandler(p_InOut_Click);
            //
            // p_Imot
            //
            p_Imot.BackColor = Color.Gainsboro;
            p_Imot.BorderStyle = BorderStyle.FixedSingle;
            p_Imot.Controls.Add(lb_Imot);
            p_Imot.Controls.Add(Imot_value);
            p_Imot.Location = new Point(15, 104);
            p_Imot.Name = "p_Imot";
            p_Imot.Size = new Size(152, 33);
            p_Imot.TabIndex = 101;
            p_Imot.Click += new EventHandler(p_InOut_Click);
            //
            // lb_Imot
            //
            lb_Imot.BackColor = Color.Gainsboro;
            lb_Imot.Dock = DockStyle.Left;
            lb_Imot.Font = new Font("Arial Narrow", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lb_Imot.ForeColor = Color.Black;
            lb_Imot.ImageAlign = ContentAlignment.MiddleLeft;
            lb_Imot.Location = new Point(0, 0);
            lb_Imot.Name = "lb_Imot";
            lb_Imot.Size = new Size(55, 31);
            lb_Imot.TabIndex = 88;
            lb_Imot.Text = "Imot";
            lb_Imot.TextAlign = ContentAlignment.MiddleLeft;
            lb_Imot.Click += new EventHandler(p_InOut_Click);
            //
            // Imot_value
            //
            Imot_value.BackColor = Color.Black;
            Imot_value.Dock = DockStyle.Right;
            Imot_value.ForeColor = Color.Chartreuse;
            Imot_value.Location = new Point(57, 0);
            Imot_value.Name = "Imot_value";
            Imot_value.Size = new Size(93, 31);
            Imot_value.TabIndex = 81;
            Imot_value.TextAlign = ContentAlignment.MiddleCenter;
            Imot_value.Click += new EventHandler(p_InOut_Click);
            //
            // p_AnaIn
            //
            p_AnaIn.BackColor = Color.Gainsboro;
            p_AnaIn.BorderStyle = BorderStyle.FixedSingle;
            p_AnaIn.Controls.Add(l_TitreANA_IN);
            p_AnaIn.Controls.Add(l_AffANA_IN);
            p_AnaIn.Location = new Point(13, 280);
            p_AnaIn.Name = "p_AnaIn";
            p_AnaIn.Size = new Size(153, 33);
            p_AnaIn.TabIndex = 99;
            p_AnaIn.Click += new EventHandler(p_InOut_Click);
            //
            // l_TitreANA_IN
            //
            l_TitreANA_IN.BackColor = Color.Gainsboro;
            l_TitreANA_IN.Dock = DockStyle.Left;
            l_TitreANA_IN.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_TitreANA_IN.Location = new Point(0, 0);
            l_TitreANA_IN.Name = "l_TitreANA_IN";
            l_TitreANA_IN.Size = new Size(79, 31);
            l_TitreANA_IN.TabIndex = 82;
            l_TitreANA_IN.Text = "ANA_IN";
            l_TitreANA_IN.TextAlign = ContentAlignment.MiddleCenter;
            l_TitreANA_IN.Click += new EventHandler(p_InOut_Click);
            //
            // l_AffANA_IN
            //
            l_AffANA_IN.BackColor = Color.Black;
            l_AffANA_IN.BorderStyle = BorderStyle.Fixed3D;
            l_AffANA_IN.Dock = DockStyle.Right;
            l_AffANA_IN.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_AffANA_IN.ForeColor = Color.Chartreuse;
            l_AffANA_IN.Location = new Point(85, 0);
            l_AffANA_IN.Name = "l_AffANA_IN";
            l_AffANA_IN.Size = new Size(66, 31);
            l_AffANA_IN.TabIndex = 83;
            l_AffANA_IN.Text = "100%";
            l_AffANA_IN.TextAlign = ContentAlignment.MiddleCenter;
            l_AffANA_IN.Click += new EventHandler(p_InOut_Click);
            //
            // p_Direction
            //
            p_Direction.BackColor = Color.Gainsboro;
            p_Direction.BorderStyle = BorderStyle.FixedSingle;
            p_Direction.Controls.Add(l_TitreDIR_CMD);
            p_Direction.Controls.Add(l_AfficheurDIR_CMD);
            p_Direction.Location = new Point(13, 246);
            p_Direction.Name = "p_Direction";
            p_Direction.Size = new Size(153, 33);
            p_Direction.TabIndex = 98;
            p_Direction.Click += new EventHandler(p_InOut_Click);
            //
            // l_TitreDIR_CMD
            //
            l_TitreDIR_CMD.BackColor = Color.Gainsboro;
            l_TitreDIR_CMD.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_TitreDIR_CMD.Location = new Point(0, 0);
            l_TitreDIR_CMD.Name = "l_TitreDIR_CMD";
            l_TitreDIR_CMD.Size = new Size(100, 30);
            l_TitreDIR_CMD.TabIndex = 82;
            l_TitreDIR_CMD.Text = "DIR._CMD";
            l_TitreDIR_CMD.TextAlign = ContentAlignment.MiddleCenter;
            l_TitreDIR_CMD.Click += new EventHandler(p_InOut_Click);
            //
            // l_AfficheurDIR_CMD
            //
            l_AfficheurDIR_CMD.BackColor = Color.Aquamarine;
            l_AfficheurDIR_CMD.BorderStyle = BorderStyle.Fixed3D;
            l_AfficheurDIR_CMD.Dock = DockStyle.Right;
            l_AfficheurDIR_CMD.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_AfficheurDIR_CMD.ForeColor = Color.DarkGray;
            l_AfficheurDIR_CMD.Location = new Point(107, 0);
            l_AfficheurDIR_CMD.Name = "l_AfficheurDIR_CMD";
            l_AfficheurDIR_CMD.Size = new Size(44, 31);
            l_AfficheurDIR_CMD.TabIndex = 83;
            l_AfficheurDIR_CMD.Text = "OFF";
            l_AfficheurDIR_CMD.TextAlign = ContentAlignment.MiddleCenter;
            l_AfficheurDIR_CMD.Click += new EventHandler(p_InOut_Click);
            //
            // p_Vmot
            //
            p_Vmot.BackColor = Color.Gainsboro;
            p_Vmot.BorderStyle = BorderStyle.FixedSingle;
            p_Vmot.Controls.Add(lb_vmot);
            p_Vmot.Controls.Add(Vmot_value);
            p_Vmot.Location = new Point(15, 70);
            p_Vmot.Name = "p_Vmot";
            p_Vmot.Size = new Size(152, 33);
            p_Vmot.TabIndex = 100;
            p_Vmot.Click += new EventHandler(p_InOut_Click);
            //
            // lb_vmot
            //
            lb_vmot.BackColor = Color.Gainsboro;
            lb_vmot.Dock = DockStyle.Left;
            lb_vmot.Font = new Font("Arial Narrow", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lb_vmot.ForeColor = Color.Black;
            lb_vmot.ImageAlign = ContentAlignment.MiddleLeft;
            lb_vmot.Location = new Point(0, 0);
            lb_vmot.Name = "lb_vmot";
            lb_vmot.Size = new Size(55, 31);
            lb_vmot.TabIndex = 88;
            lb_vmot.Text = "Vmot";
            lb_vmot.TextAlign = ContentAlignment.MiddleLeft;
            lb_vmot.Click += new EventHandler(p_InOut_Click);
            //
            // Vmot_value
            //
            Vmot_value.BackColor = Color.Black;
            Vmot_value.Dock = DockStyle.Right;
            Vmot_value.ForeColor = Color.Chartreuse;
            Vmot_value.Location = new Point(57, 0);
            Vmot_value.Name = "Vmot_value";
            Vmot_value.Size = new Size(93, 31);
            Vmot_value.TabIndex = 81;
            Vmot_value.TextAlign = ContentAlignment.MiddleCenter;
            Vmot_value.Click += new EventHandler(p_InOut_Click);
            //
            // p_STOP
            //
            p_STOP.BackColor = Color.Gainsboro;
            p_STOP.BorderStyle = BorderStyle.FixedSingle;
            p_STOP.Controls.Add(label30);
            p_STOP.Controls.Add(label32);
            p_STOP.Location = new Point(14, 142);
            p_STOP.Name = "p_STOP";
            p_STOP.Size = new Size(153, 33);
            p_STOP.TabIndex = 97;
            p_STOP.Click += new EventHandler(p_InOut_Click);
            //
            // label30
            //
            label30.BackColor = Color.Gainsboro;
            label30.Dock = DockStyle.Left;
            label30.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label30.Location = new Point(0, 0);
            label30.Name = "label30";
            label30.Size = new Size(100, 31);
            label30.TabIndex = 82;
            label30.Text = "/ STOP_IN";
            label30.TextAlign = ContentAlignment.MiddleRight;
            label30.Click += new EventHandler(p_InOut_Click);
            //
            // label32
            //
            label32.BackColor = Color.LimeGreen;
            label32.BorderStyle = BorderStyle.Fixed3D;
            label32.Dock = DockStyle.Right;
            label32.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label32.ForeColor = Color.Black;
            label32.Location = new Point(107, 0);
            label32.Name = "label32";
            label32.Size = new Size(44, 31);
            label32.TabIndex = 83;
            label32.Text = "OFF";
            label32.TextAlign = ContentAlignment.MiddleCenter;
            label32.Click += new EventHandler(p_InOut_Click);
            //
            // p_ENERGYIN
            //
            p_ENERGYIN.BackColor = Color.Gainsboro;
            p_ENERGYIN.BorderStyle = BorderStyle.FixedSingle;
            p_ENERGYIN.Controls.Add(unrate);
            p_ENERGYIN.Controls.Add(label14);
            p_ENERGYIN.Location = new Point(14, 177);
            p_ENERGYIN.Name = "p_ENERGYIN";
            p_ENERGYIN.Size = new Size(153, 33);
            p_ENERGYIN.TabIndex = 96;
            p_ENERGYIN.Click += new EventHandler(p_InOut_Click);
            //
            // unrate
            //
            unrate.BackColor = Color.Gainsboro;
            unrate.Dock = DockStyle.Left;
            unrate.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            unrate.Location = new Point(0, 0);
            unrate.Name = "unrate";
            unrate.Size = new Size(100, 31);
            unrate.TabIndex = 82;
            unrate.Text = "ENERGY_CMD";
            unrate.TextAlign = ContentAlignment.MiddleRight;
            unrate.Click += new EventHandler(p_InOut_Click);
            //
            // label14
            //
            label14.BackColor = Color.Red;
            label14.BorderStyle = BorderStyle.Fixed3D;
            label14.Dock = DockStyle.Right;
            label14.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label14.ForeColor = Color.Black;
            label14.Location = new Point(107, 0);
            label14.Name = "label14";
            label14.Size = new Size(44, 31);
            label14.TabIndex = 83;
            label14.Text = "OFF";
            label14.TextAlign = ContentAlignment.MiddleCenter;
            label14.Click += new EventHandler(p_InOut_Click);
            //
            // p_EnergieMOT
            //
            p_EnergieMOT.BackColor = Color.Gainsboro;
            p_EnergieMOT.BorderStyle = BorderStyle.FixedSingle;
            p_EnergieMOT.Controls.Add(label10);
            p_EnergieMOT.Controls.Add(label16);
            p_EnergieMOT.Location = new Point(14, 211);
            p_EnergieMOT.Name = "p_EnergieMOT";
            p_EnergieMOT.Size = new Size(153, 33);
            p_EnergieMOT.TabIndex = 95;
            p_EnergieMOT.Click += new EventHandler(p_InOut_Click);
            //
            // label10
            //
            label10.BackColor = Color.Gainsboro;
            label10.Dock = DockStyle.Left;
            label10.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label10.Location = new Point(0, 0);
            label10.Name = "label10";
            label10.Size = new Size(100, 31);
            label10.TabIndex = 82;
            label10.Text = "ENERGY_MOT";
            label10.TextAlign = ContentAlignment.MiddleRight;
            label10.Click += new EventHandler(p_InOut_Click);
            //
            // label16
            //
            label16.BackColor = Color.LimeGreen;
            label16.BorderStyle = BorderStyle.Fixed3D;
            label16.Dock = DockStyle.Right;
            label16.Font = new Font("Arial Narrow", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label16.ForeColor = Color.Black;
            label16.Location = new Point(107, 0);
            label16.Name = "label16";
            label16.Size = new Size(44, 31);
            label16.TabIndex = 83;
            label16.Text = "ON";
            label16.TextAlign = ContentAlignment.MiddleCenter;
            label16.Click += new EventHandler(p_InOut_Click);
            //
            // l_Warming2
            //
            l_Warming2.BackColor = SystemColors.Control;
            l_Warming2.Font = new Font("Wingdings", 27.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)2);
            l_Warming2.ForeColor = Color.Red;
            l_Warming2.Location = new Point(407, 460);
            l_Warming2.Name = "l_Warming2";
            l_Warming2.Size = new Size(45, 34);
            l_Warming2.TabIndex = 74;
            l_Warming2.Text = "\uF045";
            l_Warming2.TextAlign = ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(l_Warming2, "le Apply finalise les modifcations ");
            l_Warming2.Visible = false;
            //
            // p_ContainerNUM
            //
            p_ContainerNUM.BackColor = Color.Gainsboro;
            p_ContainerNUM.BorderStyle = BorderStyle.FixedSingle;
            p_ContainerNUM.Controls.Add(gr_CdeNum);
            p_ContainerNUM.Location = new Point(455, 137);
            p_ContainerNUM.Name = "p_ContainerNUM";
            p_ContainerNUM.Size = new Size(268, 360);
            p_ContainerNUM.TabIndex = 89;
            //
            // gr_CdeNum
            //
            gr_CdeNum.BackColor = Color.Gainsboro;
            gr_CdeNum.Controls.Add(label7);
            gr_CdeNum.Controls.Add(textBox2);
            gr_CdeNum.Controls.Add(bn_ReglageOffset);
            gr_CdeNum.Controls.Add(bn_ToggleSens);
            gr_CdeNum.Controls.Add(l_Dig_Abs_Sig);
            gr_CdeNum.Controls.Add(label9);
            gr_CdeNum.Controls.Add(label17);
            gr_CdeNum.Controls.Add(label41);
            gr_CdeNum.Controls.Add(bn_Down);
            gr_CdeNum.Controls.Add(bn_Up);
            gr_CdeNum.Controls.Add(tb_value);
            gr_CdeNum.Controls.Add(textBox1);
            gr_CdeNum.Controls.Add(label27);
            gr_CdeNum.Controls.Add(button2);
            gr_CdeNum.Dock = DockStyle.Bottom;
            gr_CdeNum.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            gr_CdeNum.Location = new Point(0, 4);
            gr_CdeNum.Name = "gr_CdeNum";
            gr_CdeNum.RightToLeft = RightToLeft.No;
            gr_CdeNum.Size = new Size(266, 354);
            gr_CdeNum.TabIndex = 89;
            gr_CdeNum.TabStop = false;
            gr_CdeNum.Tag = "CdeNumContainer";
            //
            // label7
            //
            label7.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label7.Location = new Point(3, 93);
            label7.Name = "label7";
            label7.Size = new Size(117, 40);
            label7.TabIndex = 109;
            label7.Tag = "lbVa";
            label7.Text = "V_Ana (V)";
            label7.TextAlign = ContentAlignment.MiddleRight;
            //
            // textBox2
            //
            textBox2.Enabled = false;
            textBox2.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            textBox2.Location = new Point(122, 89);
            textBox2.MaxLength = 3;
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new Size(101, 44);
            textBox2.TabIndex = 108;
            textBox2.Tag = "tbVa";
            textBox2.Text = "-4,99";
            textBox2.TextAlign = HorizontalAlignment.Right;
            textBox2.WordWrap = false;
            //
            // bn_ReglageOffset
            //
            bn_ReglageOffset.Anchor = AnchorStyles.None;
            bn_ReglageOffset.BackColor = Color.LimeGreen;
            bn_ReglageOffset.Cursor = Cursors.Hand;
            bn_ReglageOffset.FlatAppearance.BorderColor = Color.Red;
            bn_ReglageOffset.FlatAppearance.MouseOverBackColor = Color.FromArgb(128, 255, 128);
            bn_ReglageOffset.FlatStyle = FlatStyle.Flat;
            bn_ReglageOffset.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            bn_ReglageOffset.Location = new Point(21, 38);
            bn_ReglageOffset.Name = "bn_ReglageOffset";
            bn_ReglageOffset.Size = new Size(222, 43);
            bn_ReglageOffset.TabIndex = 107;
            bn_ReglageOffset.Text = "Analog adjustments";
            toolTip1.SetToolTip(bn_ReglageOffset, "Analog Offsets Settings");
            bn_ReglageOffset.UseVisualStyleBackColor = false;
            bn_ReglageOffset.Visible = false;
            bn_ReglageOffset.Click += new EventHandler(bn_ReglageOffset_Open);
            //
            // bn_ToggleSens
            //
            bn_ToggleSens.Font = new Font("Wingdings 3", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)2);
            bn_ToggleSens.Location = new Point(115, 242);
            bn_ToggleSens.Name = "bn_ToggleSens";
            bn_ToggleSens.Size = new Size(38, 33);
            bn_ToggleSens.TabIndex = 104;
            bn_ToggleSens.Tag = "bnAB";
            bn_ToggleSens.Text = "\uF044";
            bn_ToggleSens.TextAlign = ContentAlignment.TopLeft;
            toolTip1.SetToolTip(bn_ToggleSens, "Toggle direction");
            bn_ToggleSens.UseVisualStyleBackColor = true;
            //
            // l_Dig_Abs_Sig
            //
            l_Dig_Abs_Sig.BackColor = Color.Gold;
            l_Dig_Abs_Sig.BorderStyle = BorderStyle.Fixed3D;
            l_Dig_Abs_Sig.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_Dig_Abs_Sig.Location = new Point(0, -1);
            l_Dig_Abs_Sig.Name = "l_Dig_Abs_Sig";
            l_Dig_Abs_Sig.Size = new Size(266, 35);
            l_Dig_Abs_Sig.TabIndex = 13;
            l_Dig_Abs_Sig.Tag = "lbTT";
            l_Dig_Abs_Sig.Text = "analogique";
            l_Dig_Abs_Sig.TextAlign = ContentAlignment.TopCenter;
            //
            // label9
            //
            label9.BackColor = Color.Bisque;
            label9.ForeColor = Color.Bisque;
            label9.Location = new Point(161, 265);
            label9.Name = "label9";
            label9.Size = new Size(82, 10);
            label9.TabIndex = 12;
            label9.Tag = "lbCb";
            label9.Text = "label9";
            //
            // label17
            //
            label17.BackColor = Color.Aquamarine;
            label17.Location = new Point(27, 266);
            label17.Name = "label17";
            label17.Size = new Size(82, 10);
            label17.TabIndex = 11;
            label17.Tag = "lbCa";
            label17.Text = " ";
            //
            // label41
            //
            label41.AutoSize = true;
            label41.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label41.Location = new Point(28, 244);
            label41.Name = "label41";
            label41.Size = new Size(68, 24);
            label41.TabIndex = 3;
            label41.Tag = "lbSA";
            label41.Text = "  Dir A";
            //
            // bn_Down
            //
            bn_Down.Font = new Font("Wingdings", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)2);
            bn_Down.ForeColor = Color.DarkGray;
            bn_Down.Location = new Point(226, 185);
            bn_Down.Name = "bn_Down";
            bn_Down.Size = new Size(37, 38);
            bn_Down.TabIndex = 9;
            bn_Down.TabStop = false;
            bn_Down.Tag = "bnDn";
            bn_Down.Text = "\uF0EA";
            bn_Down.TextAlign = ContentAlignment.BottomLeft;
            bn_Down.UseVisualStyleBackColor = true;
            //
            // bn_Up
            //
            bn_Up.Font = new Font("Wingdings", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)2);
            bn_Up.ForeColor = Color.DarkGray;
            bn_Up.Location = new Point(226, 147);
            bn_Up.Name = "bn_Up";
            bn_Up.Size = new Size(37, 38);
            bn_Up.TabIndex = 8;
            bn_Up.TabStop = false;
            bn_Up.Tag = "bnUp";
            bn_Up.Text = "\uF0E9";
            bn_Up.TextAlign = ContentAlignment.TopLeft;
            bn_Up.UseVisualStyleBackColor = true;
            //
            // tb_value
            //
            tb_value.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            tb_value.Location = new Point(20, 159);
            tb_value.Name = "tb_value";
            tb_value.Size = new Size(98, 54);
            tb_value.TabIndex = 7;
            tb_value.Text = "%Setpoint  :";
            tb_value.TextAlign = ContentAlignment.MiddleLeft;
            //
            // textBox1
            //
            textBox1.Font = new Font("Microsoft Sans Serif", 36f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            textBox1.Location = new Point(123, 155);
            textBox1.MaxLength = 3;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(101, 62);
            textBox1.TabIndex = 0;
            textBox1.Tag = "tbKb";
            textBox1.Text = "100";
            textBox1.TextAlign = HorizontalAlignment.Right;
            textBox1.WordWrap = false;
            //
            // label27
            //
            label27.AutoSize = true;
            label27.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label27.ForeColor = Color.DarkGray;
            label27.Location = new Point(164, 244);
            label27.Name = "label27";
            label27.Size = new Size(67, 24);
            label27.TabIndex = 105;
            label27.Tag = "lbSB";
            label27.Text = "  Dir B";
            //
            // button2
            //
            button2.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            button2.Location = new Point(26, 309);
            button2.Name = "button2";
            button2.Size = new Size(221, 37);
            button2.TabIndex = 14;
            button2.Tag = "bnAp";
            button2.Text = "Apply";
            button2.UseVisualStyleBackColor = true;
            //
            // p_DigitalInput
            //
            p_DigitalInput.BackColor = Color.Gainsboro;
            p_DigitalInput.BackgroundImageLayout = ImageLayout.None;
            p_DigitalInput.BorderStyle = BorderStyle.FixedSingle;
            p_DigitalInput.Controls.Add(l_DigitalInput);
            p_DigitalInput.Controls.Add(mi_onoff_1);
            p_DigitalInput.Cursor = Cursors.Hand;
            p_DigitalInput.Location = new Point(455, 26);
            p_DigitalInput.Name = "p_DigitalInput";
            p_DigitalInput.Size = new Size(268, 58);
            p_DigitalInput.TabIndex = 78;
            p_DigitalInput.Click += new EventHandler(DigitalInputOnOff_Click);
            //
            // l_DigitalInput
            //
            l_DigitalInput.Cursor = Cursors.Hand;
            l_DigitalInput.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_DigitalInput.Location = new Point(1, 18);
            l_DigitalInput.Name = "l_DigitalInput";
            l_DigitalInput.Size = new Size(152, 20);
            l_DigitalInput.TabIndex = 75;
            l_DigitalInput.Text = "Digital command :  ";
            l_DigitalInput.TextAlign = ContentAlignment.MiddleLeft;
            l_DigitalInput.Click += new EventHandler(DigitalInputOnOff_Click);
            //
            // mi_onoff_1
            //
            mi_onoff_1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            mi_onoff_1.Location = new Point(160, 6);
            mi_onoff_1.Name = "mi_onoff_1";
            mi_onoff_1.Size = new Size(107, 47);
            mi_onoff_1.TabIndex = 76;
            mi_onoff_1.Text = "OnOff1";
            mi_onoff_1.TextAlign = ContentAlignment.MiddleCenter;
            //
            // ph_DefautViewver
            //
            ph_DefautViewver.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ph_DefautViewver.Location = new Point(8, 6);
            ph_DefautViewver.Name = "ph_DefautViewver";
            ph_DefautViewver.Size = new Size(55, 11);
            ph_DefautViewver.TabIndex = 87;
            ph_DefautViewver.Text = "def_view";
            //
            // p_mode
            //
            p_mode.BackColor = Color.Gainsboro;
            p_mode.BorderStyle = BorderStyle.FixedSingle;
            p_mode.Controls.Add(l_warningLimitedMode);
            p_mode.Controls.Add(p_modeApply);
            p_mode.Controls.Add(gb_ModeFct);
            p_mode.Controls.Add(p_SaturationCourant);
            p_mode.Controls.Add(p_Consigne);
            p_mode.Controls.Add(p_Acceleration);
            p_mode.Controls.Add(p_SaturationTension);
            p_mode.Location = new Point(30, 26);
            p_mode.Name = "p_mode";
            p_mode.Size = new Size(371, 471);
            p_mode.TabIndex = 80;
            //
            // l_warningLimitedMode
            //
            l_warningLimitedMode.BackColor = Color.DarkRed;
            l_warningLimitedMode.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            l_warningLimitedMode.ForeColor = Color.White;
            l_warningLimitedMode.Location = new Point(271, 14);
            l_warningLimitedMode.Name = "l_warningLimitedMode";
            l_warningLimitedMode.Size = new Size(48, 20);
            l_warningLimitedMode.TabIndex = 97;
            l_warningLimitedMode.Text = "Limited";
            l_warningLimitedMode.Visible = false;
            //
            // p_modeApply
            //
            p_modeApply.Controls.Add(bn_PID);
            p_modeApply.Controls.Add(Bn_Refresh);
            p_modeApply.Controls.Add(bn_Mode_Apply);
            p_modeApply.Dock = DockStyle.Bottom;
            p_modeApply.Location = new Point(0, 424);
            p_modeApply.Name = "p_modeApply";
            p_modeApply.Size = new Size(369, 45);
            p_modeApply.TabIndex = 89;
            //
            // bn_PID
            //
            bn_PID.Cursor = Cursors.Default;
            bn_PID.Location = new Point(149, 4);
            bn_PID.Name = "bn_PID";
            bn_PID.Size = new Size(71, 37);
            bn_PID.TabIndex = 90;
            bn_PID.Text = "Pid";
            toolTip1.SetToolTip(bn_PID, "modification des paramétres PID    ( impossible en 'réglage usine'");
            bn_PID.UseVisualStyleBackColor = true;
            bn_PID.Click += new EventHandler(bn_PID_Click);
            //
            // Bn_Refresh
            //
            Bn_Refresh.Anchor = AnchorStyles.None;
            Bn_Refresh.Location = new Point(5, 4);
            Bn_Refresh.Name = "Bn_Refresh";
            Bn_Refresh.Size = new Size(124, 37);
            Bn_Refresh.TabIndex = 0;
            Bn_Refresh.Text = "Refresh";
            Bn_Refresh.UseVisualStyleBackColor = true;
            Bn_Refresh.Click += new EventHandler(Bn_Refresh_Click);
            //
            // bn_Mode_Apply
            //
            bn_Mode_Apply.Anchor = AnchorStyles.None;
            bn_Mode_Apply.Cursor = Cursors.Default;
            bn_Mode_Apply.Location = new Point(237, 4);
            bn_Mode_Apply.Name = "bn_Mode_Apply";
            bn_Mode_Apply.Size = new Size(124, 37);
            bn_Mode_Apply.TabIndex = 73;
            bn_Mode_Apply.Text = "Apply";
            toolTip1.SetToolTip(bn_Mode_Apply, "Nécessaire pour finaliser toutes les modifications des paramétres");
            bn_Mode_Apply.UseVisualStyleBackColor = true;
            bn_Mode_Apply.Click += new EventHandler(Bn_ModeApply);
            //
            // gb_ModeFct
            //
            gb_ModeFct.BackColor = Color.Gainsboro;
            gb_ModeFct.Controls.Add(rb_CmdeVitesse);
            gb_ModeFct.Controls.Add(rb_CmdeCourant);
            gb_ModeFct.Controls.Add(rb_CmdeTension);
            gb_ModeFct.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            gb_ModeFct.Location = new Point(8, 9);
            gb_ModeFct.Name = "gb_ModeFct";
            gb_ModeFct.Size = new Size(263, 118);
            gb_ModeFct.TabIndex = 78;
            gb_ModeFct.TabStop = false;
            gb_ModeFct.Text = "motor control mode :";
            //
            // rb_CmdeVitesse
            //
            rb_CmdeVitesse.AutoSize = true;
            rb_CmdeVitesse.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            rb_CmdeVitesse.Location = new Point(46, 84);
            rb_CmdeVitesse.Name = "rb_CmdeVitesse";
            rb_CmdeVitesse.Size = new Size(196, 28);
            rb_CmdeVitesse.TabIndex = 2;
            rb_CmdeVitesse.TabStop = true;
            rb_CmdeVitesse.Text = "speed motor control";
            rb_CmdeVitesse.UseVisualStyleBackColor = true;
            rb_CmdeVitesse.Click += new EventHandler(RadioButton3_Click);
            //
            // rb_CmdeCourant
            //
            rb_CmdeCourant.AutoSize = true;
            rb_CmdeCourant.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            rb_CmdeCourant.Location = new Point(46, 56);
            rb_CmdeCourant.Name = "rb_CmdeCourant";
            rb_CmdeCourant.Size = new Size(202, 28);
            rb_CmdeCourant.TabIndex = 1;
            rb_CmdeCourant.TabStop = true;
            rb_CmdeCourant.Text = "current motor control";
            rb_CmdeCourant.UseVisualStyleBackColor = true;
            rb_CmdeCourant.Click += new EventHandler(RadioButton2_Click);
            //
            // rb_CmdeTension
            //
            rb_CmdeTension.AutoSize = true;
            rb_CmdeTension.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            rb_CmdeTension.Location = new Point(46, 29);
            rb_CmdeTension.Name = "rb_CmdeTension";
            rb_CmdeTension.Size = new Size(203, 28);
            rb_CmdeTension.TabIndex = 0;
            rb_CmdeTension.TabStop = true;
            rb_CmdeTension.Text = "voltage motor control";
            rb_CmdeTension.UseVisualStyleBackColor = true;
            rb_CmdeTension.Click += new EventHandler(RadioButton1_Click);
            //
            // p_SaturationCourant
            //
            p_SaturationCourant.BackColor = Color.Gainsboro;
            p_SaturationCourant.BorderStyle = BorderStyle.FixedSingle;
            p_SaturationCourant.Controls.Add(hScrollBarD);
            p_SaturationCourant.Controls.Add(textBoxD);
            p_SaturationCourant.Controls.Add(UniteD);
            p_SaturationCourant.Controls.Add(titreD);
            p_SaturationCourant.Location = new Point(0, 246);
            p_SaturationCourant.Name = "p_SaturationCourant";
            p_SaturationCourant.Size = new Size(347, 50);
            p_SaturationCourant.TabIndex = 72;
            //
            // hScrollBarD
            //
            hScrollBarD.Cursor = Cursors.Default;
            hScrollBarD.Dock = DockStyle.Bottom;
            hScrollBarD.Location = new Point(0, 31);
            hScrollBarD.Name = "hScrollBarD";
            hScrollBarD.Size = new Size(345, 17);
            hScrollBarD.TabIndex = 50;
            //
            // textBoxD
            //
            textBoxD.BackColor = Color.Silver;
            textBoxD.BorderStyle = BorderStyle.None;
            textBoxD.Cursor = Cursors.IBeam;
            textBoxD.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            textBoxD.Location = new Point(184, 3);
            textBoxD.MaxLength = 5;
            textBoxD.Name = "textBoxD";
            textBoxD.ShortcutsEnabled = false;
            textBoxD.Size = new Size(86, 24);
            textBoxD.TabIndex = 49;
            textBoxD.Text = "9000";
            textBoxD.TextAlign = HorizontalAlignment.Right;
            textBoxD.WordWrap = false;
            //
            // UniteD
            //
            UniteD.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            UniteD.ForeColor = Color.Black;
            UniteD.ImageAlign = ContentAlignment.MiddleRight;
            UniteD.Location = new Point(276, 3);
            UniteD.Name = "UniteD";
            UniteD.Size = new Size(66, 24);
            UniteD.TabIndex = 48;
            UniteD.Tag = "unite";
            UniteD.Text = "1/100 A";
            UniteD.TextAlign = ContentAlignment.MiddleLeft;
            //
            // titreD
            //
            titreD.Cursor = Cursors.Default;
            titreD.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            titreD.Location = new Point(9, 5);
            titreD.Name = "titreD";
            titreD.Size = new Size(176, 20);
            titreD.TabIndex = 43;
            titreD.Tag = "titre";
            titreD.Text = "Saturation en courant =\r\n";
            titreD.TextAlign = ContentAlignment.MiddleRight;
            //
            // p_Consigne
            //
            p_Consigne.BackColor = Color.Gainsboro;
            p_Consigne.BorderStyle = BorderStyle.FixedSingle;
            p_Consigne.Controls.Add(hScrollBarA);
            p_Consigne.Controls.Add(textBoxA);
            p_Consigne.Controls.Add(UniteA);
            p_Consigne.Controls.Add(titreA);
            p_Consigne.Location = new Point(2, 133);
            p_Consigne.Name = "p_Consigne";
            p_Consigne.Size = new Size(347, 50);
            p_Consigne.TabIndex = 68;
            //
            // hScrollBarA
            //
            hScrollBarA.Cursor = Cursors.Default;
            hScrollBarA.Dock = DockStyle.Bottom;
            hScrollBarA.Location = new Point(0, 31);
            hScrollBarA.Name = "hScrollBarA";
            hScrollBarA.Size = new Size(345, 17);
            hScrollBarA.TabIndex = 50;
            //
            // textBoxA
            //
            textBoxA.BackColor = Color.Silver;
            textBoxA.BorderStyle = BorderStyle.None;
            textBoxA.Cursor = Cursors.IBeam;
            textBoxA.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            textBoxA.Location = new Point(184, 3);
            textBoxA.MaxLength = 5;
            textBoxA.Name = "textBoxA";
            textBoxA.ShortcutsEnabled = false;
            textBoxA.Size = new Size(86, 24);
            textBoxA.TabIndex = 49;
            textBoxA.Text = "7500";
            textBoxA.TextAlign = HorizontalAlignment.Right;
            textBoxA.WordWrap = false;
            //
            // UniteA
            //
            UniteA.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            UniteA.ForeColor = Color.Black;
            UniteA.ImageAlign = ContentAlignment.MiddleRight;
            UniteA.Location = new Point(276, 6);
            UniteA.Name = "UniteA";
            UniteA.Size = new Size(66, 20);
            UniteA.TabIndex = 48;
            UniteA.Tag = "unite";
            UniteA.Text = "rd/s";
            UniteA.TextAlign = ContentAlignment.MiddleLeft;
            //
            // titreA
            //
            titreA.Cursor = Cursors.Default;
            titreA.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            titreA.Location = new Point(1, 5);
            titreA.Name = "titreA";
            titreA.Size = new Size(182, 20);
            titreA.TabIndex = 43;
            titreA.Tag = "titre";
            titreA.Text = "Consigne Max =";
            titreA.TextAlign = ContentAlignment.MiddleRight;
            //
            // p_Acceleration
            //
            p_Acceleration.BackColor = Color.Gainsboro;
            p_Acceleration.BorderStyle = BorderStyle.FixedSingle;
            p_Acceleration.Controls.Add(hScrollBarB);
            p_Acceleration.Controls.Add(textBoxB);
            p_Acceleration.Controls.Add(UniteB);
            p_Acceleration.Controls.Add(titreB);
            p_Acceleration.Location = new Point(0, 302);
            p_Acceleration.Name = "p_Acceleration";
            p_Acceleration.Size = new Size(346, 50);
            p_Acceleration.TabIndex = 70;
            //
            // hScrollBarB
            //
            hScrollBarB.Cursor = Cursors.Default;
            hScrollBarB.Dock = DockStyle.Bottom;
            hScrollBarB.Location = new Point(0, 31);
            hScrollBarB.Name = "hScrollBarB";
            hScrollBarB.Size = new Size(344, 17);
            hScrollBarB.TabIndex = 50;
            //
            // textBoxB
            //
            textBoxB.BackColor = Color.Silver;
            textBoxB.BorderStyle = BorderStyle.None;
            textBoxB.Cursor = Cursors.IBeam;
            textBoxB.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            textBoxB.Location = new Point(184, 3);
            textBoxB.MaxLength = 5;
            textBoxB.Name = "textBoxB";
            textBoxB.ShortcutsEnabled = false;
            textBoxB.Size = new Size(86, 24);
            textBoxB.TabIndex = 49;
            textBoxB.Text = "65535";
            textBoxB.TextAlign = HorizontalAlignment.Right;
            textBoxB.WordWrap = false;
            //
            // UniteB
            //
            UniteB.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            UniteB.ForeColor = Color.Black;
            UniteB.ImageAlign = ContentAlignment.MiddleRight;
            UniteB.Location = new Point(276, 3);
            UniteB.Name = "UniteB";
            UniteB.Size = new Size(66, 24);
            UniteB.TabIndex = 48;
            UniteB.Tag = "unite";
            UniteB.Text = "rd/s2";
            UniteB.TextAlign = ContentAlignment.MiddleLeft;
            //
            // titreB
            //
            titreB.Cursor = Cursors.Default;
            titreB.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            titreB.Location = new Point(15, 5);
            titreB.Name = "titreB";
            titreB.Size = new Size(173, 20);
            titreB.TabIndex = 43;
            titreB.Tag = "titre";
            titreB.Text = "Accélération =";
            titreB.TextAlign = ContentAlignment.MiddleRight;
            //
            // p_SaturationTension
            //
            p_SaturationTension.BackColor = Color.Gainsboro;
            p_SaturationTension.BorderStyle = BorderStyle.FixedSingle;
            p_SaturationTension.Controls.Add(hScrollBarC);
            p_SaturationTension.Controls.Add(textBoxC);
            p_SaturationTension.Controls.Add(UniteC);
            p_SaturationTension.Controls.Add(titreC);
            p_SaturationTension.Location = new Point(0, 190);
            p_SaturationTension.Name = "p_SaturationTension";
            p_SaturationTension.Size = new Size(348, 50);
            p_SaturationTension.TabIndex = 71;
            //
            // hScrollBarC
            //
            hScrollBarC.Cursor = Cursors.Default;
            hScrollBarC.Dock = DockStyle.Bottom;
            hScrollBarC.Location = new Point(0, 31);
            hScrollBarC.Name = "hScrollBarC";
            hScrollBarC.Size = new Size(346, 17);
            hScrollBarC.TabIndex = 50;
            //
            // textBoxC
            //
            textBoxC.BackColor = Color.Silver;
            textBoxC.BorderStyle = BorderStyle.None;
            textBoxC.Cursor = Cursors.IBeam;
            textBoxC.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            textBoxC.Location = new Point(184, 4);
            textBoxC.MaxLength = 5;
            textBoxC.Name = "textBoxC";
            textBoxC.ShortcutsEnabled = false;
            textBoxC.Size = new Size(86, 24);
            textBoxC.TabIndex = 49;
            textBoxC.Text = "7500";
            textBoxC.TextAlign = HorizontalAlignment.Right;
            textBoxC.WordWrap = false;
            //
            // UniteC
            //
            UniteC.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            UniteC.ForeColor = Color.Black;
            UniteC.ImageAlign = ContentAlignment.MiddleRight;
            UniteC.Location = new Point(276, 3);
            UniteC.Name = "UniteC";
            UniteC.Size = new Size(66, 24);
            UniteC.TabIndex = 48;
            UniteC.Tag = "unite";
            UniteC.Text = "1/100 V";
            UniteC.TextAlign = ContentAlignment.MiddleLeft;
            //
            // titreC
            //
            titreC.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            titreC.Location = new Point(3, 6);
            titreC.Name = "titreC";
            titreC.Size = new Size(182, 20);
            titreC.TabIndex = 43;
            titreC.Tag = "titre";
            titreC.Text = "Saturation en tension =";
            titreC.TextAlign = ContentAlignment.MiddleRight;
            //
            // my_image
            //
            my_image.Images.AddStrip(Properties.Resources.Leds);
            my_image.TransparentColor = SystemColors.ButtonFace;
            my_image.Images.SetKeyName(0, "led_griseFB.bmp");
            my_image.Images.SetKeyName(1, "led_verteFB.bmp");
            my_image.Images.SetKeyName(2, "led_jauneFB.bmp");
            my_image.Images.SetKeyName(3, "led_rougeFB.bmp");
            my_image.Images.SetKeyName(4, "led_bleueFB.bmp");
            my_image.Images.SetKeyName(5, "led_noireFB.bmp");
            my_image.Images.SetKeyName(6, "led_rougepaleFB.bmp");
            my_image.Images.SetKeyName(7, "led_vertpaleFB.bmp");
            my_image.Images.SetKeyName(8, "led_griseFG.bmp");
            my_image.Images.SetKeyName(9, "led_verteFG.bmp");
            my_image.Images.SetKeyName(10, "led_jauneFG.bmp");
            my_image.Images.SetKeyName(11, "led_rougeFG.bmp");
            my_image.Images.SetKeyName(12, "led_bleueFG.bmp");
            my_image.Images.SetKeyName(13, "led_noireFG.bmp");
            my_image.Images.SetKeyName(14, "led_rougepaleFG.bmp");
            my_image.Images.SetKeyName(15, "led_vertpaleFG.bmp");
            //
            // p_ReglageOffset
            //
            p_ReglageOffset.BackColor = SystemColors.Control;
            p_ReglageOffset.Controls.Add(spc_ReglageOffset);
            p_ReglageOffset.Location = new Point(947, 139);
            p_ReglageOffset.Name = "p_ReglageOffset";
            p_ReglageOffset.Padding = new Padding(4, 3, 4, 4);
            p_ReglageOffset.Size = new Size(955, 575);
            p_ReglageOffset.TabIndex = 110;
            p_ReglageOffset.Visible = false;
            //
            // spc_ReglageOffset
            //
            spc_ReglageOffset.BackColor = SystemColors.ControlDarkDark;
            spc_ReglageOffset.Dock = DockStyle.Fill;
            spc_ReglageOffset.FixedPanel = FixedPanel.Panel1;
            spc_ReglageOffset.IsSplitterFixed = true;
            spc_ReglageOffset.Location = new Point(4, 3);
            spc_ReglageOffset.Name = "spc_ReglageOffset";
            spc_ReglageOffset.Orientation = Orientation.Horizontal;
            spc_ReglageOffset.Panel1.Controls.Add(p_Canevas);
            spc_ReglageOffset.Panel2.Controls.Add(p_OffsetControl);
            spc_ReglageOffset.Size = new Size(947, 568);
            spc_ReglageOffset.SplitterDistance = 524;
            spc_ReglageOffset.SplitterWidth = 1;
            spc_ReglageOffset.TabIndex = 1;
            //
            // p_Canevas
            //
            p_Canevas.BackColor = SystemColors.ControlDarkDark;
            p_Canevas.Controls.Add(label1);
            p_Canevas.Controls.Add(p_FrameGraphe);
            p_Canevas.Controls.Add(p_AxeX);
            p_Canevas.Controls.Add(p_AxeY);
            p_Canevas.Controls.Add(p_right);
            p_Canevas.Controls.Add(p_titre);
            p_Canevas.Dock = DockStyle.Fill;
            p_Canevas.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            p_Canevas.Location = new Point(0, 0);
            p_Canevas.Margin = new Padding(0);
            p_Canevas.Name = "p_Canevas";
            p_Canevas.Size = new Size(947, 524);
            p_Canevas.TabIndex = 7;
            p_Canevas.Paint += new PaintEventHandler(p_Canevas_Paint);
            //
            // label1
            //
            label1.AutoSize = true;
            label1.ForeColor = Color.LawnGreen;
            label1.Location = new Point(661, 214);
            label1.Name = "label1";
            label1.Size = new Size(0, 16);
            label1.TabIndex = 21;
            //
            // p_FrameGraphe
            //
            p_FrameGraphe.BackColor = SystemColors.ControlDarkDark;
            p_FrameGraphe.Controls.Add(p_Graphe);
            p_FrameGraphe.Location = new Point(279, 80);
            p_FrameGraphe.Name = "p_FrameGraphe";
            p_FrameGraphe.Padding = new Padding(2, 2, 8, 2);
            p_FrameGraphe.Size = new Size(304, 328);
            p_FrameGraphe.TabIndex = 20;
            //
            // p_Graphe
            //
            p_Graphe.BackColor = Color.Black;
            p_Graphe.Dock = DockStyle.Fill;
            p_Graphe.Location = new Point(2, 2);
            p_Graphe.Name = "p_Graphe";
            p_Graphe.Size = new Size(294, 324);
            p_Graphe.TabIndex = 15;
            //
            // p_AxeX
            //
            p_AxeX.BackColor = SystemColors.ControlDarkDark;
            p_AxeX.Font = new Font("Consolas", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            p_AxeX.ForeColor = Color.White;
            p_AxeX.Location = new Point(3, 460);
            p_AxeX.Name = "p_AxeX";
            p_AxeX.Size = new Size(28, 40);
            p_AxeX.TabIndex = 19;
            //
            // p_AxeY
            //
            p_AxeY.BackColor = SystemColors.ControlDarkDark;
            p_AxeY.Font = new Font("Consolas", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            p_AxeY.ForeColor = Color.White;
            p_AxeY.Location = new Point(0, 1);
            p_AxeY.Name = "p_AxeY";
            p_AxeY.Size = new Size(57, 130);
            p_AxeY.TabIndex = 18;
            //
            // p_right
            //
            p_right.BackColor = SystemColors.ControlDarkDark;
            p_right.Controls.Add(bn_Ro_Quit);
            p_right.Controls.Add(p_gain);
            p_right.Controls.Add(p_hysterisis);
            p_right.Controls.Add(p_OffNeg);
            p_right.Controls.Add(bn_Ro_Setting);
            p_right.Controls.Add(p_OffPos);
            p_right.Location = new Point(831, 65);
            p_right.Name = "p_right";
            p_right.Size = new Size(110, 407);
            p_right.TabIndex = 16;
            //
            // bn_Ro_Quit
            //
            bn_Ro_Quit.BackColor = SystemColors.Control;
            bn_Ro_Quit.DialogResult = DialogResult.Cancel;
            bn_Ro_Quit.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            bn_Ro_Quit.ForeColor = SystemColors.WindowText;
            bn_Ro_Quit.Location = new Point(4, 362);
            bn_Ro_Quit.Name = "bn_Ro_Quit";
            bn_Ro_Quit.Size = new Size(99, 40);
            bn_Ro_Quit.TabIndex = 14;
            bn_Ro_Quit.Text = "Exit";
            bn_Ro_Quit.UseVisualStyleBackColor = false;
            bn_Ro_Quit.Click += new EventHandler(bn_ReglageOffset_Exit);
            //
            // p_gain
            //
            p_gain.BackColor = Color.Gray;
            p_gain.BorderStyle = BorderStyle.FixedSingle;
            p_gain.Controls.Add(cb_gain);
            p_gain.Controls.Add(label20);
            p_gain.Location = new Point(2, 228);
            p_gain.Name = "p_gain";
            p_gain.Size = new Size(100, 64);
            p_gain.TabIndex = 22;
            //
            // cb_gain
            //
            cb_gain.BackColor = Color.Black;
            cb_gain.Cursor = Cursors.Hand;
            cb_gain.Dock = DockStyle.Bottom;
            cb_gain.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_gain.FlatStyle = FlatStyle.Popup;
            cb_gain.Font = new Font("Consolas", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cb_gain.ForeColor = Color.White;
            cb_gain.FormattingEnabled = true;
            cb_gain.Location = new Point(0, 32);
            cb_gain.Name = "cb_gain";
            cb_gain.Size = new Size(98, 30);
            cb_gain.TabIndex = 17;
            cb_gain.SelectedIndexChanged += new EventHandler(Cb_gain_SelectedIndexChanged);
            //
            // label20
            //
            label20.BackColor = Color.Black;
            label20.Dock = DockStyle.Top;
            label20.Font = new Font("Consolas", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label20.ForeColor = Color.White;
            label20.Location = new Point(0, 0);
            label20.Name = "label20";
            label20.Size = new Size(98, 30);
            label20.TabIndex = 16;
            label20.Text = "Gain";
            label20.TextAlign = ContentAlignment.MiddleCenter;
            //
            // p_hysterisis
            //
            p_hysterisis.BackColor = Color.Gold;
            p_hysterisis.BorderStyle = BorderStyle.FixedSingle;
            p_hysterisis.Controls.Add(label33);
            p_hysterisis.Controls.Add(cb_Hyst);
            p_hysterisis.Location = new Point(2, 155);
            p_hysterisis.Name = "p_hysterisis";
            p_hysterisis.Size = new Size(100, 64);
            p_hysterisis.TabIndex = 11;
            //
            // label33
            //
            label33.BackColor = Color.Black;
            label33.Dock = DockStyle.Top;
            label33.Font = new Font("Consolas", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label33.ForeColor = Color.WhiteSmoke;
            label33.Location = new Point(0, 0);
            label33.Name = "label33";
            label33.Size = new Size(98, 30);
            label33.TabIndex = 2;
            label33.Text = "Hyst. (%)";
            label33.TextAlign = ContentAlignment.MiddleCenter;
            //
            // cb_Hyst
            //
            cb_Hyst.BackColor = Color.Black;
            cb_Hyst.Cursor = Cursors.Hand;
            cb_Hyst.Dock = DockStyle.Bottom;
            cb_Hyst.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_Hyst.FlatStyle = FlatStyle.Popup;
            cb_Hyst.Font = new Font("Consolas", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cb_Hyst.ForeColor = Color.White;
            cb_Hyst.FormattingEnabled = true;
            cb_Hyst.Location = new Point(0, 32);
            cb_Hyst.Name = "cb_Hyst";
            cb_Hyst.Size = new Size(98, 30);
            cb_Hyst.TabIndex = 1;
            cb_Hyst.SelectedIndexChanged += new EventHandler(Cb_Hyst_SelectedIndexChanged);
            //
            // p_OffNeg
            //
            p_OffNeg.BackColor = Color.DarkTurquoise;
            p_OffNeg.BorderStyle = BorderStyle.FixedSingle;
            p_OffNeg.Controls.Add(label34);
            p_OffNeg.Controls.Add(cb_off_NEG);
            p_OffNeg.Location = new Point(2, 8);
            p_OffNeg.Name = "p_OffNeg";
            p_OffNeg.Size = new Size(100, 64);
            p_OffNeg.TabIndex = 9;
            //
            // label34
            //
            label34.BackColor = Color.Black;
            label34.Dock = DockStyle.Top;
            label34.Font = new Font("Consolas", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label34.ForeColor = Color.White;
            label34.Location = new Point(0, 0);
            label34.Name = "label34";
            label34.Size = new Size(98, 30);
            label34.TabIndex = 2;
            label34.Text = "Offset -";
            label34.TextAlign = ContentAlignment.MiddleCenter;
            //
            // cb_off_NEG
            //
            cb_off_NEG.BackColor = Color.Black;
            cb_off_NEG.Cursor = Cursors.Hand;
            cb_off_NEG.Dock = DockStyle.Bottom;
            cb_off_NEG.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_off_NEG.FlatStyle = FlatStyle.Popup;
            cb_off_NEG.Font = new Font("Consolas", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cb_off_NEG.ForeColor = Color.White;
            cb_off_NEG.FormattingEnabled = true;
            cb_off_NEG.Location = new Point(0, 32);
            cb_off_NEG.Name = "cb_off_NEG";
            cb_off_NEG.Size = new Size(98, 30);
            cb_off_NEG.TabIndex = 1;
            cb_off_NEG.SelectedIndexChanged += new EventHandler(Cb_off_NEG_SelectedIndexChanged);
            //
            // bn_Ro_Setting
            //
            bn_Ro_Setting.BackColor = SystemColors.Control;
            bn_Ro_Setting.Cursor = Cursors.Hand;
            bn_Ro_Setting.DialogResult = DialogResult.Cancel;
            bn_Ro_Setting.FlatAppearance.BorderColor = Color.Red;
            bn_Ro_Setting.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 192, 0);
            bn_Ro_Setting.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            bn_Ro_Setting.ForeColor = SystemColors.WindowText;
            bn_Ro_Setting.Location = new Point(4, 316);
            bn_Ro_Setting.Name = "bn_Ro_Setting";
            bn_Ro_Setting.Size = new Size(99, 40);
            bn_Ro_Setting.TabIndex = 0;
            bn_Ro_Setting.Text = "Apply";
            bn_Ro_Setting.UseVisualStyleBackColor = false;
            bn_Ro_Setting.Click += new EventHandler(bn_ReglageOffset_Apply);
            //
            // p_OffPos
            //
            p_OffPos.BackColor = Color.LawnGreen;
            p_OffPos.BorderStyle = BorderStyle.FixedSingle;
            p_OffPos.Controls.Add(l_offpos);
            p_OffPos.Controls.Add(cb_off_POS);
            p_OffPos.Location = new Point(2, 81);
            p_OffPos.Name = "p_OffPos";
            p_OffPos.Size = new Size(100, 64);
            p_OffPos.TabIndex = 10;
            //
            // l_offpos
            //
            l_offpos.BackColor = Color.Black;
            l_offpos.Dock = DockStyle.Top;
            l_offpos.Font = new Font("Consolas", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_offpos.ForeColor = Color.White;
            l_offpos.Location = new Point(0, 0);
            l_offpos.Name = "l_offpos";
            l_offpos.Size = new Size(98, 30);
            l_offpos.TabIndex = 2;
            l_offpos.Text = "Offset +";
            l_offpos.TextAlign = ContentAlignment.MiddleCenter;
            //
            // cb_off_POS
            //
            cb_off_POS.BackColor = Color.Black;
            cb_off_POS.Cursor = Cursors.Hand;
            cb_off_POS.Dock = DockStyle.Bottom;
            cb_off_POS.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_off_POS.FlatStyle = FlatStyle.Popup;
            cb_off_POS.Font = new Font("Consolas", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cb_off_POS.ForeColor = Color.White;
            cb_off_POS.FormattingEnabled = true;
            cb_off_POS.Location = new Point(0, 32);
            cb_off_POS.Name = "cb_off_POS";
            cb_off_POS.Size = new Size(98, 30);
            cb_off_POS.TabIndex = 1;
            cb_off_POS.SelectedIndexChanged += new EventHandler(Cb_off_POS_SelectedIndexChanged);
            //
            // p_titre
            //
            p_titre.BackColor = SystemColors.ControlDarkDark;
            p_titre.Controls.Add(por_aftersetting);
            p_titre.Controls.Add(por_Miblsetting);
            p_titre.Location = new Point(67, 0);
            p_titre.Name = "p_titre";
            p_titre.Size = new Size(869, 60);
            p_titre.TabIndex = 14;
            //
            // por_aftersetting
            //
            por_aftersetting.BackColor = Color.Violet;
            por_aftersetting.Controls.Add(panel7);
            por_aftersetting.Location = new Point(591, 11);
            por_aftersetting.Name = "por_aftersetting";
            por_aftersetting.Padding = new Padding(2);
            por_aftersetting.Size = new Size(240, 40);
            por_aftersetting.TabIndex = 23;
            //
            // panel7
            //
            panel7.BackColor = Color.Silver;
            panel7.BorderStyle = BorderStyle.FixedSingle;
            panel7.Controls.Add(label37);
            panel7.Controls.Add(l_beforesetting);
            panel7.Controls.Add(label38);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new Point(2, 2);
            panel7.Name = "panel7";
            panel7.Padding = new Padding(2);
            panel7.Size = new Size(236, 36);
            panel7.TabIndex = 8;
            //
            // label37
            //
            label37.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label37.ImageAlign = ContentAlignment.MiddleLeft;
            label37.Location = new Point(2, 9);
            label37.Name = "label37";
            label37.Size = new Size(98, 23);
            label37.TabIndex = 25;
            label37.Text = "after setting :";
            label37.TextAlign = ContentAlignment.MiddleCenter;
            //
            // l_beforesetting
            //
            l_beforesetting.BackColor = Color.Black;
            l_beforesetting.Font = new Font("Consolas", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_beforesetting.ForeColor = Color.White;
            l_beforesetting.Location = new Point(166, 1);
            l_beforesetting.Name = "l_beforesetting";
            l_beforesetting.Size = new Size(65, 39);
            l_beforesetting.TabIndex = 23;
            l_beforesetting.Text = "56%";
            l_beforesetting.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label38
            //
            label38.BackColor = Color.Black;
            label38.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label38.ForeColor = Color.Silver;
            label38.Location = new Point(104, 1);
            label38.Name = "label38";
            label38.Size = new Size(61, 39);
            label38.TabIndex = 4;
            label38.Text = "%Cons";
            label38.TextAlign = ContentAlignment.MiddleCenter;
            //
            // por_Miblsetting
            //
            por_Miblsetting.BackColor = Color.Firebrick;
            por_Miblsetting.Controls.Add(panel5);
            por_Miblsetting.Location = new Point(7, 11);
            por_Miblsetting.Name = "por_Miblsetting";
            por_Miblsetting.Padding = new Padding(2);
            por_Miblsetting.Size = new Size(565, 40);
            por_Miblsetting.TabIndex = 22;
            //
            // panel5
            //
            panel5.BackColor = Color.Silver;
            panel5.BorderStyle = BorderStyle.FixedSingle;
            panel5.Controls.Add(lro_dirpol);
            panel5.Controls.Add(label54);
            panel5.Controls.Add(label43);
            panel5.Controls.Add(lro_);
            panel5.Controls.Add(lro_hex);
            panel5.Controls.Add(lro_cons);
            panel5.Controls.Add(label44);
            panel5.Controls.Add(lro_adc);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(2, 2);
            panel5.Name = "panel5";
            panel5.Padding = new Padding(2);
            panel5.Size = new Size(561, 36);
            panel5.TabIndex = 8;
            //
            // lro_dirpol
            //
            lro_dirpol.BackColor = Color.Black;
            lro_dirpol.Font = new Font("Consolas", 20.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lro_dirpol.ForeColor = Color.Silver;
            lro_dirpol.ImageAlign = ContentAlignment.TopCenter;
            lro_dirpol.Location = new Point(530, 1);
            lro_dirpol.Name = "lro_dirpol";
            lro_dirpol.Size = new Size(27, 39);
            lro_dirpol.TabIndex = 27;
            lro_dirpol.Text = "N";
            lro_dirpol.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label54
            //
            label54.BackColor = Color.Black;
            label54.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label54.ForeColor = Color.Silver;
            label54.Location = new Point(468, 1);
            label54.Name = "label54";
            label54.Size = new Size(61, 39);
            label54.TabIndex = 26;
            label54.Text = "Dir.Pol.";
            label54.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label43
            //
            label43.AutoSize = true;
            label43.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label43.Location = new Point(4, 12);
            label43.Name = "label43";
            label43.Size = new Size(99, 16);
            label43.TabIndex = 25;
            label43.Text = "MIBL setting :";
            label43.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lro_
            //
            lro_.BackColor = Color.Black;
            lro_.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lro_.ForeColor = Color.Silver;
            lro_.Location = new Point(104, 1);
            lro_.Name = "lro_";
            lro_.Size = new Size(81, 39);
            lro_.TabIndex = 2;
            lro_.Text = "IN_ADC :";
            lro_.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lro_hex
            //
            lro_hex.AutoSize = true;
            lro_hex.BackColor = Color.Silver;
            lro_hex.Font = new Font("Consolas", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lro_hex.ForeColor = Color.DimGray;
            lro_hex.Location = new Point(271, 13);
            lro_hex.Name = "lro_hex";
            lro_hex.Size = new Size(35, 15);
            lro_hex.TabIndex = 6;
            lro_hex.Text = "0xED";
            lro_hex.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lro_cons
            //
            lro_cons.BackColor = Color.Black;
            lro_cons.Font = new Font("Consolas", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lro_cons.ForeColor = Color.WhiteSmoke;
            lro_cons.Location = new Point(385, 1);
            lro_cons.Name = "lro_cons";
            lro_cons.Size = new Size(65, 39);
            lro_cons.TabIndex = 5;
            lro_cons.Text = "-100%";
            lro_cons.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label44
            //
            label44.BackColor = Color.Black;
            label44.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            label44.ForeColor = Color.Silver;
            label44.Location = new Point(323, 1);
            label44.Name = "label44";
            label44.Size = new Size(61, 39);
            label44.TabIndex = 4;
            label44.Text = "%Cons";
            label44.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lro_adc
            //
            lro_adc.BackColor = Color.Black;
            lro_adc.Font = new Font("Consolas", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lro_adc.ForeColor = Color.WhiteSmoke;
            lro_adc.Location = new Point(186, 1);
            lro_adc.Name = "lro_adc";
            lro_adc.Size = new Size(81, 39);
            lro_adc.TabIndex = 3;
            lro_adc.Text = "+5.00V";
            lro_adc.TextAlign = ContentAlignment.MiddleCenter;
            //
            // p_OffsetControl
            //
            p_OffsetControl.BackColor = SystemColors.ControlDarkDark;
            p_OffsetControl.Controls.Add(p_Check);
            p_OffsetControl.Controls.Add(tb_Check);
            p_OffsetControl.Dock = DockStyle.Fill;
            p_OffsetControl.Location = new Point(0, 0);
            p_OffsetControl.Margin = new Padding(0);
            p_OffsetControl.Name = "p_OffsetControl";
            p_OffsetControl.Size = new Size(947, 43);
            p_OffsetControl.TabIndex = 5;
            //
            // p_Check
            //
            p_Check.BackColor = Color.ForestGreen;
            p_Check.Controls.Add(p_suivi);
            p_Check.Location = new Point(245, 32);
            p_Check.Name = "p_Check";
            p_Check.Padding = new Padding(2);
            p_Check.Size = new Size(450, 35);
            p_Check.TabIndex = 21;
            //
            // p_suivi
            //
            p_suivi.BackColor = Color.Silver;
            p_suivi.BorderStyle = BorderStyle.FixedSingle;
            p_suivi.Controls.Add(cb_Check);
            p_suivi.Controls.Add(lpcheck_in);
            p_suivi.Controls.Add(l_simulADChex);
            p_suivi.Controls.Add(l_simulationCONS);
            p_suivi.Controls.Add(lpcheck_cons);
            p_suivi.Controls.Add(l_simulIN_ADC);
            p_suivi.Dock = DockStyle.Fill;
            p_suivi.Location = new Point(2, 2);
            p_suivi.Name = "p_suivi";
            p_suivi.Padding = new Padding(2);
            p_suivi.Size = new Size(446, 31);
            p_suivi.TabIndex = 8;
            //
            // cb_Check
            //
            cb_Check.AutoSize = true;
            cb_Check.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            cb_Check.Location = new Point(14, 6);
            cb_Check.Name = "cb_Check";
            cb_Check.Size = new Size(61, 17);
            cb_Check.TabIndex = 26;
            cb_Check.Text = "check";
            cb_Check.UseVisualStyleBackColor = true;
            cb_Check.CheckedChanged += new EventHandler(Cbcheck_Changed);
            //
            // lpcheck_in
            //
            lpcheck_in.BackColor = Color.Black;
            lpcheck_in.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lpcheck_in.ForeColor = Color.White;
            lpcheck_in.Location = new Point(81, 3);
            lpcheck_in.Name = "lpcheck_in";
            lpcheck_in.Size = new Size(81, 23);
            lpcheck_in.TabIndex = 2;
            lpcheck_in.Text = "IN_ADC";
            lpcheck_in.TextAlign = ContentAlignment.MiddleCenter;
            //
            // l_simulADChex
            //
            l_simulADChex.BackColor = Color.Silver;
            l_simulADChex.Font = new Font("Consolas", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_simulADChex.ForeColor = Color.DimGray;
            l_simulADChex.Location = new Point(168, 5);
            l_simulADChex.Name = "l_simulADChex";
            l_simulADChex.Size = new Size(42, 19);
            l_simulADChex.TabIndex = 6;
            l_simulADChex.Text = "0xED";
            l_simulADChex.TextAlign = ContentAlignment.MiddleCenter;
            //
            // l_simulationCONS
            //
            l_simulationCONS.BackColor = Color.DimGray;
            l_simulationCONS.Font = new Font("Consolas", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_simulationCONS.ForeColor = Color.WhiteSmoke;
            l_simulationCONS.Location = new Point(370, 3);
            l_simulationCONS.Name = "l_simulationCONS";
            l_simulationCONS.Size = new Size(61, 23);
            l_simulationCONS.TabIndex = 5;
            l_simulationCONS.Text = "56%";
            l_simulationCONS.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lpcheck_cons
            //
            lpcheck_cons.BackColor = Color.Black;
            lpcheck_cons.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lpcheck_cons.ForeColor = Color.WhiteSmoke;
            lpcheck_cons.Location = new Point(303, 3);
            lpcheck_cons.Name = "lpcheck_cons";
            lpcheck_cons.Size = new Size(61, 23);
            lpcheck_cons.TabIndex = 4;
            lpcheck_cons.Text = "%Cons";
            lpcheck_cons.TextAlign = ContentAlignment.MiddleCenter;
            //
            // l_simulIN_ADC
            //
            l_simulIN_ADC.BackColor = Color.DimGray;
            l_simulIN_ADC.Font = new Font("Consolas", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            l_simulIN_ADC.ForeColor = Color.WhiteSmoke;
            l_simulIN_ADC.Location = new Point(216, 3);
            l_simulIN_ADC.Name = "l_simulIN_ADC";
            l_simulIN_ADC.Size = new Size(81, 23);
            l_simulIN_ADC.TabIndex = 3;
            l_simulIN_ADC.Text = "+4,78V";
            l_simulIN_ADC.TextAlign = ContentAlignment.MiddleCenter;
            //
            // tb_Check
            //
            tb_Check.AutoSize = false;
            tb_Check.BackColor = SystemColors.Control;
            tb_Check.Enabled = false;
            tb_Check.LargeChange = 1;
            tb_Check.Location = new Point(86, 2);
            tb_Check.Maximum = 255;
            tb_Check.Name = "tb_Check";
            tb_Check.Size = new Size(818, 24);
            tb_Check.TabIndex = 0;
            tb_Check.TickStyle = TickStyle.None;
            tb_Check.Value = 150;
            tb_Check.Visible = false;
            tb_Check.Scroll += new EventHandler(Tb_Check_Scroll);
            //
            // timer_action
            //
            timer_action.Interval = 85;
            timer_action.Tick += new EventHandler(Timer_Action_Tick);
            //
            // Timer_Scan
            //
            Timer_Scan.Tick += new EventHandler(Timer_Scan_Tick);
            //
            // myDataSet
            //
            myDataSet.DataSetName = "NewDataSet";
            //
            // lb_Url_Internet
            //
            lb_Url_Internet.AutoSize = true;
            lb_Url_Internet.BackColor = Color.Black;
            lb_Url_Internet.Cursor = Cursors.Hand;
            lb_Url_Internet.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lb_Url_Internet.ForeColor = Color.DimGray;
            lb_Url_Internet.Location = new Point(0, 0);
            lb_Url_Internet.Name = "lb_Url_Internet";
            lb_Url_Internet.Size = new Size(172, 25);
            lb_Url_Internet.TabIndex = 32;
            lb_Url_Internet.Text = "X northwind-motion";
            lb_Url_Internet.TextAlign = ContentAlignment.MiddleCenter;
            toolTip1.SetToolTip(lb_Url_Internet, "http://www.northwind-motion.example");
            lb_Url_Internet.Click += new EventHandler(UrlInternet_Click);
            //
            // Timer_Suivi
            //
            Timer_Suivi.Tick += new EventHandler(Timer_Suivi_Tick);
            //
            // p_Bandeau
            //
            p_Bandeau.BackColor = Color.Black;
            p_Bandeau.Controls.Add(lb_Url_Internet);
            p_Bandeau.Controls.Add(lb_InfoMotor);
            p_Bandeau.Controls.Add(lb_SerialNumber);
            p_Bandeau.Controls.Add(lb_ViewHideDlgPanel);
            p_Bandeau.Controls.Add(lb_MiblName);
            p_Bandeau.Dock = DockStyle.Top;
            p_Bandeau.Location = new Point(3, 3);
            p_Bandeau.Name = "p_Bandeau";
            p_Bandeau.Size = new Size(1896, 118);
            p_Bandeau.TabIndex = 0;
            //
            // lb_InfoMotor
            //
            lb_InfoMotor.BackColor = Color.Black;
            lb_InfoMotor.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lb_InfoMotor.ForeColor = Color.White;
            lb_InfoMotor.Location = new Point(419, 90);
            lb_InfoMotor.Name = "lb_InfoMotor";
            lb_InfoMotor.Size = new Size(510, 25);
            lb_InfoMotor.TabIndex = 30;
            lb_InfoMotor.Text = "data file :";
            lb_InfoMotor.TextAlign = ContentAlignment.MiddleLeft;
            //
            // contextMenuStrip1
            //
            contextMenuStrip1.BackColor = Color.Black;
            contextMenuStrip1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4 });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(231, 116);
            contextMenuStrip1.Text = "new file";
            //
            // toolStripMenuItem1
            //
            toolStripMenuItem1.ForeColor = Color.White;
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(230, 28);
            toolStripMenuItem1.Text = "select a new file";
            //
            // toolStripMenuItem2
            //
            toolStripMenuItem2.ForeColor = Color.White;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(230, 28);
            toolStripMenuItem2.Text = "view file";
            //
            // toolStripMenuItem3
            //
            toolStripMenuItem3.ForeColor = Color.White;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(230, 28);
            toolStripMenuItem3.Text = " automatic";
            //
            // toolStripMenuItem4
            //
            toolStripMenuItem4.ForeColor = Color.White;
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new Size(230, 28);
            toolStripMenuItem4.Text = "User folder";
            //
            // Ihm505
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.DimGray;
            ClientSize = new Size(981, 721);
            Controls.Add(p_ReglageOffset);
            Controls.Add(TabCtrl);
            Controls.Add(p_Bandeau);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Ihm505";
            Padding = new Padding(3);
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "version 0.20 le titre est dynamique";
            FormClosing += new FormClosingEventHandler(Ihm505_FormClosing);
            Load += new EventHandler(Ihm505_Load);
            ResizeEnd += new EventHandler(Ihm505_ResizeEnd);
            Move += new EventHandler(Ihm505_Move);
            TabCtrl.ResumeLayout(false);
            tb_PageDriver.ResumeLayout(false);
            tb_PageDriver.PerformLayout();
            p_infoDriver.ResumeLayout(false);
            tb_PageMotor.ResumeLayout(false);
            tb_PageMotor.PerformLayout();
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            p_infoMoteur.ResumeLayout(false);
            ((ISupportInitialize)ud_Jc).EndInit();
            ((ISupportInitialize)ud_K).EndInit();
            ((ISupportInitialize)ud_npP).EndInit();
            ((ISupportInitialize)ud_L).EndInit();
            ((ISupportInitialize)ud_R).EndInit();
            ((ISupportInitialize)ud_J).EndInit();
            tb_PageControl.ResumeLayout(false);
            tb_PageControl.PerformLayout();
            p_Enable.ResumeLayout(false);
            p_ReglageUsine.ResumeLayout(false);
            p_InfoControle.ResumeLayout(false);
            p_oldreglageOffset.ResumeLayout(false);
            p_oldreglageOffset.PerformLayout();
            p_Signed_nAbs.ResumeLayout(false);
            p_AllSuivi.ResumeLayout(false);
            p_ViewPositionSpeed.ResumeLayout(false);
            p_MotorSpeed.ResumeLayout(false);
            p_Position.ResumeLayout(false);
            p_InOut.ResumeLayout(false);
            p_SupplyVoltage.ResumeLayout(false);
            p_Imot.ResumeLayout(false);
            p_AnaIn.ResumeLayout(false);
            p_Direction.ResumeLayout(false);
            p_Vmot.ResumeLayout(false);
            p_STOP.ResumeLayout(false);
            p_ENERGYIN.ResumeLayout(false);
            p_EnergieMOT.ResumeLayout(false);
            p_ContainerNUM.ResumeLayout(false);
            gr_CdeNum.ResumeLayout(false);
            gr_CdeNum.PerformLayout();
            p_DigitalInput.ResumeLayout(false);
            p_mode.ResumeLayout(false);
            p_modeApply.ResumeLayout(false);
            gb_ModeFct.ResumeLayout(false);
            gb_ModeFct.PerformLayout();
            p_SaturationCourant.ResumeLayout(false);
            p_SaturationCourant.PerformLayout();
            p_Consigne.ResumeLayout(false);
            p_Consigne.PerformLayout();
            p_Acceleration.ResumeLayout(false);
            p_Acceleration.PerformLayout();
            p_SaturationTension.ResumeLayout(false);
            p_SaturationTension.PerformLayout();
            p_ReglageOffset.ResumeLayout(false);
            spc_ReglageOffset.Panel1.ResumeLayout(false);
            spc_ReglageOffset.Panel2.ResumeLayout(false);
            ((ISupportInitialize)spc_ReglageOffset).EndInit();
            spc_ReglageOffset.ResumeLayout(false);
            p_Canevas.ResumeLayout(false);
            p_Canevas.PerformLayout();
            p_FrameGraphe.ResumeLayout(false);
            p_right.ResumeLayout(false);
            p_gain.ResumeLayout(false);
            p_hysterisis.ResumeLayout(false);
            p_OffNeg.ResumeLayout(false);
            p_OffPos.ResumeLayout(false);
            p_titre.ResumeLayout(false);
            por_aftersetting.ResumeLayout(false);
            panel7.ResumeLayout(false);
            por_Miblsetting.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            p_OffsetControl.ResumeLayout(false);
            p_Check.ResumeLayout(false);
            p_suivi.ResumeLayout(false);
            p_suivi.PerformLayout();
            ((ISupportInitialize)tb_Check).EndInit();
            ((ISupportInitialize)myDataSet).EndInit();
            p_Bandeau.ResumeLayout(false);
            p_Bandeau.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
