/*
 * A fixed-size, always-on-top dialog that takes two sets of four integer register values, one set
 * each marked ihm and mibl, for a current loop and a speed loop. It derives Kp and Ki/Kp from each
 * pair and shows ratios C1..C4 of the mibl gains to the ihm gains in four spin boxes. The owner
 * fills the integer properties and calls SetAllData, which checks each derived value in order
 * through Check and unlocks editing only when every check passes. Editing a ratio rescales the
 * mibl side live. Apply converts the mibl gains back into four integers (I0_r38..S1_r3B), checks
 * them again and signals the owner through the delegate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DaldeTia;

namespace ihm_TELRANEX
{
	internal class Telranex_PID : Form
	{
		/// <summary>
		/// Callback to the owner carrying a numeric code: 35173 when the form wants fresh data,
		/// 9061 after Apply produced values that passed all checks.
		/// </summary>
		public delegate void ObjetDelegate(int _CodeNotify);

		/// <summary>
		/// Second argument of Check; it selects how a failure is presented (red for reading, orange
		/// for applying).
		/// </summary>
		private const int __FORAPPLY__ = 21828;

		private const int __FORREFRESH__ = 17493;

		/// <summary>
		/// Check identifiers in the 257..261 range are used while reading values in SetAllData; the
		/// 513..517 ones are used by ApplyPID.
		/// </summary>
		private const int __REF_Check_KPihm__ = 257;

		private const int __REF_Check_KPmibl__ = 258;

		private const int __REF_Check_KQihm__ = 259;

		private const int __REF_Check_KQmibl__ = 260;

		private const int __REF_Check_C1aC4__ = 261;

		private const int __APP_Check_KP__ = 513;

		private const int __APP_Check_KQ__ = 515;

		private const int __APP_Check_C1aC4__ = 517;

		private DebugViewer Maindbg;

		private SplitContainer sc_Main;

		private Button bn_ApplyPID;

		private Button bn_Refresh;

		private Label l_Warming3;

		private TextBox textBox1;

		private Label label11;

		private Panel p_pidVitesse;

		private Label l_pidVitesse;

		private NumericUpDown ud_C3;

		private NumericUpDown ud_C4;

		private Panel p_pidCourant;

		private Label l_pidCourant;

		private Label l_KidivKp_C;

		private Label l_Kp_C;

		private NumericUpDown ud_C1;

		private NumericUpDown ud_C2;

		private Label label13;

		private Label label10;

		private Label label7;

		private Label label2;

		private Label l_KIGH;

		private Label l_KIDB;

		private Label l_KIDH;

		private Label l_KIGB;

		private Panel panel2;

		private Label label28;

		private Label label26;

		private Label l_KSDB;

		private Label l_KSDH;

		private Label label9;

		private Label label8;

		private Label l_KidivKp_S;

		private Label l_Kp_S;

		private Label l_KSGB;

		private Label l_KSGH;

		private Label label31;

		private ToolTip toolTip1;

		private System.ComponentModel.IContainer components;

		private Label label33;

		private Label label35;

		private Label label38;

		private Label label39;

		private Label label12;

		private Label l_OpenPannel;

		private Label ph_Hide;

		private Label ph_View;

		private Label label14;

		private Label label15;

		private Label label16;

		private Label label18;

		private Label label17;

		private TextBox tb_Jc;

		private TextBox tb_J;

		private TextBox tb_K;

		private TextBox tb_L;

		private TextBox tb_R;

		private TextBox tb_npp;

		private Timer Timer_Refresh;

		private Panel p_Warming;

		private Label l_warning;

		private Label label1;

		private Label l_consigne;

		/// <summary>
		/// True while the motor-parameter strip (Panel2) is shown; flipped only by ParamMoteur_View
		/// and ParamMoteur_Hide.
		/// </summary>
		private bool FL_ParamMoteurIsVisible;

		/// <summary>
		/// Full form height, captured once after layout; hiding the strip subtracts Panel2's height
		/// from it.
		/// </summary>
		private int H_Initial;

		/// <summary>
		/// Raw register pairs: for a pair X0, X1 the form uses Kp = (X0 - X1) / 2 and Ki/Kp = 2(X0
		/// + X1) / (X0 - X1).
		/// </summary>
		private int _i0_ihm;

		private int _i1_ihm;

		private int _s0_ihm;

		private int _s1_ihm;

		private int _i0_mibl;

		private int _i1_mibl;

		private int _s0_mibl;

		private int _s1_mibl;

		/// <summary>
		/// Integers produced by ApplyPID for the owner to read; SetAllData resets them to 0.
		/// </summary>
		private int _i0r38;

		private int _i1r39;

		private int _s0r3A;

		private int _s1r3B;

		private float Kp_I_ihm;

		private float KisurKp_I_ihm;

		private float Kp_S_ihm;

		private float KisurKp_S_ihm;

		private float Kp_I_mibl;

		private float KisurKp_I_mibl;

		private float Kp_S_mibl;

		private float KisurKp_S_mibl;

		/// <summary>
		/// Ratio of mibl to ihm gain per loop; both checks that test them require each to lie in
		/// [0.01, 100], which is also the spin boxes' range.
		/// </summary>
		private float C1;

		private float C2;

		private float C3;

		private float C4;

		/// <summary>
		/// May be null; every call goes through ?.Invoke, so a missing owner silently receives
		/// nothing.
		/// </summary>
		private readonly ObjetDelegate TheNoficationPointer;

		public int I0_ihm
		{
			get
			{
				return _i0_ihm;
			}
			set
			{
				_i0_ihm = value;
			}
		}

		public int I1_ihm
		{
			get
			{
				return _i1_ihm;
			}
			set
			{
				_i1_ihm = value;
			}
		}

		public int S0_ihm
		{
			get
			{
				return _s0_ihm;
			}
			set
			{
				_s0_ihm = value;
			}
		}

		public int S1_ihm
		{
			get
			{
				return _s1_ihm;
			}
			set
			{
				_s1_ihm = value;
			}
		}

		public int I0_mibl
		{
			get
			{
				return _i0_mibl;
			}
			set
			{
				_i0_mibl = value;
			}
		}

		public int I1_mibl
		{
			get
			{
				return _i1_mibl;
			}
			set
			{
				_i1_mibl = value;
			}
		}

		public int S0_mibl
		{
			get
			{
				return _s0_mibl;
			}
			set
			{
				_s0_mibl = value;
			}
		}

		public int S1_mibl
		{
			get
			{
				return _s1_mibl;
			}
			set
			{
				_s1_mibl = value;
			}
		}

		public int I0_r38
		{
			get
			{
				return _i0r38;
			}
			set
			{
				_i0r38 = value;
			}
		}

		public int I1_r39
		{
			get
			{
				return _i1r39;
			}
			set
			{
				_i1r39 = value;
			}
		}

		public int S0_r3A
		{
			get
			{
				return _s0r3A;
			}
			set
			{
				_s0r3A = value;
			}
		}

		public int S1_r3B
		{
			get
			{
				return _s1r3B;
			}
			set
			{
				_s1r3B = value;
			}
		}

		/// <summary>
		/// Write-only display setters; the value is formatted with the current culture.
		/// </summary>
		public decimal Npp
		{
			set
			{
				tb_npp.Text = value.ToString();
			}
		}

		public decimal R
		{
			set
			{
				tb_R.Text = value.ToString();
			}
		}

		public decimal L
		{
			set
			{
				tb_L.Text = value.ToString();
			}
		}

		public decimal Kc
		{
			set
			{
				tb_K.Text = value.ToString();
			}
		}

		public decimal J
		{
			set
			{
				tb_J.Text = value.ToString();
			}
		}

		public decimal Jc
		{
			set
			{
				tb_Jc.Text = value.ToString();
			}
		}

		/// <summary>
		/// Builds the layout. The spin boxes use Increment and Minimum 0.01 and start at 1. Their
		/// Maximum is left at the control's default of 100. Panel1 of the splitter is fixed, so
		/// changing the form height only changes Panel2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.sc_Main = new System.Windows.Forms.SplitContainer();
			this.p_Warming = new System.Windows.Forms.Panel();
			this.l_consigne = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.l_warning = new System.Windows.Forms.Label();
			this.ph_Hide = new System.Windows.Forms.Label();
			this.ph_View = new System.Windows.Forms.Label();
			this.l_OpenPannel = new System.Windows.Forms.Label();
			this.bn_Refresh = new System.Windows.Forms.Button();
			this.bn_ApplyPID = new System.Windows.Forms.Button();
			this.p_pidCourant = new System.Windows.Forms.Panel();
			this.l_KIDB = new System.Windows.Forms.Label();
			this.l_KIDH = new System.Windows.Forms.Label();
			this.l_KIGB = new System.Windows.Forms.Label();
			this.l_KIGH = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.l_pidCourant = new System.Windows.Forms.Label();
			this.l_KidivKp_C = new System.Windows.Forms.Label();
			this.l_Kp_C = new System.Windows.Forms.Label();
			this.ud_C1 = new System.Windows.Forms.NumericUpDown();
			this.ud_C2 = new System.Windows.Forms.NumericUpDown();
			this.p_pidVitesse = new System.Windows.Forms.Panel();
			this.label28 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.ud_C3 = new System.Windows.Forms.NumericUpDown();
			this.l_KSDB = new System.Windows.Forms.Label();
			this.ud_C4 = new System.Windows.Forms.NumericUpDown();
			this.l_KSDH = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.l_KidivKp_S = new System.Windows.Forms.Label();
			this.l_Kp_S = new System.Windows.Forms.Label();
			this.l_KSGB = new System.Windows.Forms.Label();
			this.l_KSGH = new System.Windows.Forms.Label();
			this.l_pidVitesse = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.l_Warming3 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tb_Jc = new System.Windows.Forms.TextBox();
			this.tb_J = new System.Windows.Forms.TextBox();
			this.tb_K = new System.Windows.Forms.TextBox();
			this.tb_L = new System.Windows.Forms.TextBox();
			this.tb_R = new System.Windows.Forms.TextBox();
			this.tb_npp = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.Timer_Refresh = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)this.sc_Main).BeginInit();
			this.sc_Main.Panel1.SuspendLayout();
			this.sc_Main.Panel2.SuspendLayout();
			this.sc_Main.SuspendLayout();
			this.p_Warming.SuspendLayout();
			this.p_pidCourant.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.ud_C1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ud_C2).BeginInit();
			this.p_pidVitesse.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.ud_C3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ud_C4).BeginInit();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			this.sc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sc_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.sc_Main.IsSplitterFixed = true;
			this.sc_Main.Location = new System.Drawing.Point(0, 0);
			this.sc_Main.Name = "sc_Main";
			this.sc_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.sc_Main.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.sc_Main.Panel1.Controls.Add(this.p_Warming);
			this.sc_Main.Panel1.Controls.Add(this.ph_Hide);
			this.sc_Main.Panel1.Controls.Add(this.ph_View);
			this.sc_Main.Panel1.Controls.Add(this.l_OpenPannel);
			this.sc_Main.Panel1.Controls.Add(this.bn_Refresh);
			this.sc_Main.Panel1.Controls.Add(this.bn_ApplyPID);
			this.sc_Main.Panel1.Controls.Add(this.p_pidCourant);
			this.sc_Main.Panel1.Controls.Add(this.p_pidVitesse);
			this.sc_Main.Panel1.Controls.Add(this.textBox1);
			this.sc_Main.Panel1.Controls.Add(this.label11);
			this.sc_Main.Panel1.Controls.Add(this.l_Warming3);
			this.sc_Main.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.sc_Main.Panel2.Controls.Add(this.panel2);
			this.sc_Main.Panel2MinSize = 1;
			this.sc_Main.Size = new System.Drawing.Size(638, 593);
			this.sc_Main.SplitterDistance = 501;
			this.sc_Main.SplitterWidth = 1;
			this.sc_Main.TabIndex = 0;
			this.p_Warming.BackColor = System.Drawing.Color.Red;
			this.p_Warming.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.p_Warming.Controls.Add(this.l_consigne);
			this.p_Warming.Controls.Add(this.label1);
			this.p_Warming.Controls.Add(this.l_warning);
			this.p_Warming.Location = new System.Drawing.Point(12, 183);
			this.p_Warming.Name = "p_Warming";
			this.p_Warming.Size = new System.Drawing.Size(614, 108);
			this.p_Warming.TabIndex = 168;
			this.p_Warming.Visible = false;
			this.l_consigne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.l_consigne.ForeColor = System.Drawing.Color.White;
			this.l_consigne.Location = new System.Drawing.Point(33, 77);
			this.l_consigne.Name = "l_consigne";
			this.l_consigne.Size = new System.Drawing.Size(529, 24);
			this.l_consigne.TabIndex = 2;
			this.l_consigne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(44, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(529, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "not available  !!";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.l_warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.l_warning.ForeColor = System.Drawing.Color.White;
			this.l_warning.Location = new System.Drawing.Point(33, 38);
			this.l_warning.Name = "l_warning";
			this.l_warning.Size = new System.Drawing.Size(529, 24);
			this.l_warning.TabIndex = 0;
			this.l_warning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ph_Hide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ph_Hide.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ph_Hide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ph_Hide.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ph_Hide.Font = new System.Drawing.Font("Wingdings 3", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
			this.ph_Hide.ForeColor = System.Drawing.Color.Silver;
			this.ph_Hide.Location = new System.Drawing.Point(7, 68);
			this.ph_Hide.Name = "ph_Hide";
			this.ph_Hide.Size = new System.Drawing.Size(42, 22);
			this.ph_Hide.TabIndex = 167;
			this.ph_Hide.Text = "\uf070";
			this.ph_Hide.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ph_Hide.Visible = false;
			this.ph_View.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ph_View.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ph_View.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ph_View.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ph_View.Font = new System.Drawing.Font("Wingdings 3", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
			this.ph_View.ForeColor = System.Drawing.Color.Silver;
			this.ph_View.Location = new System.Drawing.Point(7, 42);
			this.ph_View.Name = "ph_View";
			this.ph_View.Size = new System.Drawing.Size(42, 22);
			this.ph_View.TabIndex = 166;
			this.ph_View.Text = "\uf071";
			this.ph_View.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ph_View.Visible = false;
			this.l_OpenPannel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.l_OpenPannel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.l_OpenPannel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.l_OpenPannel.Font = new System.Drawing.Font("Wingdings 3", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
			this.l_OpenPannel.ForeColor = System.Drawing.Color.Silver;
			this.l_OpenPannel.Location = new System.Drawing.Point(298, 477);
			this.l_OpenPannel.Name = "l_OpenPannel";
			this.l_OpenPannel.Size = new System.Drawing.Size(42, 22);
			this.l_OpenPannel.TabIndex = 165;
			this.l_OpenPannel.Text = "\uf071";
			this.l_OpenPannel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.l_OpenPannel, "Hide / View  motor settings display");
			this.l_OpenPannel.Click += new System.EventHandler(l_OpenPannel_Click);
			this.bn_Refresh.BackColor = System.Drawing.SystemColors.Control;
			this.bn_Refresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.bn_Refresh.Location = new System.Drawing.Point(24, 453);
			this.bn_Refresh.Name = "bn_Refresh";
			this.bn_Refresh.Size = new System.Drawing.Size(124, 37);
			this.bn_Refresh.TabIndex = 109;
			this.bn_Refresh.Text = "Refresh";
			this.bn_Refresh.UseVisualStyleBackColor = true;
			this.bn_Refresh.Visible = false;
			this.bn_Refresh.Click += new System.EventHandler(Bn_Refresh_Click);
			this.bn_ApplyPID.BackColor = System.Drawing.Color.Gainsboro;
			this.bn_ApplyPID.Enabled = false;
			this.bn_ApplyPID.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.bn_ApplyPID.Location = new System.Drawing.Point(485, 453);
			this.bn_ApplyPID.Name = "bn_ApplyPID";
			this.bn_ApplyPID.Size = new System.Drawing.Size(124, 37);
			this.bn_ApplyPID.TabIndex = 16;
			this.bn_ApplyPID.Text = "Apply";
			this.bn_ApplyPID.UseVisualStyleBackColor = true;
			this.bn_ApplyPID.Click += new System.EventHandler(Bn_ApplyPID_Click);
			this.p_pidCourant.BackColor = System.Drawing.Color.Gainsboro;
			this.p_pidCourant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p_pidCourant.Controls.Add(this.l_KIDB);
			this.p_pidCourant.Controls.Add(this.l_KIDH);
			this.p_pidCourant.Controls.Add(this.l_KIGB);
			this.p_pidCourant.Controls.Add(this.l_KIGH);
			this.p_pidCourant.Controls.Add(this.label7);
			this.p_pidCourant.Controls.Add(this.label2);
			this.p_pidCourant.Controls.Add(this.label13);
			this.p_pidCourant.Controls.Add(this.label10);
			this.p_pidCourant.Controls.Add(this.l_pidCourant);
			this.p_pidCourant.Controls.Add(this.l_KidivKp_C);
			this.p_pidCourant.Controls.Add(this.l_Kp_C);
			this.p_pidCourant.Controls.Add(this.ud_C1);
			this.p_pidCourant.Controls.Add(this.ud_C2);
			this.p_pidCourant.Location = new System.Drawing.Point(86, 24);
			this.p_pidCourant.Name = "p_pidCourant";
			this.p_pidCourant.Size = new System.Drawing.Size(466, 186);
			this.p_pidCourant.TabIndex = 148;
			this.l_KIDB.BackColor = System.Drawing.Color.Beige;
			this.l_KIDB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_KIDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KIDB.ForeColor = System.Drawing.Color.DarkGreen;
			this.l_KIDB.Location = new System.Drawing.Point(314, 136);
			this.l_KIDB.Name = "l_KIDB";
			this.l_KIDB.Size = new System.Drawing.Size(126, 26);
			this.l_KIDB.TabIndex = 164;
			this.l_KIDB.Text = "??????";
			this.l_KIDB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_KIDH.BackColor = System.Drawing.Color.Beige;
			this.l_KIDH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_KIDH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KIDH.ForeColor = System.Drawing.Color.DarkGreen;
			this.l_KIDH.Location = new System.Drawing.Point(314, 62);
			this.l_KIDH.Name = "l_KIDH";
			this.l_KIDH.Size = new System.Drawing.Size(126, 26);
			this.l_KIDH.TabIndex = 164;
			this.l_KIDH.Text = "??????";
			this.l_KIDH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_KIGB.BackColor = System.Drawing.Color.Beige;
			this.l_KIGB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_KIGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KIGB.ForeColor = System.Drawing.Color.DarkGreen;
			this.l_KIGB.Location = new System.Drawing.Point(17, 136);
			this.l_KIGB.Name = "l_KIGB";
			this.l_KIGB.Size = new System.Drawing.Size(126, 26);
			this.l_KIGB.TabIndex = 164;
			this.l_KIGB.Text = "?????";
			this.l_KIGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_KIGH.BackColor = System.Drawing.Color.Beige;
			this.l_KIGH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_KIGH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KIGH.ForeColor = System.Drawing.Color.DarkGreen;
			this.l_KIGH.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.l_KIGH.Location = new System.Drawing.Point(17, 62);
			this.l_KIGH.Name = "l_KIGH";
			this.l_KIGH.Size = new System.Drawing.Size(126, 26);
			this.l_KIGH.TabIndex = 163;
			this.l_KIGH.Text = "?????";
			this.l_KIGH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label7.Location = new System.Drawing.Point(316, 117);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(85, 16);
			this.label7.TabIndex = 163;
			this.label7.Text = "Ki/Kp _mibl";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(317, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 16);
			this.label2.TabIndex = 175;
			this.label2.Text = "Kp _mibl";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label13.Location = new System.Drawing.Point(177, 117);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(94, 16);
			this.label13.TabIndex = 159;
			this.label13.Text = "coef Ki / Kp :";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label10.Location = new System.Drawing.Point(177, 42);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(60, 16);
			this.label10.TabIndex = 158;
			this.label10.Text = "coef Kp";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_pidCourant.BackColor = System.Drawing.Color.PowderBlue;
			this.l_pidCourant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_pidCourant.Dock = System.Windows.Forms.DockStyle.Top;
			this.l_pidCourant.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.l_pidCourant.Location = new System.Drawing.Point(0, 0);
			this.l_pidCourant.Name = "l_pidCourant";
			this.l_pidCourant.Size = new System.Drawing.Size(464, 27);
			this.l_pidCourant.TabIndex = 150;
			this.l_pidCourant.Text = "current PID";
			this.l_pidCourant.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.l_KidivKp_C.AutoSize = true;
			this.l_KidivKp_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KidivKp_C.Location = new System.Drawing.Point(17, 117);
			this.l_KidivKp_C.Name = "l_KidivKp_C";
			this.l_KidivKp_C.Size = new System.Drawing.Size(80, 16);
			this.l_KidivKp_C.TabIndex = 2;
			this.l_KidivKp_C.Text = "Ki/Kp _ihm";
			this.l_KidivKp_C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_Kp_C.AutoSize = true;
			this.l_Kp_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.l_Kp_C.Location = new System.Drawing.Point(17, 42);
			this.l_Kp_C.Name = "l_Kp_C";
			this.l_Kp_C.Size = new System.Drawing.Size(62, 16);
			this.l_Kp_C.TabIndex = 1;
			this.l_Kp_C.Text = "Kp _ihm";
			this.l_Kp_C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ud_C1.DecimalPlaces = 2;
			this.ud_C1.Enabled = false;
			this.ud_C1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ud_C1.Increment = new decimal(new int[4] { 1, 0, 0, 131072 });
			this.ud_C1.Location = new System.Drawing.Point(177, 60);
			this.ud_C1.Minimum = new decimal(new int[4] { 1, 0, 0, 131072 });
			this.ud_C1.Name = "ud_C1";
			this.ud_C1.Size = new System.Drawing.Size(99, 31);
			this.ud_C1.TabIndex = 3;
			this.ud_C1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ud_C1.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			this.ud_C1.ValueChanged += new System.EventHandler(Ud_C1_ValueChanged);
			this.ud_C2.DecimalPlaces = 2;
			this.ud_C2.Enabled = false;
			this.ud_C2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ud_C2.Increment = new decimal(new int[4] { 1, 0, 0, 131072 });
			this.ud_C2.Location = new System.Drawing.Point(177, 134);
			this.ud_C2.Minimum = new decimal(new int[4] { 1, 0, 0, 131072 });
			this.ud_C2.Name = "ud_C2";
			this.ud_C2.Size = new System.Drawing.Size(99, 31);
			this.ud_C2.TabIndex = 36;
			this.ud_C2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ud_C2.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			this.ud_C2.ValueChanged += new System.EventHandler(Ud_C2_ValueChanged);
			this.p_pidVitesse.BackColor = System.Drawing.Color.Gainsboro;
			this.p_pidVitesse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.p_pidVitesse.Controls.Add(this.label28);
			this.p_pidVitesse.Controls.Add(this.label26);
			this.p_pidVitesse.Controls.Add(this.ud_C3);
			this.p_pidVitesse.Controls.Add(this.l_KSDB);
			this.p_pidVitesse.Controls.Add(this.ud_C4);
			this.p_pidVitesse.Controls.Add(this.l_KSDH);
			this.p_pidVitesse.Controls.Add(this.label9);
			this.p_pidVitesse.Controls.Add(this.label8);
			this.p_pidVitesse.Controls.Add(this.l_KidivKp_S);
			this.p_pidVitesse.Controls.Add(this.l_Kp_S);
			this.p_pidVitesse.Controls.Add(this.l_KSGB);
			this.p_pidVitesse.Controls.Add(this.l_KSGH);
			this.p_pidVitesse.Controls.Add(this.l_pidVitesse);
			this.p_pidVitesse.Location = new System.Drawing.Point(86, 243);
			this.p_pidVitesse.Name = "p_pidVitesse";
			this.p_pidVitesse.Size = new System.Drawing.Size(466, 186);
			this.p_pidVitesse.TabIndex = 161;
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label28.Location = new System.Drawing.Point(177, 117);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(94, 16);
			this.label28.TabIndex = 181;
			this.label28.Text = "coef Ki / Kp :";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label26.Location = new System.Drawing.Point(177, 42);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(60, 16);
			this.label26.TabIndex = 180;
			this.label26.Text = "coef Kp";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ud_C3.DecimalPlaces = 2;
			this.ud_C3.Enabled = false;
			this.ud_C3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ud_C3.Increment = new decimal(new int[4] { 1, 0, 0, 131072 });
			this.ud_C3.Location = new System.Drawing.Point(177, 60);
			this.ud_C3.Minimum = new decimal(new int[4] { 1, 0, 0, 131072 });
			this.ud_C3.Name = "ud_C3";
			this.ud_C3.Size = new System.Drawing.Size(99, 31);
			this.ud_C3.TabIndex = 37;
			this.ud_C3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ud_C3.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			this.ud_C3.ValueChanged += new System.EventHandler(Ud_C3_ValueChanged);
			this.l_KSDB.BackColor = System.Drawing.Color.Beige;
			this.l_KSDB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_KSDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KSDB.ForeColor = System.Drawing.Color.DarkGreen;
			this.l_KSDB.Location = new System.Drawing.Point(314, 136);
			this.l_KSDB.Name = "l_KSDB";
			this.l_KSDB.Size = new System.Drawing.Size(126, 26);
			this.l_KSDB.TabIndex = 179;
			this.l_KSDB.Text = "??????";
			this.l_KSDB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ud_C4.DecimalPlaces = 2;
			this.ud_C4.Enabled = false;
			this.ud_C4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ud_C4.Increment = new decimal(new int[4] { 1, 0, 0, 131072 });
			this.ud_C4.Location = new System.Drawing.Point(177, 134);
			this.ud_C4.Minimum = new decimal(new int[4] { 1, 0, 0, 131072 });
			this.ud_C4.Name = "ud_C4";
			this.ud_C4.Size = new System.Drawing.Size(99, 31);
			this.ud_C4.TabIndex = 38;
			this.ud_C4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ud_C4.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			this.ud_C4.ValueChanged += new System.EventHandler(Ud_C4_ValueChanged);
			this.l_KSDH.BackColor = System.Drawing.Color.Beige;
			this.l_KSDH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_KSDH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KSDH.ForeColor = System.Drawing.Color.DarkGreen;
			this.l_KSDH.Location = new System.Drawing.Point(314, 62);
			this.l_KSDH.Name = "l_KSDH";
			this.l_KSDH.Size = new System.Drawing.Size(126, 26);
			this.l_KSDH.TabIndex = 178;
			this.l_KSDH.Text = "??????";
			this.l_KSDH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label9.Location = new System.Drawing.Point(316, 117);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(85, 16);
			this.label9.TabIndex = 177;
			this.label9.Text = "Ki/Kp _mibl";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label8.Location = new System.Drawing.Point(317, 42);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(67, 16);
			this.label8.TabIndex = 176;
			this.label8.Text = "Kp _mibl";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_KidivKp_S.AutoSize = true;
			this.l_KidivKp_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KidivKp_S.Location = new System.Drawing.Point(17, 117);
			this.l_KidivKp_S.Name = "l_KidivKp_S";
			this.l_KidivKp_S.Size = new System.Drawing.Size(80, 16);
			this.l_KidivKp_S.TabIndex = 167;
			this.l_KidivKp_S.Text = "Ki/Kp _ihm";
			this.l_KidivKp_S.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_Kp_S.AutoSize = true;
			this.l_Kp_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.l_Kp_S.Location = new System.Drawing.Point(17, 42);
			this.l_Kp_S.Name = "l_Kp_S";
			this.l_Kp_S.Size = new System.Drawing.Size(62, 16);
			this.l_Kp_S.TabIndex = 166;
			this.l_Kp_S.Text = "Kp _ihm";
			this.l_Kp_S.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_KSGB.BackColor = System.Drawing.Color.Beige;
			this.l_KSGB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_KSGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KSGB.ForeColor = System.Drawing.Color.DarkGreen;
			this.l_KSGB.Location = new System.Drawing.Point(17, 136);
			this.l_KSGB.Name = "l_KSGB";
			this.l_KSGB.Size = new System.Drawing.Size(126, 26);
			this.l_KSGB.TabIndex = 165;
			this.l_KSGB.Text = "??????";
			this.l_KSGB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_KSGH.BackColor = System.Drawing.Color.Beige;
			this.l_KSGH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_KSGH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.l_KSGH.ForeColor = System.Drawing.Color.DarkGreen;
			this.l_KSGH.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.l_KSGH.Location = new System.Drawing.Point(17, 62);
			this.l_KSGH.Name = "l_KSGH";
			this.l_KSGH.Size = new System.Drawing.Size(126, 26);
			this.l_KSGH.TabIndex = 164;
			this.l_KSGH.Text = "??????";
			this.l_KSGH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.l_pidVitesse.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.l_pidVitesse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.l_pidVitesse.Dock = System.Windows.Forms.DockStyle.Top;
			this.l_pidVitesse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.l_pidVitesse.Location = new System.Drawing.Point(0, 0);
			this.l_pidVitesse.Name = "l_pidVitesse";
			this.l_pidVitesse.Size = new System.Drawing.Size(464, 27);
			this.l_pidVitesse.TabIndex = 151;
			this.l_pidVitesse.Text = "speed PID";
			this.l_pidVitesse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.textBox1.BackColor = System.Drawing.SystemColors.Control;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Enabled = false;
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			this.textBox1.Location = new System.Drawing.Point(117, 220);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(410, 13);
			this.textBox1.TabIndex = 158;
			this.textBox1.Text = "Kp and Ki as used here represent image of the real Kp and Ki ";
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label11.ForeColor = System.Drawing.Color.Red;
			this.label11.Location = new System.Drawing.Point(3, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(24, 25);
			this.label11.TabIndex = 157;
			this.label11.Text = "*";
			this.label11.Visible = false;
			this.l_Warming3.BackColor = System.Drawing.SystemColors.Control;
			this.l_Warming3.Font = new System.Drawing.Font("Wingdings", 27.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
			this.l_Warming3.ForeColor = System.Drawing.Color.Red;
			this.l_Warming3.Location = new System.Drawing.Point(434, 454);
			this.l_Warming3.Name = "l_Warming3";
			this.l_Warming3.Size = new System.Drawing.Size(45, 34);
			this.l_Warming3.TabIndex = 107;
			this.l_Warming3.Tag = "lbCl";
			this.l_Warming3.Text = "\uf046";
			this.l_Warming3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.l_Warming3.Visible = false;
			this.panel2.BackColor = System.Drawing.Color.Gainsboro;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.tb_Jc);
			this.panel2.Controls.Add(this.tb_J);
			this.panel2.Controls.Add(this.tb_K);
			this.panel2.Controls.Add(this.tb_L);
			this.panel2.Controls.Add(this.tb_R);
			this.panel2.Controls.Add(this.tb_npp);
			this.panel2.Controls.Add(this.label18);
			this.panel2.Controls.Add(this.label17);
			this.panel2.Controls.Add(this.label16);
			this.panel2.Controls.Add(this.label15);
			this.panel2.Controls.Add(this.label14);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.label33);
			this.panel2.Controls.Add(this.label35);
			this.panel2.Controls.Add(this.label38);
			this.panel2.Controls.Add(this.label39);
			this.panel2.Controls.Add(this.label31);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(638, 91);
			this.panel2.TabIndex = 163;
			this.tb_Jc.BackColor = System.Drawing.Color.Beige;
			this.tb_Jc.Enabled = false;
			this.tb_Jc.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tb_Jc.ForeColor = System.Drawing.Color.ForestGreen;
			this.tb_Jc.Location = new System.Drawing.Point(542, 31);
			this.tb_Jc.Name = "tb_Jc";
			this.tb_Jc.ReadOnly = true;
			this.tb_Jc.Size = new System.Drawing.Size(91, 35);
			this.tb_Jc.TabIndex = 173;
			this.tb_Jc.Text = "???";
			this.tb_Jc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.tb_Jc, "Inertie de la charge ramenée au rotor ");
			this.tb_J.BackColor = System.Drawing.Color.Beige;
			this.tb_J.Enabled = false;
			this.tb_J.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tb_J.ForeColor = System.Drawing.Color.ForestGreen;
			this.tb_J.Location = new System.Drawing.Point(432, 31);
			this.tb_J.Name = "tb_J";
			this.tb_J.ReadOnly = true;
			this.tb_J.Size = new System.Drawing.Size(91, 35);
			this.tb_J.TabIndex = 172;
			this.tb_J.Text = "???";
			this.tb_J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.tb_J, "constante de couple");
			this.tb_K.BackColor = System.Drawing.Color.Beige;
			this.tb_K.Enabled = false;
			this.tb_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tb_K.ForeColor = System.Drawing.Color.ForestGreen;
			this.tb_K.Location = new System.Drawing.Point(311, 31);
			this.tb_K.Name = "tb_K";
			this.tb_K.ReadOnly = true;
			this.tb_K.Size = new System.Drawing.Size(91, 35);
			this.tb_K.TabIndex = 171;
			this.tb_K.Text = "???";
			this.tb_K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.tb_K, "constante de couple");
			this.tb_L.BackColor = System.Drawing.Color.Beige;
			this.tb_L.Enabled = false;
			this.tb_L.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tb_L.ForeColor = System.Drawing.Color.ForestGreen;
			this.tb_L.Location = new System.Drawing.Point(195, 31);
			this.tb_L.Name = "tb_L";
			this.tb_L.ReadOnly = true;
			this.tb_L.Size = new System.Drawing.Size(91, 35);
			this.tb_L.TabIndex = 170;
			this.tb_L.Text = "???";
			this.tb_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.tb_L, "inductance entre deux phases moteur");
			this.tb_R.BackColor = System.Drawing.Color.Beige;
			this.tb_R.Enabled = false;
			this.tb_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tb_R.ForeColor = System.Drawing.Color.ForestGreen;
			this.tb_R.Location = new System.Drawing.Point(86, 31);
			this.tb_R.Name = "tb_R";
			this.tb_R.ReadOnly = true;
			this.tb_R.Size = new System.Drawing.Size(91, 35);
			this.tb_R.TabIndex = 169;
			this.tb_R.Text = "???";
			this.tb_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.tb_R, "résistance entre deux phases moteur ");
			this.tb_npp.BackColor = System.Drawing.Color.Beige;
			this.tb_npp.Enabled = false;
			this.tb_npp.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tb_npp.ForeColor = System.Drawing.Color.ForestGreen;
			this.tb_npp.Location = new System.Drawing.Point(11, 31);
			this.tb_npp.Name = "tb_npp";
			this.tb_npp.ReadOnly = true;
			this.tb_npp.Size = new System.Drawing.Size(63, 35);
			this.tb_npp.TabIndex = 168;
			this.tb_npp.Text = "???";
			this.tb_npp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.tb_npp, "nombre de paire de pôles");
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label18.Location = new System.Drawing.Point(542, 70);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(91, 15);
			this.label18.TabIndex = 93;
			this.label18.Text = "(mNm/A)/100";
			this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label17.Location = new System.Drawing.Point(432, 70);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(91, 15);
			this.label17.TabIndex = 92;
			this.label17.Text = "(mNm/A)/100";
			this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label16.Location = new System.Drawing.Point(316, 70);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(81, 15);
			this.label16.TabIndex = 91;
			this.label16.Text = "x0.01 mNm/A";
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label15.Location = new System.Drawing.Point(229, 70);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(23, 15);
			this.label15.TabIndex = 90;
			this.label15.Text = "µH";
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label14.Location = new System.Drawing.Point(86, 70);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(91, 15);
			this.label14.TabIndex = 89;
			this.label14.Text = "O/100";
			this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label12.Location = new System.Drawing.Point(15, 5);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(59, 24);
			this.label12.TabIndex = 87;
			this.label12.Text = "npP :";
			this.toolTip1.SetToolTip(this.label12, "nombre de paire de pôles");
			this.label33.AutoSize = true;
			this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label33.Location = new System.Drawing.Point(566, 5);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(37, 24);
			this.label33.TabIndex = 86;
			this.label33.Text = "Jl :";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label33, "Inertie de la charge ramenée au rotor ");
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label35.Location = new System.Drawing.Point(333, 5);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(46, 24);
			this.label35.TabIndex = 84;
			this.label35.Text = "Kc :";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label35, "constante de couple");
			this.label38.AutoSize = true;
			this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label38.Location = new System.Drawing.Point(457, 5);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(43, 24);
			this.label38.TabIndex = 80;
			this.label38.Text = "Jm:";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label38, "constante de couple");
			this.label39.AutoSize = true;
			this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label39.Location = new System.Drawing.Point(224, 5);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(33, 24);
			this.label39.TabIndex = 82;
			this.label39.Text = "L :";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label39, "inductance entre deux phases moteur");
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label31.Location = new System.Drawing.Point(113, 5);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(36, 24);
			this.label31.TabIndex = 72;
			this.label31.Text = "R :";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label31, "résistance entre deux phases moteur ");
			this.toolTip1.ShowAlways = true;
			this.Timer_Refresh.Interval = 500;
			this.Timer_Refresh.Tick += new System.EventHandler(Timer_Refresh_Tick);
			base.ClientSize = new System.Drawing.Size(638, 593);
			base.Controls.Add(this.sc_Main);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Telranex_PID";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "PID";
			base.TopMost = true;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Telranex_PID_FormClosing);
			this.sc_Main.Panel1.ResumeLayout(false);
			this.sc_Main.Panel1.PerformLayout();
			this.sc_Main.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.sc_Main).EndInit();
			this.sc_Main.ResumeLayout(false);
			this.p_Warming.ResumeLayout(false);
			this.p_pidCourant.ResumeLayout(false);
			this.p_pidCourant.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.ud_C1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ud_C2).EndInit();
			this.p_pidVitesse.ResumeLayout(false);
			this.p_pidVitesse.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.ud_C3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ud_C4).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The delegate and debug sink are stored before InitializeComponent. H_Initial must be
		/// read after layout, because ParamMoteur_View sets the height back to it.
		/// </summary>
		public Telranex_PID(DebugViewer _undbg, ObjetDelegate _laNotification)
		{
			FL_ParamMoteurIsVisible = false;
			H_Initial = 0;
			TheNoficationPointer = _laNotification;
			Maindbg = _undbg;
			InitializeComponent();
			label14.Text = "x0.01 Ω";
			label17.Text = "x0.01 g.cm²";
			label18.Text = "x0.01 g.cm²";
			H_Initial = base.Height;
			ParamMoteur_View();
		}

		private void Debug(string _texte)
		{
			Maindbg.Output(_texte);
		}

		/// <summary>
		/// A user close only hides the form so the same instance can be reopened by Open; other
		/// close reasons go through normally.
		/// </summary>
		private void Telranex_PID_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				Hide();
				e.Cancel = true;
			}
		}

		private void Bn_ApplyPID_Click(object sender, EventArgs e)
		{
			ApplyPID();
		}

		/// <summary>
		/// One-shot: the timer disables itself on the first tick, so Open causes a single refresh
		/// request 500 ms after the form appears.
		/// </summary>
		private void Timer_Refresh_Tick(object sender, EventArgs e)
		{
			Timer_Refresh.Enabled = false;
			Rdp_Refresh();
		}

		private void Bn_Refresh_Click(object sender, EventArgs e)
		{
			RefreshAllData();
		}

		private void l_OpenPannel_Click(object sender, EventArgs e)
		{
			if (FL_ParamMoteurIsVisible)
			{
				ParamMoteur_Hide();
			}
			else
			{
				ParamMoteur_View();
			}
		}

		private void RefreshAllData()
		{
			TheNoficationPointer?.Invoke(35173);
		}

		/// <summary>
		/// Toggles visibility; the delayed refresh is armed only when this call makes the form
		/// visible.
		/// </summary>
		public void Open()
		{
			Visible = !Visible;
			if (Visible)
			{
				Timer_Refresh.Start();
			}
		}

		public void Need_Close()
		{
			Visible = false;
		}

		/// <summary>
		/// Expects the eight *_ihm and *_mibl properties to be set beforehand. The display is wiped
		/// first, so when a check fails the form keeps only the values shown up to that step, plus
		/// the red warning panel.
		/// </summary>
		public void SetAllData()
		{
			NothingInDisplay();
			I0_r38 = 0;
			I1_r39 = 0;
			S0_r3A = 0;
			S1_r3B = 0;
			Debug("I0_ihm  " + I0_ihm);
			Debug("I1_ihm  " + I1_ihm);
			Debug("S0_ihm  " + S0_ihm);
			Debug("S1_ihm  " + S1_ihm);
			Debug("I0_mibl " + I0_mibl);
			Debug("I1_mibl " + I1_mibl);
			Debug("S0_mibl " + S0_mibl);
			Debug("S1_mibl " + S1_mibl);
			// Kp is half the difference of the two register values. With I0=120 and I1=-80, Kp =
			// 100. If I0 equals I1, Kp is 0 and check __REF_Check_KPihm__ stops the sequence before
			// any division by it.
			Kp_I_ihm = (float)(I0_ihm - I1_ihm) / 2f;
			Kp_S_ihm = (float)(S0_ihm - S1_ihm) / 2f;
			if (!Check(__REF_Check_KPihm__, __FORREFRESH__))
			{
				return;
			}
			Display_Kp_Gauche();
			Kp_I_mibl = (float)(I0_mibl - I1_mibl) / 2f;
			Kp_S_mibl = (float)(S0_mibl - S1_mibl) / 2f;
			if (!Check(__REF_Check_KPmibl__, __FORREFRESH__))
			{
				return;
			}
			Display_Kp_Droite();
			// Ki/Kp = 2(I0+I1)/(I0-I1). With I0=120 and I1=-80 this gives 2*40/200 = 0.4, shown as
			// "40.000%". This divides by 2*Kp, so it is computed only after check __REF_Check_KPihm__
			// has proven Kp nonzero.
			KisurKp_I_ihm = 2f * (float)(I0_ihm + I1_ihm) / (float)(I0_ihm - I1_ihm);
			KisurKp_S_ihm = 2f * (float)(S0_ihm + S1_ihm) / (float)(S0_ihm - S1_ihm);
			if (!Check(__REF_Check_KQihm__, __FORREFRESH__))
			{
				return;
			}
			Display_Kq_Gauche();
			KisurKp_I_mibl = 2f * (float)(I0_mibl + I1_mibl) / (float)(I0_mibl - I1_mibl);
			KisurKp_S_mibl = 2f * (float)(S0_mibl + S1_mibl) / (float)(S0_mibl - S1_mibl);
			if (!Check(__REF_Check_KQmibl__, __FORREFRESH__))
			{
				return;
			}
			Display_Kq_Droite();
			// The ihm denominators are nonzero here because the KPihm and KQihm checks passed. For
			// example, Kp_I_mibl 150 over Kp_I_ihm 100 gives C1 = 1.5.
			C1 = Kp_I_mibl / Kp_I_ihm;
			C2 = KisurKp_I_mibl / KisurKp_I_ihm;
			C3 = Kp_S_mibl / Kp_S_ihm;
			C4 = KisurKp_S_mibl / KisurKp_S_ihm;
			// Writing the spin boxes fires their ValueChanged handlers, which rewrite the
			// right-hand labels as ihm × C.
			if (Check(__REF_Check_C1aC4__, __FORREFRESH__))
			{
				Display_Coefficients();
				Apply_Autorised();
			}
		}

		/// <summary>
		/// Inverts the pair formulas: X0 = Kp(1 + q/2) and X1 = Kp(-1 + q/2), where q is Ki/Kp.
		/// With Kp = 100 and q = 0.4 this gives X0 = 120 and X1 = -80. Editing stays locked
		/// afterwards until the owner calls ApplyEnable or SetAllData succeeds again.
		/// </summary>
		private void ApplyPID()
		{
			Apply_UnAutorised();
			float num = Kp_I_mibl * (1f + KisurKp_I_mibl * 0.5f);
			I0_r38 = (int)num;
			num = Kp_I_mibl * (-1f + KisurKp_I_mibl * 0.5f);
			I1_r39 = (int)num;
			num = Kp_S_mibl * (1f + KisurKp_S_mibl * 0.5f);
			S0_r3A = (int)num;
			num = Kp_S_mibl * (-1f + KisurKp_S_mibl * 0.5f);
			S1_r3B = (int)num;
			// Kp is recomputed from the truncated integers, so the display and ratios match what
			// will be sent. With Kp = 100.5 and q = 0.4, X0 = 120.6 becomes 120 and X1 = -80.4
			// becomes -80, so the shown Kp is 100.
			Kp_I_mibl = (float)(I0_r38 - I1_r39) / 2f;
			Kp_S_mibl = (float)(S0_r3A - S1_r3B) / 2f;
			if (!Check(__APP_Check_KP__, __FORAPPLY__))
			{
				return;
			}
			Display_Kp_Droite();
			KisurKp_I_mibl = 2f * (float)(I0_r38 + I1_r39) / (float)(I0_r38 - I1_r39);
			KisurKp_S_mibl = 2f * (float)(S0_r3A + S1_r3B) / (float)(S0_r3A - S1_r3B);
			if (!Check(__APP_Check_KQ__, __FORAPPLY__))
			{
				return;
			}
			Display_Kq_Droite();
			C1 = Kp_I_mibl / Kp_I_ihm;
			C2 = KisurKp_I_mibl / KisurKp_I_ihm;
			C3 = Kp_S_mibl / Kp_S_ihm;
			C4 = KisurKp_S_mibl / KisurKp_S_ihm;
			if (Check(__APP_Check_C1aC4__, __FORAPPLY__))
			{
				Display_Coefficients();
				TheNoficationPointer?.Invoke(9061);
			}
		}

		/// <summary>
		/// Only the mibl side moves: the new ratio times the fixed ihm Kp, shown unformatted in the
		/// upper right label.
		/// </summary>
		private void Ud_C1_ValueChanged(object sender, EventArgs e)
		{
			C1 = (float)ud_C1.Value;
			Kp_I_mibl = Kp_I_ihm * C1;
			l_KIDH.Text = Kp_I_mibl.ToString();
		}

		/// <summary>
		/// Ki/Kp is shown as a percentage with three decimals, so 0.4 shows as "40.000%".
		/// </summary>
		private void Ud_C2_ValueChanged(object sender, EventArgs e)
		{
			C2 = (float)ud_C2.Value;
			KisurKp_I_mibl = KisurKp_I_ihm * C2;
			l_KIDB.Text = (KisurKp_I_mibl * 100f).ToString("F3") + "%";
		}

		private void Ud_C3_ValueChanged(object sender, EventArgs e)
		{
			C3 = (float)ud_C3.Value;
			Kp_S_mibl = Kp_S_ihm * C3;
			l_KSDH.Text = Kp_S_mibl.ToString();
		}

		private void Ud_C4_ValueChanged(object sender, EventArgs e)
		{
			C4 = (float)ud_C4.Value;
			KisurKp_S_mibl = KisurKp_S_ihm * C4;
			l_KSDB.Text = (KisurKp_S_mibl * 100f).ToString("F3") + "%";
		}

		/// <summary>
		/// Locks editing and hides the warning panel and Refresh button, returning the form to a
		/// neutral state before a new read.
		/// </summary>
		private void NothingInDisplay()
		{
			Apply_UnAutorised();
			// The 20.20 placeholder lies inside the controls' range. Each assignment still fires
			// its ValueChanged handler, which writes a right-hand label, so the labels are cleared
			// after it.
			ud_C1.Value = new decimal(2020, 0, 0, false, 2);
			ud_C2.Value = new decimal(2020, 0, 0, false, 2);
			ud_C3.Value = new decimal(2020, 0, 0, false, 2);
			ud_C4.Value = new decimal(2020, 0, 0, false, 2);
			string text = string.Empty;
			l_KIGH.Text = text;
			l_KIGB.Text = text;
			l_KSGH.Text = text;
			l_KSGB.Text = text;
			l_KIDH.Text = text;
			l_KIDB.Text = text;
			l_KSDH.Text = text;
			l_KSDB.Text = text;
			p_Warming.Visible = false;
			bn_Refresh.Visible = false;
		}

		private void Display_Kp_Gauche()
		{
			l_KIGH.Text = Kp_I_ihm.ToString();
			l_KSGH.Text = Kp_S_ihm.ToString();
		}

		private void Display_Kq_Gauche()
		{
			l_KIGB.Text = (KisurKp_I_ihm * 100f).ToString("F3") + "%";
			l_KSGB.Text = (KisurKp_S_ihm * 100f).ToString("F3") + "%";
		}

		private void Display_Kp_Droite()
		{
			l_KIDH.Text = Kp_I_mibl.ToString();
			l_KSDH.Text = Kp_S_mibl.ToString();
		}

		private void Display_Kq_Droite()
		{
			l_KIDB.Text = (KisurKp_I_mibl * 100f).ToString("F3") + "%";
			l_KSDB.Text = (KisurKp_S_mibl * 100f).ToString("F3") + "%";
		}

		/// <summary>
		/// Float to decimal conversion. Values outside the spin boxes' 0.01..100 range would make
		/// the assignment throw, which is why callers run the C1..C4 check first.
		/// </summary>
		private void Display_Coefficients()
		{
			ud_C1.Value = (decimal)C1;
			ud_C2.Value = (decimal)C2;
			ud_C3.Value = (decimal)C3;
			ud_C4.Value = (decimal)C4;
		}

		private void Apply_Autorised()
		{
			ud_C1.Enabled = true;
			ud_C2.Enabled = true;
			ud_C3.Enabled = true;
			ud_C4.Enabled = true;
			bn_ApplyPID.Enabled = true;
		}

		private void Apply_UnAutorised()
		{
			ud_C1.Enabled = false;
			ud_C2.Enabled = false;
			ud_C3.Enabled = false;
			ud_C4.Enabled = false;
			bn_ApplyPID.Enabled = false;
		}

		/// <summary>
		/// Shrinking the form by Panel2's height collapses Panel2, since Panel1 is fixed; the
		/// toggle label then shows the "view" glyph.
		/// </summary>
		private int ParamMoteur_Hide()
		{
			base.Height = H_Initial - sc_Main.Panel2.Height;
			FL_ParamMoteurIsVisible = false;
			l_OpenPannel.Text = ph_View.Text;
			return 1;
		}

		private int ParamMoteur_View()
		{
			base.Height = H_Initial;
			FL_ParamMoteurIsVisible = true;
			l_OpenPannel.Text = ph_Hide.Text;
			return 1;
		}

		/// <summary>
		/// Lets the owner unlock editing and Apply without rereading values.
		/// </summary>
		public void ApplyEnable()
		{
			Apply_Autorised();
		}

		public void Rdp_Refresh()
		{
			RefreshAllData();
		}

		/// <summary>
		/// Returns false and shows the warning panel when the selected condition fails. An
		/// identifier that no case matches returns true with no warning. Gain checks test only for
		/// exact zero; the ratio checks are inclusive at 0.01 and 100.
		/// </summary>
		private bool Check(int _whatToCheck, int _about)
		{
			bool result = true;
			switch (_whatToCheck)
			{
			case __REF_Check_KPihm__:
				if (Kp_I_ihm == 0f || Kp_S_ihm == 0f)
				{
					result = false;
				}
				break;
			case __REF_Check_KPmibl__:
				if (Kp_I_mibl == 0f || Kp_S_mibl == 0f)
				{
					result = false;
				}
				break;
			case __REF_Check_KQihm__:
				if (KisurKp_I_ihm == 0f || KisurKp_S_ihm == 0f)
				{
					result = false;
				}
				break;
			case __REF_Check_KQmibl__:
				if (KisurKp_I_mibl == 0f || KisurKp_S_mibl == 0f)
				{
					result = false;
				}
				break;
			case __REF_Check_C1aC4__:
				if (C1 >= 0.01 && C2 >= 0.01 && C3 >= 0.01 && C4 >= 0.01 && C1 <= 100.0 && C2 <= 100.0 && C3 <= 100.0 && C4 <= 100.0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
				break;
			case __APP_Check_KP__:
				if (Kp_I_mibl == 0f || Kp_S_mibl == 0f)
				{
					result = false;
				}
				break;
			case __APP_Check_KQ__:
				if (KisurKp_I_mibl == 0f || KisurKp_S_mibl == 0f)
				{
					result = false;
				}
				break;
			case __APP_Check_C1aC4__:
				if (C1 >= 0.01 && C2 >= 0.01 && C3 >= 0.01 && C4 >= 0.01 && C1 <= 100.0 && C2 <= 100.0 && C3 <= 100.0 && C4 <= 100.0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
				break;
			}
			if (!result)
			{
				// Read-time failures (__FORREFRESH__) are shown in red and ask for reprogramming or
				// a factory reset. Failures after Apply (__FORAPPLY__) are shown in orange and reveal
				// the Refresh button, which reloads the drive's values.
				switch (_about)
				{
				// Sets the red panel's instruction line, then picks a message naming which group
				// failed.
				case __FORREFRESH__:
					p_Warming.BackColor = Color.Red;
					l_consigne.Text = "une reprogammation moteur ou un reset Usine est nécessaire ";
					switch (_whatToCheck)
					{
					case __REF_Check_KPihm__:
						l_warning.Text = " défaut sur les Kp ihm ";
						break;
					case __REF_Check_KPmibl__:
						l_warning.Text = " défaut sur les Kp mibl ";
						break;
					case __REF_Check_KQihm__:
						l_warning.Text = " défaut sur les Kq ihm ";
						break;
					case __REF_Check_KQmibl__:
						l_warning.Text = " défaut sur les Kq mibl ";
						break;
					case __REF_Check_C1aC4__:
						l_warning.Text = " défaut sur les C1..C4 ";
						break;
					}
					p_Warming.Visible = true;
					break;
				// Every apply-time failure shows the same message; Refresh becomes visible so the
				// user can request the drive's values again.
				case __FORAPPLY__:
					p_Warming.BackColor = Color.Orange;
					l_consigne.Text = "le 'REFRESH' est nécessaire pour recharger les dernières valeurs stables";
					bn_Refresh.Visible = true;
					switch (_whatToCheck)
					{
					case __APP_Check_KP__:
					case __APP_Check_KQ__:
					case __APP_Check_C1aC4__:
						l_warning.Text = " Valeurs calculées au-delà des limites de fonctionnement ";
						break;
					}
					p_Warming.Visible = true;
					break;
				}
			}
			return result;
		}
	}
}
