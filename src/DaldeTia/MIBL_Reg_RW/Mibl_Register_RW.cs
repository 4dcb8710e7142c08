/*
 * Builds, inside a host panel, a WinForms editor for one 32-bit value tied to a register number
 * from 00 to FF. The value can be shown in eight views: hexadecimal, bits, unsigned or signed
 * 32-bit, four unsigned or signed bytes, and two unsigned or signed 16-bit words. The constructor
 * calls Install_Control to create the controls and timers, then BuildVisuel, which shows one
 * view's panel and fills it from Input_Value through DisplayValue. Typed text passes the
 * per-format key filter in KeyIsPressed, then ValueChanged checks it with CheckValue, records
 * errors in Erreur_Groupe (which gates the Send button) and rebuilds Input_Value with Get_Value.
 * Everything sent outward goes through the ParentNotify_ delegate as a code, the register and a
 * value; a new value comes in through the Data setter, which also ends the waiting state that a
 * register change starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace DaldeTia.MIBL_Reg_RW
{
    /// <summary>
    /// Format, LastFormat and Input_Value are the state the methods share: Format picks the visible
    /// panel and the parse rules, LastFormat tells BuildVisuel which panel to hide, and Input_Value
    /// keeps the 32-bit pattern, so switching views shows the same bits in another form.
    /// </summary>
    internal class Mibl_Register_RW
    {
        /// <summary>
        /// Callback into the owner. This class passes 0x2420 with the register from both timers,
        /// 0x2024 with the register and the value from Send, and 25369 with text from Output; the
        /// second and third arguments are zero when unused.
        /// </summary>
        internal delegate void MiblRegRW_Notify (int WhatToDo_ , int Reg_ , int Data_ , string Texte_ );


        #region "Constants propres à la classe"

        /// <summary>
        /// The default register.
        /// </summary>
        internal const int __REF_DEFAULT__ = 0x41;
        
        /// <summary>
        /// Each format code is also an index into What and Tbl_Panel and a value of ud_Format, so
        /// the order must stay aligned; for example What[__WORD__] is "USHORT" and
        /// Tbl_Panel[__WORD__] is p_Ushort. __NONE__ (0) has no panel.
        /// </summary>
        const int __NONE__ = 0x000, __HEXA__ = 0x001, __BIT__ = 0x002, __UINT__ = 0x003, __INT__ = 0x004, __BYTE__ = 0x005, __SBYTE__ = 0x006, __WORD__ = 0x007, __SWORD__ = 0x008;
        /// <summary>
        /// Limits of the ud_Format spinner, which runs from 0 to 9. Format_UpDown turns 9 into HEXA
        /// and 0 into SWORD, so the spinner wraps round the eight real formats: stepping up from
        /// SWORD (8) reaches 9 and lands on HEXA (1).
        /// </summary>
        const int __SEUIL_BAS = 0x00, __SEUIL_HAUT = 0x009;
        /// <summary>
        /// Codes for Scan(). STOP turns the timer off and also unchecks and disables the checkbox.
        /// START enables and checks the box and runs the timer. INACTIF turns the timer off and
        /// unchecks the box but leaves it enabled, so the user can turn scanning on again.
        /// </summary>
        const int __SCAN_STOP__ = 0x101;
        const int __SCAN_START__ = 0x201;
        const int __SCAN_INACTIF__ = 0x301;

        const int __SCAN_DELAY__ = 2000;    // le délai de rafraichissement pour le timer.
        const int __REG_DELAY__ = 500;    // le délai pour détecter une stabilité du registre choisi

        /// <summary>
        /// Codes that the 32-bit viewer passes to Notify_From32bits. They are compared only there,
        /// so matching the numeric value of a scan code does not clash.
        /// </summary>
        internal const int __NTY_VWR32B_MOUSE_IS_DOWN__ = 0x200;
        internal const int __NTY_VWR32B_ASK__FOR_DEBUG__ = 0x201;

        #endregion

        /// <summary>
        /// One slot per input box position in the current view, each 0 or 1. Single-box views use
        /// slot 0, byte views use slots 0 to 3 and word views use slots 0 and 1. Any non-zero slot
        /// disables Send and stops ValueChanged from updating Input_Value.
        /// </summary>
        internal int[] Erreur_Groupe;
        Panel p_origine;
        /// <summary>
        /// Indexed by format code. Slot 0 stays null, so LastFormat and Format must never be
        /// __NONE__ when BuildVisuel indexes it.
        /// </summary>
        Panel[] Tbl_Panel;
        int[] Liste = new int[] { __NONE__ , __HEXA__ , __BIT__ , __UINT__ , __INT__ , __BYTE__ , __SBYTE__ , __WORD__ , __SWORD__ };
        /// <summary>
        /// Display names indexed by format code. BuildVisuel writes one of them into tb_Format.
        /// </summary>
        string[] What = new string[] { "none", "HEXA", "BIT", "UINT", "INT", "BYTE", "SBYTE", "USHORT", "SHORT" };
        internal MiblRegRW_Notify ParentNotify_;
        /// <summary>
        /// Created in the constructor over lb_32bits_holder. The BIT view reads the value through
        /// its Get and writes it through its Set.
        /// </summary>
        internal MIBL_Viewer32bits view32bits;

        Panel p_Hexa;
        Panel p_Bit;
        Panel p_Uint;
        Panel p_Int;
        Panel p_Byte;
        Panel p_Sbyte;
        Panel p_Ushort;
        Panel p_Short;
        Label l_registre;
        NumericUpDown ud_registre;
        Label l_format;
        TextBox tb_Format;
        NumericUpDown ud_Format;
        CheckBox ck_AutoScan;
        Button bn_send;
        Label lb_32bits_holder;
        TextBox tb_Hex;
        TextBox tb_DWord;
        TextBox tb_DWord_Signe;
        TextBox tb_O_4;
        TextBox tb_O_3;
        TextBox tb_O_2;
        TextBox tb_O_1;
        TextBox tb_O_s_4;
        TextBox tb_O_s_3;
        TextBox tb_O_s_2;
        TextBox tb_O_s_1;
        TextBox tb_W_2;
        TextBox tb_W_1;
        TextBox tb_W_s_2;
        TextBox tb_W_s_1;
        ErrorProvider ep;
        Timer Scan_Timer;
        Timer NewReg_Timer;

        /// <summary>
        /// True at start and after each register notification. The next register change then
        /// rebuilds the view in HEXA with the waiting placeholder and clears the flag, so further
        /// changes before the timer fires do not rebuild it again.
        /// </summary>
        internal bool f_NeedReinitFormat;
        /// <summary>
        /// Register number from ud_registre, 0 to 255, passed with every notification.
        /// </summary>
        internal int Register;
        internal int Format;
        /// <summary>
        /// Starts at HEXA because p_Hexa is the only panel created visible, so the first
        /// BuildVisuel hides the right one.
        /// </summary>
        internal int LastFormat;
        /// <summary>
        /// The shared value as an int, bit for bit. It is written by the Data setter, by
        /// ValueChanged when there is no error, and by a mouse press in the bit viewer.
        /// </summary>
        internal int Input_Value;

        internal int WhoIam
        {
            get { return Register; }
        }

        /// <summary>
        /// Write-only entry for a new value. DisplayValue is called with WaitForData false, so if a
        /// waiting BuildVisuel had locked ud_Format, this unlocks it and starts auto scan; for
        /// example, setting Data to 0x12345678 in HEXA shows "12345678" and resumes scanning.
        /// </summary>
        internal int Data
        {
            set
            {
                Input_Value = value;
                DisplayValue(Format, Input_Value, false);
            }
        }

        /// <summary>
        /// Stops the scan timer and unchecks Auto Scan without disabling the checkbox.
        /// </summary>
        internal void NoScan()
        {
            Scan(__SCAN_INACTIF__);
        }

        #region "Constructor"

        /// <summary>
        /// The order matters. Install_Control creates the panels, ErrorProvider, button and label
        /// that the later steps use, so it must run before Tbl_Panel is filled, before Reset_Error
        /// and before the viewer is built. BuildVisuel runs last with WaitForData true: it stops
        /// scanning, shows the placeholder and locks the format spinner until Data is set. Enabling
        /// NewReg_Timer then notifies the owner of InitialReg 500 ms later.
        /// </summary>
        public Mibl_Register_RW(Panel ph, MiblRegRW_Notify ptr, int InitialReg = __REF_DEFAULT__)
        {
            p_origine = ph;
            ParentNotify_ = ptr;
            Register = InitialReg;
            // Four slots, one for each byte box in the largest view.
            Erreur_Groupe = new int[4];
            f_NeedReinitFormat = true;
            Tbl_Panel = new Panel[9];
            Tbl_Panel[__NONE__] = null;
            // p_Hexa is never set invisible in Install_Control, so the first BuildVisuel starts by
            // hiding it.
            LastFormat = __HEXA__;
            Install_Control(p_origine);
            Tbl_Panel[__HEXA__] = p_Hexa;
            Tbl_Panel[__BIT__] = p_Bit;
            Tbl_Panel[__UINT__] = p_Uint;
            Tbl_Panel[__INT__] = p_Int;
            Tbl_Panel[__BYTE__] = p_Byte;
            Tbl_Panel[__SBYTE__] = p_Sbyte;
            Tbl_Panel[__WORD__] = p_Ushort;
            Tbl_Panel[__SWORD__] = p_Short;
            Reset_Error();
            // The viewer reports mouse presses and debug text back through Notify_From32bits.
            view32bits = new MIBL_Viewer32bits(lb_32bits_holder, new MIBL_Viewer32bits.NotifyParent(Notify_From32bits));
            // Set before BuildVisuel because writing the placeholder into tb_Hex raises
            // ValueChanged, which checks the text against Format, and the HEXA rule accepts the
            // placeholder.
            Format = __HEXA__;
            Input_Value = 0;
            // ud_Format holds 1 at this point, so this builds the HEXA view.
            BuildVisuel(What[(int)ud_Format.Value ], (int)ud_Format.Value, true);
            // Starts the one-shot delay that ends in Register_Timer_Tick sending 0x2420 for the
            // initial register.
            NewReg_Timer.Enabled = true;
        }
        #endregion

        internal void Output (string Texte)
        {
            ParentNotify_  (25369,0,0,Texte);    //  25369 -> _MSG_OUTPUT_TO_TERMINAL_
        }

        /// <summary>
        /// A press in the bit viewer stops auto scan and copies the viewer's bits into Input_Value,
        /// so a later format switch shows the edited bits. Debug text from the viewer is passed on
        /// through Output.
        /// </summary>
        internal void Notify_From32bits (int WhatTodo, string Untexte_)
        {
            if (WhatTodo == __NTY_VWR32B_MOUSE_IS_DOWN__)
            {
                Scan(__SCAN_INACTIF__);
                // The uint to int cast keeps the bit pattern in the default unchecked context, so
                // 0xFFFFFFFF becomes -1.
                this.Input_Value = (int)view32bits.Get;
            }
            if (WhatTodo == __NTY_VWR32B_ASK__FOR_DEBUG__)
            {
                Output(Untexte_);
            }
        }

        #region "Install_Control"

        /// <summary>
        /// Creates every control, both timers and the error provider, wires their events and adds
        /// them to ph, which is fixed at 786 by 80. Only p_Hexa starts visible; the other seven
        /// format panels are hidden until BuildVisuel shows one of them.
        /// </summary>
        internal void Install_Control(Panel ph)
        {
            ph.BorderStyle = BorderStyle.FixedSingle;
            ph.Width = 786;
            ph.Height = 80;

            // Shows blinking icons next to rejected boxes; Traitement_Erreur sets the messages and
            // Reset_Error clears them.
            this.ep = new ErrorProvider();
            ep.BlinkRate = 250;
            ep.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;

            // Starts off. It is turned on only by the Auto Scan click or by Scan(__SCAN_START__).
            this.Scan_Timer = new Timer ();
            Scan_Timer.Interval = __SCAN_DELAY__ ;
            Scan_Timer.Enabled = false;
            Scan_Timer.Tick += new EventHandler(Scan_Tick);

            // Enabled is not set here; the constructor and ReStart_TimerReg turn it on, and each
            // tick turns it off again.
            this.NewReg_Timer = new Timer ();
            NewReg_Timer.Interval  = __REG_DELAY__ ;
            NewReg_Timer.Tick += new EventHandler(Register_Timer_Tick);

            // ud_Register

            this.ud_registre = new NumericUpDown ();
            this.ud_registre.BackColor = System.Drawing.SystemColors.Control;
            this.ud_registre.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ud_registre.Font = new System.Drawing.Font("Consolas", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ud_registre.ForeColor = System.Drawing.Color.ForestGreen;
            // Hexadecimal display with a maximum of 255, so registers run from 00 to FF.
            this.ud_registre.Hexadecimal = true;
            this.ud_registre.Location = new System.Drawing.Point(4, 17);
            this.ud_registre.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ud_registre.Name = "ud_registre";
            this.ud_registre.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ud_registre.Size = new System.Drawing.Size(55, 47);
            this.ud_registre.TabIndex = 0;
            this.ud_registre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // As with the other controls below, the initial Value or Text is set before the
            // handler is attached, so building the controls raises none of the handlers.
            this.ud_registre.Value = this.Register ;
            // Spinner changes arrive through ValueChanged and typed keys through KeyUp. Both go to
            // Register_Change, which restarts the 500 ms delay each time.
            this.ud_registre.ValueChanged += new System.EventHandler(this.Register_UpDown);
            this.ud_registre.KeyPress +=  new System.Windows.Forms.KeyPressEventHandler (this.Register_KeyPress );
            this.ud_registre.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Register_KeyUp);

            // tb_Format

            this.tb_Format = new System.Windows.Forms.TextBox();
            this.tb_Format.BackColor = System.Drawing.SystemColors.Control;
            this.tb_Format.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Format.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Format.Location = new System.Drawing.Point(67, 24);
            this.tb_Format.Margin = new System.Windows.Forms.Padding(10, 3, 0, 3);
            this.tb_Format.Name = "tb_Format";
            this.tb_Format.Size = new System.Drawing.Size(98, 32);
            this.tb_Format.TabIndex = 10;
            // Placeholder text only; BuildVisuel writes the current format name in the
            // constructor.
            this.tb_Format.Text = What[__WORD__];
            this.tb_Format.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // tb_Hex

            this.tb_Hex = new System.Windows.Forms.TextBox();
            this.tb_Hex.BackColor = System.Drawing.Color.Silver;
            this.tb_Hex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Hex.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Hex.Location = new System.Drawing.Point(10, 0);
            // Eight hex digits cover 32 bits. Because of this limit, KeyIsPressed types over
            // digits in a full field instead of inserting.
            this.tb_Hex.MaxLength = 8;
            this.tb_Hex.Name = "tb_Hex";
            this.tb_Hex.Size = new System.Drawing.Size(127, 39);
            this.tb_Hex.TabIndex = 4;
            // Each input box carries a distinct numeric tag from 1963 to 1977. Input_KeyPress
            // requires one, and Traitement_Erreur maps it to its box and error slot, so a new box
            // needs a new tag and a new case there.
            this.tb_Hex.Tag = "1963";
            // Replaced by DisplayValue or the placeholder before the view is used.
            this.tb_Hex.Text = "12345678";
            this.tb_Hex.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_Hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);

            // bn_send

            this.bn_send = new System.Windows.Forms.Button();
            this.bn_send.Dock = System.Windows.Forms.DockStyle.Right;
            this.bn_send.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bn_send.Location = new System.Drawing.Point(691, 0);
            this.bn_send.Name = "bn_send";
            this.bn_send.Size = new System.Drawing.Size(73, 78);
            this.bn_send.TabIndex = 5;
            this.bn_send.Text = "Send";
            this.bn_send.UseVisualStyleBackColor = true;
            this.bn_send.Click += new System.EventHandler(this.Bn_send_Click);

            // ud_Format

            this.ud_Format = new NumericUpDown ();
            this.ud_Format.BackColor = System.Drawing.SystemColors.Control;
            this.ud_Format.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ud_Format.Font = new System.Drawing.Font("Consolas", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ud_Format.ForeColor = System.Drawing.Color.ForestGreen;
            this.ud_Format.Hexadecimal = true;
            this.ud_Format.Location = new System.Drawing.Point(165, 17);
            // The maximum is 9, one step past SWORD, so Format_UpDown can see the spinner move
            // beyond the last format and wrap it.
            this.ud_Format.Maximum = new decimal(new int[] {
            __SEUIL_HAUT,
            0,
            0,
            0});
            this.ud_Format.Name = "ud_Selection";
            this.ud_Format.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ud_Format.Size = new System.Drawing.Size(16, 47);
            this.ud_Format.TabIndex = 9;
            // Starts at 1 (HEXA), matching the format the constructor builds first.
            this.ud_Format.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_Format.ValueChanged += new System.EventHandler(this.Format_UpDown);

            // tb_DWord

            this.tb_DWord = new System.Windows.Forms.TextBox();
            this.tb_DWord.BackColor = System.Drawing.Color.Silver;
            this.tb_DWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_DWord.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_DWord.Location = new System.Drawing.Point(10, 0);
            // Ten characters fit 4294967295, the largest uint.
            this.tb_DWord.MaxLength = 10;
            this.tb_DWord.Name = "tb_DWord";
            this.tb_DWord.Size = new System.Drawing.Size(157, 39);
            this.tb_DWord.TabIndex = 11;
            this.tb_DWord.Tag = "1964";
            this.tb_DWord.Text = "4294967295";
            this.tb_DWord.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_DWord.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_DWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_DWord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // lb_32bits_holder

            this.lb_32bits_holder = new System.Windows.Forms.Label();
            this.lb_32bits_holder.Location = new System.Drawing.Point(0, 4);
            this.lb_32bits_holder.Name = "lb_placeholder";
            this.lb_32bits_holder.Size = new System.Drawing.Size(13, 13);
            this.lb_32bits_holder.TabIndex = 13;
            this.lb_32bits_holder.Text = "n";

            // tb_4

            tb_O_4 = new TextBox();
            this.tb_O_4.BackColor = System.Drawing.Color.Silver;
            this.tb_O_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_O_4.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The byte boxes run left to right from tb_O_4 (x 10) to tb_O_1 (x 238), so the most
            // significant byte is on the left, matching the weights in Get_Value. Three characters
            // fit 255.
            this.tb_O_4.Location = new System.Drawing.Point(10, 0);
            this.tb_O_4.Margin = new System.Windows.Forms.Padding(0);
            this.tb_O_4.MaxLength = 3;
            this.tb_O_4.Name = "tb_O_4";
            this.tb_O_4.Size = new System.Drawing.Size(52, 39);
            this.tb_O_4.TabIndex = 20;
            this.tb_O_4.Tag = "1969";
            this.tb_O_4.Text = "255";
            this.tb_O_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_O_4.WordWrap = false;
            this.tb_O_4.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_O_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_O_4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // tb_W_2

            tb_W_2 = new TextBox();
            this.tb_W_2.BackColor = System.Drawing.Color.Silver;
            this.tb_W_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_W_2.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_W_2.Location = new System.Drawing.Point(10, 0);
            this.tb_W_2.Margin = new System.Windows.Forms.Padding(0);
            // Five characters fit 65535. tb_W_2 sits left of tb_W_1 and holds the high word.
            this.tb_W_2.MaxLength = 5;
            this.tb_W_2.Name = "tb_W_2";
            this.tb_W_2.Size = new System.Drawing.Size(83, 39);
            this.tb_W_2.TabIndex = 25;
            this.tb_W_2.Tag = "1975";
            this.tb_W_2.Text = "65535";
            this.tb_W_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_W_2.WordWrap = false;
            this.tb_W_2.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_W_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_W_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // tb_O_s_4

            tb_O_s_4 = new TextBox();
            this.tb_O_s_4.BackColor = System.Drawing.Color.Silver;
            this.tb_O_s_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_O_s_4.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_O_s_4.Location = new System.Drawing.Point(10, 0);
            this.tb_O_s_4.Margin = new System.Windows.Forms.Padding(0);
            // Four characters fit a sign and three digits, as in "+127" or "-128".
            this.tb_O_s_4.MaxLength = 4;
            this.tb_O_s_4.Name = "tb_O_s_4";
            this.tb_O_s_4.Size = new System.Drawing.Size(66, 39);
            this.tb_O_s_4.TabIndex = 29;
            this.tb_O_s_4.Tag = "1973";
            this.tb_O_s_4.Text = "+127";
            this.tb_O_s_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_O_s_4.WordWrap = false;
            this.tb_O_s_4.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_O_s_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_O_s_4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // tb_W_s_2

            tb_W_s_2 = new TextBox();
            this.tb_W_s_2.BackColor = System.Drawing.Color.Silver;
            this.tb_W_s_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_W_s_2.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_W_s_2.Location = new System.Drawing.Point(10, 0);
            this.tb_W_s_2.Margin = new System.Windows.Forms.Padding(0);
            // Six characters fit "-32768".
            this.tb_W_s_2.MaxLength = 6;
            this.tb_W_s_2.Name = "tb_W_s_2";
            this.tb_W_s_2.Size = new System.Drawing.Size(93, 39);
            this.tb_W_s_2.TabIndex = 30;
            this.tb_W_s_2.Tag = "1977";
            this.tb_W_s_2.Text = "-32768";
            this.tb_W_s_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_W_s_2.WordWrap = false;
            this.tb_W_s_2.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_W_s_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_W_s_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // tb_O_3

            tb_O_3 = new TextBox();
            this.tb_O_3.BackColor = System.Drawing.Color.Silver;
            this.tb_O_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_O_3.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_O_3.Location = new System.Drawing.Point(86, 0);
            this.tb_O_3.Margin = new System.Windows.Forms.Padding(0);
            this.tb_O_3.MaxLength = 3;
            this.tb_O_3.Name = "tb_O_3";
            this.tb_O_3.Size = new System.Drawing.Size(52, 39);
            this.tb_O_3.TabIndex = 34;
            this.tb_O_3.Tag = "1968";
            this.tb_O_3.Text = "255";
            this.tb_O_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_O_3.WordWrap = false;
            this.tb_O_3.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_O_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_O_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // tb_O_2

            tb_O_2 = new TextBox();
            this.tb_O_2.BackColor = System.Drawing.Color.Silver;
            this.tb_O_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_O_2.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_O_2.Location = new System.Drawing.Point(162, 0);
            this.tb_O_2.Margin = new System.Windows.Forms.Padding(0);
            this.tb_O_2.MaxLength = 3;
            this.tb_O_2.Name = "tb_O_2";
            this.tb_O_2.Size = new System.Drawing.Size(52, 39);
            this.tb_O_2.TabIndex = 35;
            this.tb_O_2.Tag = "1967";
            this.tb_O_2.Text = "255";
            this.tb_O_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_O_2.WordWrap = false;
            this.tb_O_2.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_O_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_O_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // tb_O_1

            tb_O_1 = new TextBox();
            this.tb_O_1.BackColor = System.Drawing.Color.Silver;
            this.tb_O_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_O_1.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_O_1.Location = new System.Drawing.Point(238, 0);
            this.tb_O_1.Margin = new System.Windows.Forms.Padding(0);
            this.tb_O_1.MaxLength = 3;
            this.tb_O_1.Name = "tb_O_1";
            this.tb_O_1.Size = new System.Drawing.Size(52, 39);
            this.tb_O_1.TabIndex = 36;
            this.tb_O_1.Tag = "1966";
            this.tb_O_1.Text = "255";
            this.tb_O_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_O_1.WordWrap = false;
            this.tb_O_1.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_O_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_O_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // p_Byte

            this.p_Byte = new Panel();
            this.p_Byte.Controls.Add(this.tb_O_4);
            this.p_Byte.Controls.Add(this.tb_O_1);
            this.p_Byte.Controls.Add(this.tb_O_3);
            this.p_Byte.Controls.Add(this.tb_O_2);
            // BuildVisuel overwrites Left and Top of whichever panel it shows, so the Location
            // values given to the panels here only hold until then.
            this.p_Byte.Location = new System.Drawing.Point(42, 58);
            this.p_Byte.Margin = new System.Windows.Forms.Padding(0);
            this.p_Byte.Name = "p_BYTE";
            this.p_Byte.Size = new System.Drawing.Size(314, 40);
            this.p_Byte.TabIndex = 37;
            this.p_Byte.Visible = false;

            // tb_O_s_3

            tb_O_s_3 = new TextBox();
            this.tb_O_s_3.BackColor = System.Drawing.Color.Silver;
            this.tb_O_s_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_O_s_3.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_O_s_3.Location = new System.Drawing.Point(98, 0);
            this.tb_O_s_3.Margin = new System.Windows.Forms.Padding(0);
            this.tb_O_s_3.MaxLength = 4;
            this.tb_O_s_3.Name = "tb_O_s_3";
            this.tb_O_s_3.Size = new System.Drawing.Size(66, 39);
            this.tb_O_s_3.TabIndex = 38;
            this.tb_O_s_3.Tag = "1972";
            this.tb_O_s_3.Text = "+127";
            this.tb_O_s_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_O_s_3.WordWrap = false;
            this.tb_O_s_3.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_O_s_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_O_s_3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // tb_O_s_2

            tb_O_s_2 = new TextBox();
            this.tb_O_s_2.BackColor = System.Drawing.Color.Silver;
            this.tb_O_s_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_O_s_2.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_O_s_2.Location = new System.Drawing.Point(186, 0);
            this.tb_O_s_2.Margin = new System.Windows.Forms.Padding(0);
            this.tb_O_s_2.MaxLength = 4;
            this.tb_O_s_2.Name = "tb_O_s_2";
            this.tb_O_s_2.Size = new System.Drawing.Size(66, 39);
            this.tb_O_s_2.TabIndex = 39;
            this.tb_O_s_2.Tag = "1971";
            this.tb_O_s_2.Text = "+127";
            this.tb_O_s_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_O_s_2.WordWrap = false;
            this.tb_O_s_2.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_O_s_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_O_s_2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // tb_O_s_1

            tb_O_s_1 = new TextBox();
            this.tb_O_s_1.BackColor = System.Drawing.Color.Silver;
            this.tb_O_s_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_O_s_1.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_O_s_1.Location = new System.Drawing.Point(274, 0);
            this.tb_O_s_1.Margin = new System.Windows.Forms.Padding(0);
            this.tb_O_s_1.MaxLength = 4;
            this.tb_O_s_1.Name = "tb_O_s_1";
            this.tb_O_s_1.Size = new System.Drawing.Size(66, 39);
            this.tb_O_s_1.TabIndex = 40;
            this.tb_O_s_1.Tag = "1970";
            this.tb_O_s_1.Text = "+127";
            this.tb_O_s_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_O_s_1.WordWrap = false;
            this.tb_O_s_1.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_O_s_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_O_s_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // p_sbyte

            p_Sbyte = new Panel();
            this.p_Sbyte.Controls.Add(this.tb_O_s_2);
            this.p_Sbyte.Controls.Add(this.tb_O_s_1);
            this.p_Sbyte.Controls.Add(this.tb_O_s_4);
            this.p_Sbyte.Controls.Add(this.tb_O_s_3);
            this.p_Sbyte.Location = new System.Drawing.Point(16, 70);
            this.p_Sbyte.Name = "p_SBYTE";
            this.p_Sbyte.Size = new System.Drawing.Size(361, 40);
            this.p_Sbyte.TabIndex = 41;
            this.p_Sbyte.Visible = false;

            // tb_W_1

            tb_W_1 = new TextBox();
            this.tb_W_1.BackColor = System.Drawing.Color.Silver;
            this.tb_W_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_W_1.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_W_1.Location = new System.Drawing.Point(115, 0);
            this.tb_W_1.Margin = new System.Windows.Forms.Padding(0);
            this.tb_W_1.MaxLength = 5;
            this.tb_W_1.Name = "tb_W_1";
            this.tb_W_1.Size = new System.Drawing.Size(83, 39);
            this.tb_W_1.TabIndex = 42;
            this.tb_W_1.Tag = "1974";
            this.tb_W_1.Text = "65535";
            this.tb_W_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_W_1.WordWrap = false;
            this.tb_W_1.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_W_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_W_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // p_Ushort

            p_Ushort = new Panel();
            this.p_Ushort.Controls.Add(this.tb_W_2);
            this.p_Ushort.Controls.Add(this.tb_W_1);
            this.p_Ushort.Location = new System.Drawing.Point(226, 7);
            this.p_Ushort.Name = "p_USHORT";
            this.p_Ushort.Size = new System.Drawing.Size(218, 40);
            this.p_Ushort.TabIndex = 43;
            this.p_Ushort.Visible = false;

            // tb_W_s_1

            tb_W_s_1 = new TextBox();
            this.tb_W_s_1.BackColor = System.Drawing.Color.Silver;
            this.tb_W_s_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_W_s_1.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_W_s_1.Location = new System.Drawing.Point(125, 0);
            this.tb_W_s_1.Margin = new System.Windows.Forms.Padding(0);
            this.tb_W_s_1.MaxLength = 6;
            this.tb_W_s_1.Name = "tb_W_s_1";
            this.tb_W_s_1.Size = new System.Drawing.Size(93, 39);
            this.tb_W_s_1.TabIndex = 44;
            this.tb_W_s_1.Tag = "1976";
            this.tb_W_s_1.Text = "+32767";
            this.tb_W_s_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_W_s_1.WordWrap = false;
            this.tb_W_s_1.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_W_s_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_W_s_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // p_Short

            p_Short = new Panel();
            this.p_Short.Controls.Add(this.tb_W_s_2);
            this.p_Short.Controls.Add(this.tb_W_s_1);
            this.p_Short.Location = new System.Drawing.Point(236, 10);
            this.p_Short.Name = "p_SHORT";
            this.p_Short.Size = new System.Drawing.Size(236, 40);
            this.p_Short.TabIndex = 45;
            this.p_Short.Visible = false;

            // p_UINT

            this.p_Uint = new Panel();
            this.p_Uint.Controls.Add(this.tb_DWord);
            this.p_Uint.Location = new System.Drawing.Point(187, 35);
            this.p_Uint.Name = "p_UINT";
            this.p_Uint.Size = new System.Drawing.Size(204, 40);
            this.p_Uint.TabIndex = 46;
            this.p_Uint.Visible = false;

            // tb_DWord_Signe

            tb_DWord_Signe = new TextBox();
            this.tb_DWord_Signe.BackColor = System.Drawing.Color.Silver;
            this.tb_DWord_Signe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_DWord_Signe.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_DWord_Signe.Location = new System.Drawing.Point(10, 0);
            // Eleven characters fit "-2147483648".
            this.tb_DWord_Signe.MaxLength = 11;
            this.tb_DWord_Signe.Name = "tb_DWord_Signe";
            this.tb_DWord_Signe.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tb_DWord_Signe.Size = new System.Drawing.Size(170, 39);
            this.tb_DWord_Signe.TabIndex = 47;
            this.tb_DWord_Signe.Tag = "1965";
            this.tb_DWord_Signe.Text = "-2147483648";
            this.tb_DWord_Signe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_DWord_Signe.TextChanged += new System.EventHandler(this.ValueChanged);
            this.tb_DWord_Signe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
            this.tb_DWord_Signe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Input_KeyUp);

            // p_Int

            this.p_Int = new Panel();
            this.p_Int.Controls.Add(this.tb_DWord_Signe);
            this.p_Int.Location = new System.Drawing.Point(197, 26);
            this.p_Int.Name = "p_INT";
            this.p_Int.Size = new System.Drawing.Size(204, 40);
            this.p_Int.TabIndex = 48;
            this.p_Int.Visible = false;

            // p_Hexa

            this.p_Hexa = new System.Windows.Forms.Panel();
            this.p_Hexa.Controls.Add(this.tb_Hex);
            this.p_Hexa.Location = new System.Drawing.Point(207, 17);
            this.p_Hexa.Name = "p_Hexa";
            this.p_Hexa.Size = new System.Drawing.Size(204, 40);
            this.p_Hexa.TabIndex = 49;

            // p_Bit
            this.p_Bit = new Panel();
            // p_Bit hosts the placeholder label that the constructor hands to the bit viewer. At
            // 650 wide it is the reason BuildVisuel widens the host for the BIT view.
            this.p_Bit.Controls.Add(lb_32bits_holder);
            this.p_Bit.Location = new System.Drawing.Point(397, 67);
            this.p_Bit.Name = "p_Bit";
            this.p_Bit.Size = new System.Drawing.Size(650, 30);
            this.p_Bit.TabIndex = 50;
            this.p_Bit.Visible = false;

            // l_registre

            this.l_registre = new Label();
            this.l_registre.AutoSize = true;
            this.l_registre.ForeColor = System.Drawing.Color.Gray;
            this.l_registre.Location = new System.Drawing.Point(1, 4);
            this.l_registre.Name = "l_registre";
            this.l_registre.Size = new System.Drawing.Size(41, 13);
            this.l_registre.TabIndex = 62;
            this.l_registre.Text = "register";

            // l_format

            this.l_format = new Label();
            this.l_format.AutoSize = true;
            this.l_format.ForeColor = System.Drawing.Color.Gray;
            this.l_format.Location = new System.Drawing.Point(123, 4);
            this.l_format.Name = "label4";
            this.l_format.Size = new System.Drawing.Size(36, 13);
            this.l_format.TabIndex = 61;
            this.l_format.Text = "format";

            // ckb_AutoScan

            this.ck_AutoScan = new CheckBox();
            this.ck_AutoScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_AutoScan.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ck_AutoScan.Location = new System.Drawing.Point(571, 29);
            this.ck_AutoScan.Name = "ck_AutoScan";
            this.ck_AutoScan.Size = new System.Drawing.Size(117, 22);
            this.ck_AutoScan.TabIndex = 0;
            this.ck_AutoScan.Text = "Auto Scan";
            this.ck_AutoScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ck_AutoScan.UseVisualStyleBackColor = true;
            this.ck_AutoScan.Click += new System.EventHandler(this.ck_AutoScan_Click);

            // Panels are added at their initial positions; BuildVisuel later moves the shown one
            // to the right of ud_Format.
            ph.Controls.Add(this.ud_registre);
            ph.Controls.Add(this.tb_Format);
            ph.Controls.Add(this.l_registre);
            ph.Controls.Add(this.l_format);
            ph.Controls.Add(this.bn_send);
            ph.Controls.Add(this.p_Ushort);
            ph.Controls.Add(this.ck_AutoScan);
            ph.Controls.Add(this.p_Short);
            ph.Controls.Add(this.p_Bit);
            ph.Controls.Add(this.p_Hexa);
            ph.Controls.Add(this.ud_Format);
            ph.Controls.Add(this.p_Sbyte);
            ph.Controls.Add(this.p_Int);
            ph.Controls.Add(this.p_Byte);
            ph.Controls.Add(this.p_Uint);
        }

        /// <summary>
        /// The register spinner is hexadecimal with a maximum of 255, so at most two digits are
        /// typed. Only 0-9, A-F (65..70) and a-f are accepted. Control keys pass.
        /// </summary>
        internal void Register_KeyPress (System.Object sender,System.Windows.Forms.KeyPressEventArgs e)     //Handles ud_registre.KeyPress
        {
            int c = e.KeyChar ;
            if (c < 32)
            {
                return;
            }
            // With one character, for example "4", one more hex digit is accepted; with two, as in
            // "41", every printable key is swallowed.
            if (ud_registre.Text.Length >= 2)
            {
                e.Handled = true;
                return;
            };
            e.Handled = true;
            if ( ( c >= 48 && c <= 57 ) || (c >= 65 && c <=70) || ( c >=97  && c <= 102) )
            {
                e.Handled = false;
            }
        }

        internal void Register_UpDown(System.Object sender,System.EventArgs e)
        {
            Register_Change();
        }

        internal void Register_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Register_Change();
        }
        /// <summary>
        /// If a notification has gone out since the last change, the view is rebuilt in HEXA with
        /// WaitForData true, which shows the placeholder instead of the previous register's value
        /// and locks the format spinner until Data arrives. Example: spinning 41, 42, 43 quickly
        /// rebuilds once on 41, restarts the delay three times, and sends a single notification for
        /// 43 after 500 ms without changes.
        /// </summary>
        internal void Register_Change ()
        {
            if (this.f_NeedReinitFormat )
            {
                BuildVisuel(What [__HEXA__], __HEXA__, true );
                this.f_NeedReinitFormat = false ;
            }
            Register = (int)ud_registre.Value;
            ReStart_TimerReg();
        }

        /// <summary>
        /// One-shot: the timer stops itself, reports the register with 0x2420, and sets the flag so
        /// the next register change rebuilds the view again.
        /// </summary>
        internal void Register_Timer_Tick (System.Object sender,EventArgs e)
        {
                this.NewReg_Timer.Stop();
                ParentNotify_  (0x2420,Register,0,"");
                f_NeedReinitFormat =true;
        }

        /// <summary>
        /// Turning the timer off and on restarts the countdown from zero, so only a pause of a full
        /// 500 ms lets the tick fire.
        /// </summary>
        internal void ReStart_TimerReg ()
        {
            NewReg_Timer.Enabled = false;
            NewReg_Timer.Interval = __REG_DELAY__;
            NewReg_Timer.Enabled = true;
        }

        /// <summary>
        /// Writing ud_Format.Value inside its own ValueChanged raises this handler again. For
        /// example, from 9 the nested call sees 1 and builds HEXA, then the outer call builds HEXA
        /// again; that second BuildVisuel hides and shows the same panel and redisplays
        /// Input_Value. A normal step redraws Input_Value in the new view, so 0x12345678 moves from
        /// "12345678" to the bytes 18 52 86 120.
        /// </summary>
        internal void Format_UpDown(System.Object sender,System.EventArgs e)
        {
                if (ud_Format.Value == __SEUIL_HAUT) {
                    ud_Format.Value = __HEXA__;
                };
                if (ud_Format.Value == __SEUIL_BAS) {
                    ud_Format.Value = __SWORD__;
                };
                BuildVisuel(What [(int)ud_Format.Value ], (int)ud_Format.Value);

        }

        /// <summary>
        /// Runs for every TextChanged of every input box, including the writes made by
        /// DisplayValue. The sender is checked against the current Format; then, only if no slot is
        /// in error, the whole value is rebuilt from all of that format's boxes. After DisplayValue
        /// writes its last box, Input_Value therefore matches the shown boxes.
        /// </summary>
        internal void ValueChanged(System.Object sender,System.EventArgs e)
        {
            CheckValue(sender, Format);
            if ( ! OnError() )
            {
                uint temp;
                Get_Value( Format, out temp);
                // Keeps the bit pattern, so a uint of 4294967295 is stored as -1.
                Input_Value = (int) temp;
            }
        }

        /// <summary>
        /// A box without a tag is reported through Output and its key is not filtered. A tag that
        /// is not a positive number parses as 0 and also leaves the key unfiltered. Otherwise
        /// KeyIsPressed decides, and true means the key is swallowed.
        /// </summary>
        internal void Input_KeyPress(System.Object sender,System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox Tmp = (TextBox)sender;
            Object TagCode = Tmp.Tag ;
            if ( TagCode == null )
            {
                Output("defaut design : il manque un tag sur " +  Tmp.ToString());
                return;
            }
            int Code;
            int.TryParse (TagCode.ToString () , out Code);
            if (Code > 0)
            {
                e.Handled =  KeyIsPressed(Tmp, Code, e);
            }
        }

        internal void Input_KeyUp(System.Object sender,System.Windows.Forms.KeyEventArgs e)
        {}

        /// <summary>
        /// Returns true to swallow the key. Any keystroke in an input box first stops auto scan.
        /// Control characters such as Backspace pass in every format. Each format block allows
        /// digits, and the signed ones also '+' (43) and '-' (45). A key a block does not allow,
        /// such as a non-hex letter in HEXA, falls through every other block to the final return
        /// true.
        /// </summary>
        internal bool KeyIsPressed (TextBox who,int TagCode,System.Windows.Forms.KeyPressEventArgs e)
        {
            Scan(__SCAN_INACTIF__);
            bool retour = true;
            int c = e.KeyChar;

            if (c < 32)
            {
                retour = false;
                return retour;
            };

            #region "format HEXA"

            if (this.Format == __HEXA__ )
            {
                // MaxLength already limits the text to 8 characters, so this branch only guards
                // text set longer from code.
                if ( who.Text.Length > 8 )
                {
                    return retour ;
                };
                if ( ( c >= 48 && c <= 57 ) || (c >= 65 && c <=70) || ( c >=97  && c <= 102) )
                {
                    retour = false;
                    // A full 8-digit field cannot take an insert because of MaxLength, so the key,
                    // uppercased, replaces the character at the caret. The code writes the new
                    // text itself and returns true so the TextBox does not insert as well.
                    if ( who.Text.Length == 8)
                    {
                        string key = e.KeyChar.ToString().ToUpper ();
                        string Texte_ = who.Text ;
                        int ss = who.SelectionStart;
                        // Cases 0 to 7 rebuild the string with the key at that position; with the
                        // caret at the end (8), the text stays unchanged. Example: "12345678",
                        // caret 2, key 'a' gives "12A45678".
                        switch (ss)
                        {
                            case 0:
                                {
                                    Texte_ = key + Texte_.Substring(1);
                                    retour = true;
                                    break;
                                }

                            case 1:
                                {
                                    Texte_ = Texte_.Substring(0, 1) + key + Texte_.Substring(2); ;
                                    retour = true;
                                    break;
                                }

                            case 2:
                                {
                                    Texte_ = Texte_.Substring(0, 2) + key + Texte_.Substring(3);
                                    retour = true;
                                    break;
                                }
                            case 3:
                                {
                                    Texte_ = Texte_.Substring(0, 3) + key + Texte_.Substring(4);
                                    retour = true;
                                    break;
                                }

                            case 4:
                                {
                                    Texte_ = Texte_.Substring(0, 4) + key + Texte_.Substring(5);
                                    retour = true;
                                    break;
                                }

                            case 5:
                                {
                                    Texte_ = Texte_.Substring(0, 5) + key + Texte_.Substring(6);
                                    retour = true;
                                    break;
                                }

                            case 6:
                                {
                                    Texte_ = Texte_.Substring(0, 6) + key + Texte_.Substring(7);
                                    retour = true;
                                    break;
                                }

                            case 7:
                                {
                                    Texte_ = Texte_.Substring(0, 7) + key;
                                    retour = true;
                                    break;
                                }

                            case 8:
                                {
                                    retour = true;
                                    break;
                                }

                        }   // endswitch

                        // The caret moves past the replaced digit and selects the next one, so the
                        // next key types over it. The Text write raises ValueChanged, which checks
                        // the new value.
                        who.Text = Texte_  ;
                        who.SelectionStart = ss + 1;
                        who.SelectionLength = 1;
                    }   //endif

                    return retour;
                };  // endif
            }   // endif __HEXA__

            #endregion "format HEXA"

            #region "format DWORD"

            if (this.Format == __UINT__ )
            {
                // The length checks in the decimal blocks repeat each box's MaxLength, so within
                // them only the character class decides.
                if (who.Text.Length > 10)
                {
                    return retour;
                };
                if ( c >= 48 && c <=57)
                {
                    retour = false;
                }
                return retour;
            }

            #endregion "format DWORD"

            #region "format INT"

            if (this.Format == __INT__ )
            {
                if (who.Text.Length > 11)
                {
                    return retour;
                };
                if ( c >= 48 && c <=57)
                {
                    retour = false;
                };
                if ( c == 43 )  retour = false;        // plus
                if ( c == 45 )  retour = false;        // moins
                return retour;
            }

            #endregion "format INT"

            #region "format BYTE"

            if (Format == __BYTE__ )
            {
                if (who.Text.Length > 3)
                {
                    return retour;
                };
                if ( c >= 48 && c <=57)
                {
                    retour = false;
                }
                return retour;
            }

            #endregion "format BYTE"

            #region "format SBYTE"

            if (Format == __SBYTE__ )
            {
                if (who.Text.Length > 4)
                {
                    return retour;
                };
                if ( c >= 48 && c <=57)
                {
                    retour = false;
                };
                if ( c == 43 )  retour = false;        // plus
                if ( c == 45 )  retour = false;        // moins
                return retour;
            }

            #endregion "format SBYTE"

            #region "format USHORT"

            if (Format == __WORD__ )
            {
                if (who.Text.Length > 5)
                {
                    return retour;
                };
                if ( c >= 48 && c <=57)
                {
                    retour = false;
                }
                return retour;
            }

            #endregion "format USHORT"

            #region "format SHORT"

            if (Format == __SWORD__ )
            {
                if (who.Text.Length > 6)
                {
                    return retour;
                };
                if ( c >= 48 && c <=57)
                {
                    retour = false;
                };
                if ( c == 43 )  retour = false;        // plus
                if ( c == 45 )  retour = false;        // moins
                return retour;
            }

            #endregion "format SHORT"

            return retour;

        }
        /// <summary>
        /// Correct true clears the sender's error and false sets it. The sender must be a TextBox
        /// whose Tag Traitement_Erreur knows.
        /// </summary>
        internal void SignalError(System.Object sender, bool Correct)
        {
            if (Correct)
            {
                Error_Dec(((TextBox)sender).Tag);
            } else
            {
                Error_Inc(((TextBox)sender).Tag);
            }
        }

        /// <summary>
        /// True when any slot is set; ValueChanged skips updating Input_Value in that case.
        /// </summary>
        internal bool OnError()
        {
            return Erreur_Groupe[0] + Erreur_Groupe[1] + Erreur_Groupe[2] + Erreur_Groupe[3] != 0;
        }

        /// <summary>
        /// Setting an error stores 1 in the slot and shows "out of range"; clearing it stores 0 and
        /// an empty message, which removes the icon. The tag picks the box and the slot. Hex, uint
        /// and int share slot 0; byte boxes _1 to _4 use slots 0 to 3; word boxes _1 and _2 use
        /// slots 0 and 1. Example: "300" in tb_O_3 sets slot 2 and disables Send; changing it to
        /// "30" clears slot 2 and re-enables Send if the other slots are 0.
        /// </summary>
        internal void Traitement_Erreur(System.Object Tagcode, bool INC_or_dec)
        {
            string Erreur;
            int Masque;
            if (INC_or_dec)
            {
                Erreur = "out of range";
                Masque = 1;
            } else
            {
                Erreur = string.Empty ;
                Masque = 0;
            };
            int Code;
            int.TryParse (  Tagcode.ToString () , out Code) ;
            // A tag that fails to parse gives Code 0, which matches no case, so the slots and
            // icons stay as they were, but Send is still recomputed below.
            switch (Code)
            {
                case 1963:
                    {
                        Erreur_Groupe[0] = Masque;
                        ep.SetError (tb_Hex, Erreur);
                        break;
                    }

                case 1964:
                    {
                        Erreur_Groupe[0] = Masque;
                        ep.SetError (tb_DWord, Erreur);
                        break;
                    }

                case 1965:
                    {
                        Erreur_Groupe[0] = Masque;
                        ep.SetError (tb_DWord_Signe , Erreur);
                        break;
                    }

                case 1966:
                    {
                        Erreur_Groupe[0] = Masque;
                        ep.SetError (tb_O_1 , Erreur);
                        break;
                    }

                case 1967:
                    {
                        Erreur_Groupe[1] = Masque;
                        ep.SetError (tb_O_2 , Erreur);
                        break;
                    }

                case 1968:
                    {
                        Erreur_Groupe[2] = Masque;
                        ep.SetError (tb_O_3, Erreur);
                        break;
                    }

                case 1969:
                    {
                        Erreur_Groupe[3] = Masque;
                        ep.SetError (tb_O_4, Erreur);
                        break;
                    }

                case 1970:
                    {
                        Erreur_Groupe[0] = Masque;
                        ep.SetError (tb_O_s_1 , Erreur);
                        break;
                    }

                case 1971:
                    {
                        Erreur_Groupe[1] = Masque;
                        ep.SetError (tb_O_s_2 , Erreur);
                        break;
                    }

                case 1972:
                    {
                        Erreur_Groupe[2] = Masque;
                        ep.SetError (tb_O_s_3 , Erreur);
                        break;
                    }

                case 1973:
                    {
                        Erreur_Groupe[3] = Masque;
                        ep.SetError (tb_O_s_4, Erreur);
                        break;
                    }

                case 1974:
                    {
                        Erreur_Groupe[0] = Masque;
                        ep.SetError (tb_W_1, Erreur);
                        break;
                    }

                case 1975:
                    {
                        Erreur_Groupe[1] = Masque;
                        ep.SetError (tb_W_2, Erreur);
                        break;
                    }

                case 1976:
                    {
                        Erreur_Groupe[0] = Masque;
                        ep.SetError (tb_W_s_1, Erreur);
                        break;
                    }

                case 1977:
                    {
                        Erreur_Groupe[1] = Masque;
                        ep.SetError (tb_W_s_2 , Erreur);
                        break;
                    }

            }

            // Send is enabled only when all four slots are 0.
            Send_Enable(Erreur_Groupe[0] + Erreur_Groupe[1] + Erreur_Groupe[2] + Erreur_Groupe[3]);

        }
        internal void Error_Inc(System.Object Tagcode)
        {
            Traitement_Erreur(Tagcode, true);
        }

        internal void Error_Dec(System.Object Tagcode)
        {
            Traitement_Erreur(Tagcode, false);
        }

        /// <summary>
        /// Zeroes all slots. Send is disabled while waiting for data and enabled otherwise. With a
        /// format given, the error icons of that format's boxes are cleared; formats without a case
        /// here stop after the slots and the Send state.
        /// </summary>
        internal void Reset_Error(int format = __NONE__, bool WAitForData = false)
        {
            Erreur_Groupe[0] = 0;
            Erreur_Groupe[1] = 0;
            Erreur_Groupe[2] = 0;
            Erreur_Groupe[3] = 0;
            Send_Enable(WAitForData ? 1 : 0);
            if (format == __NONE__)
            {
                return;
            }

            switch (format)
            {
                case __UINT__:
                    {
                        ep.SetError(tb_DWord, "");
                        break;
                    }
                case __INT__:
                    {
                        ep.SetError(tb_DWord_Signe, "");
                        break;
                    }
                case __BYTE__:
                    {
                        ep.SetError(tb_O_1, "");
                        ep.SetError(tb_O_2, "");
                        ep.SetError(tb_O_3, "");
                        ep.SetError(tb_O_4, "");
                        break;
                    }
                case __SBYTE__:
                    {
                        ep.SetError(tb_O_s_1, "");
                        ep.SetError(tb_O_s_2, "");
                        ep.SetError(tb_O_s_3, "");
                        ep.SetError(tb_O_s_4, "");
                        break;
                    }
                case __WORD__:
                    {
                        ep.SetError(tb_W_1, "");
                        ep.SetError(tb_W_2, "");
                        break;
                    }
                case __SWORD__:
                    {
                        ep.SetError(tb_W_s_1, "");
                        ep.SetError(tb_W_s_2, "");
                        break;
                    }
            }

        }
        /// <summary>
        /// Reads the value from the current format's boxes rather than from Input_Value and sends
        /// it with 0x2024 and the register. Example: the word boxes 4660 and 22136 give 0x12345678,
        /// sent as 305419896.
        /// </summary>
        internal void Bn_send_Click(System.Object sender,System.EventArgs e)
        {
            uint tmp;
            Get_Value(Format, out tmp);
            ParentNotify_  (0x2024,Register,(int)tmp,"");
        }
        /// <summary>
        /// Callers pass the slot sum, or 1 to force the button off while waiting.
        /// </summary>
        internal void Send_Enable(int Controle = 0)
        {
            bn_send.Enabled = Controle == 0;
        }

        /// <summary>
        /// Only a user click raises Click; Scan() changes Checked from code, so it turns the timer
        /// on or off itself.
        /// </summary>
        internal void ck_AutoScan_Click(System.Object sender,System.EventArgs e)
        {
            Scan_Timer.Enabled = ck_AutoScan.Checked;
        }

        /// <summary>
        /// Stopping and restarting around the notification makes the next tick come a full 2000 ms
        /// after the notification returns.
        /// </summary>
        internal void Scan_Tick(System.Object sender,System.EventArgs e)
        {
            this.Scan_Timer.Stop();
            ParentNotify_  (0x2420,Register,0,"");
            this.Scan_Timer.Start();
        }

        /// <summary>
        /// Codes other than the three scan codes do nothing.
        /// </summary>
        internal void Scan(int Code)
        {
            if (Code == __SCAN_STOP__)
            {

                Scan_Timer.Enabled = false;
                ck_AutoScan.Checked = false;
                ck_AutoScan.Enabled = false;
                return;
            }
            if (Code == __SCAN_START__)
            {
                ck_AutoScan.Enabled = true;
                ck_AutoScan.Checked = true;
                Scan_Timer.Enabled = true;
                return;
            }
            if ( Code == __SCAN_INACTIF__ )
            {
                Scan_Timer.Enabled = false;
                ck_AutoScan.Checked = false;
            }
        }

        /// <summary>
        /// Reassembles the 32-bit value from the given format's boxes. A box that fails to parse,
        /// such as the placeholder or empty text, contributes 0 because TryParse sets its output to
        /// 0 on failure. The result is true in every case.
        /// </summary>
        internal bool Get_Value(int theFormat_, out uint value)
        {
            //  retourne un Bool si l'appelant aurait besoin de cela.
            value = 0;
            switch (theFormat_)
            {
                case __HEXA__:
                    {
                        // HexNumber takes digits without a "0x" prefix; "0000001A" gives 26.
                        uint.TryParse(tb_Hex.Text, System.Globalization.NumberStyles.HexNumber, null, out value); 
                        break;
                    }
                case __BIT__:
                    {
                        value = view32bits.Get;
                        break;
                    }
                case __UINT__:
                    {
                        uint.TryParse(tb_DWord.Text, out value);
                        break;
                    }
                case __INT__:
                    {
                        int tmp1;
                        int.TryParse(tb_DWord_Signe.Text, out tmp1);
                        // The int to uint cast keeps the bits, so "-1" becomes 0xFFFFFFFF.
                        value = (uint) tmp1;
                        break;
                    }
                case __BYTE__:
                    {
                        byte B1;
                        byte.TryParse(tb_O_1.Text, out B1);
                        byte B2;
                        byte.TryParse(tb_O_2.Text, out B2);
                        byte B3;
                        byte.TryParse(tb_O_3.Text, out B3);
                        byte B4;
                        byte.TryParse(tb_O_4.Text, out B4);
                        // Example: bytes 18, 52, 86 and 120 from tb_O_4 down to tb_O_1 give
                        // 0x12345678.
                        value = ((uint)B4 * 0x1000000) + ((uint)B3 * 0x10000) + ((uint)B2 * 0x100) + B1;           // <- ((uint) B4 << 24)  ...  etc   pour fusionner en un entier 32 bit...
                        break;
                    }
                case __SBYTE__:
                    {
                        sbyte S1;
                        sbyte.TryParse(tb_O_s_1.Text, out S1);
                        sbyte S2;
                        sbyte.TryParse(tb_O_s_2.Text, out S2);
                        sbyte S3;
                        sbyte.TryParse(tb_O_s_3.Text, out S3);
                        sbyte S4;
                        sbyte.TryParse(tb_O_s_4.Text, out S4);
                        // Each signed byte is reinterpreted as a byte before weighting, so "-1"
                        // contributes 0xFF and "-123" contributes 0x85.
                        value = ((uint)(byte)S4 * 0x1000000) + ((uint)(byte)S3 * 0x10000) + ((uint)(byte)S2 * 0x100) + (byte)S1;
                        break;
                    }
                case __WORD__:
                    {
                        ushort W1;
                        ushort.TryParse(tb_W_1.Text, out W1);
                        ushort W2;
                        ushort.TryParse(tb_W_2.Text, out W2);
                        value = ((uint) W2 << 16) + W1;
                        break;
                    }
                case __SWORD__:
                    {
                        short SW1;
                        short.TryParse(tb_W_s_1.Text, out SW1);
                        short SW2;
                        short.TryParse(tb_W_s_2.Text, out SW2);
                        // Example: "-1" in tb_W_s_2 and "-2" in tb_W_s_1 give 0xFFFF0000 + 0xFFFE
                        // = 0xFFFFFFFE.
                        value = ((uint) (ushort) SW2 << 16) + (ushort) SW1;
                        break;
                    }

            }
            return true;    // inutile aussi mais au cas ou...
        }


        /// <summary>
        /// Validity comes from TryParse on the box's type, so the range is that type's range: "256"
        /// fails for BYTE, "-129" fails for SBYTE, "+127" passes, and empty text fails in every
        /// decimal format.
        /// </summary>
        internal void CheckValue(System.Object Who, int WhatIsIt)
        {
             string Input_Text = ((TextBox)Who).Text ;
            switch (WhatIsIt)
            {
                case __HEXA__:
                        {
                            // The waiting placeholder counts as valid, so writing it never raises
                            // an error icon.
                            if (Input_Text == ". . . . ") {
                                SignalError(Who, true);
                                break;
                            };
                            int hex_value;
                            Boolean success;
                            // With HexNumber, int accepts up to eight digits, and "FFFFFFFF"
                            // parses as -1.
                            success = int.TryParse (Input_Text,System.Globalization.NumberStyles.HexNumber, null , out hex_value);

                            if (success)
                            {
                                if (Input_Text.Length != 0x8)
                                {
                                    // A valid entry shorter than 8 digits is padded, for example
                                    // "1A" becomes "0000001A". This write raises TextChanged
                                    // again, and the second pass finds 8 characters and leaves the
                                    // text as it is.
                                    tb_Hex.Text = hex_value.ToString("X8");
                                };
                            };
                            SignalError(Who, success);
                            break;
                        }

                    case __UINT__:
                        {
                            uint Temp;
                            SignalError(Who, uint .TryParse(Input_Text , out Temp));
                            break;
                        }

                    case __INT__:
                        {
                            int Temp;
                            SignalError(Who , int .TryParse ( Input_Text , out Temp));
                            break;
                        }

                    case __BYTE__:
                        {
                            byte Temp;
                            SignalError(Who , byte .TryParse ( Input_Text , out Temp));
                            break;
                        }

                    case __SBYTE__:
                        {
                            sbyte Temp;
                            SignalError(Who, sbyte .TryParse ( Input_Text , out Temp));
                            break;
                        }

                    case __WORD__:
                        {

                            ushort Temp;
                            SignalError(Who, ushort .TryParse ( Input_Text , out Temp));
                            break;
                        }

                    case __SWORD__:
                       {
                            Int16 Temp;
                            SignalError(Who, Int16 .TryParse ( Input_Text , out Temp));
                            break;
                        }
            }


        }

        #endregion "Install_Control"

        #region "BuildVisuel"

        /// <summary>
        /// texte_ is the name shown in tb_Format and whattodo_ the format code. With WaitForData
        /// true, scanning stops, the placeholder is shown, ud_Format is set to the format and
        /// locked, and Send stays disabled until DisplayValue is called without waiting. The panel
        /// of LastFormat is hidden, the new one is placed right of ud_Format and shown, its boxes
        /// are filled, and its error state is reset.
        /// </summary>
        internal void BuildVisuel (string texte_ , int whattodo_ , bool WaitForData=false)
        {
            if (WaitForData)
            {
                Scan(__SCAN_STOP__);
                tb_Hex.Text=". . . . ";
                // When the value differs from the current one, this assignment raises
                // Format_UpDown, which enters BuildVisuel again before the rest of this call runs;
                // the spinner is locked only after it, so that nested call does not unlock it.
                ud_Format.Value = whattodo_ ;
                ud_Format.Enabled = false;
            };
            tb_Format.Text = texte_ ;
            Format =  whattodo_ ;
            // When Format equals LastFormat, the same panel is hidden here and shown again below.
            Tbl_Panel[LastFormat].Visible = false;
            if (Format != __BIT__ )
            {
                // Top 0x13 is 19, and the panel starts 2 pixels right of ud_Format; with Left 165
                // and Width 16 that is 183. The host is set to 0x2FE (766) wide.
                int top = 0x13;
                int left = ud_Format.Left +ud_Format.Width + 0x02;
                if (Tbl_Panel[Format].Left != left) Tbl_Panel[Format].Left = left;
                if (Tbl_Panel[Format].Top != top) Tbl_Panel[Format].Top = top;
                this.ck_AutoScan.Top = top + 0x0A;
                this.p_origine.Width = 0x2FE;
            }
            else
            {
                // The 30-pixel-high bit panel is centred on ud_Format: with Top 17 and Height 47
                // this gives 17 + 23 - 15 = 25, and the checkbox goes 20 pixels higher at 5. The
                // host widens to 0x398 (920) to fit the 650-pixel panel.
                int top = this.ud_Format.Top + this.ud_Format.Height / 2 - 0x0F ;
                int left = ud_Format.Left + ud_Format.Width ;
                if ( Tbl_Panel[Format].Left != left) Tbl_Panel[Format].Left = left;
                if (Tbl_Panel[Format].Top != top) Tbl_Panel[Format].Top = top;
                this.ck_AutoScan.Top = top -0x0F - 0x05 ;
                this.p_origine.Width = 0x398;
            }
            Tbl_Panel[Format].Visible = true;
            DisplayValue(Format, Input_Value, WaitForData);
            Reset_Error(Format, WaitForData);
            LastFormat = Format;
        }

        /// <summary>
        /// Without waiting, a locked ud_Format marks the end of a waiting period: it is unlocked
        /// and auto scan starts. With waiting, only tb_Hex gets the placeholder and nothing else is
        /// written. Otherwise Data is split into the boxes of the given format; each write raises
        /// ValueChanged, which checks it under the current Format.
        /// </summary>
        internal void DisplayValue(int WhatToDo, int Data, bool WaitForData = false)
        {
            if (!WaitForData)
            {
                if(!ud_Format.Enabled)
                {
                    ud_Format.Enabled = true;
                    Scan(__SCAN_START__);
                }
            }
            if (WaitForData)
            {
                tb_Hex.Text = ". . . . ";
                return;
            }

            switch (WhatToDo )
            {

                case __HEXA__:
                        {
                            tb_Hex.Text = Data.ToString("X8");
                            break;
                        }
                    case __BIT__:
                        {
                            view32bits.Set = Data;
                            break;
                        }

                    case __UINT__:
                        {
                            // The cast reinterprets the bits, so -1 is shown as 4294967295.
                            tb_DWord.Text = ((uint)Data).ToString();
                            break;
                        }

                    case __INT__:
                        {
                            tb_DWord_Signe.Text = Data.ToString();
                            break;
                        }

                    case __BYTE__:
                        {
                            // Each byte is cut from the shifted value; for 0x12345678 the boxes
                            // show 18, 52, 86 and 120 from tb_O_4 down to tb_O_1.
                            tb_O_4.Text = ((byte)(Data >> 24)).ToString();
                            tb_O_3.Text = ((byte)(Data >> 16)).ToString();
                            tb_O_2.Text = ((byte)(Data >> 8)).ToString();
                            tb_O_1.Text = ((byte)Data).ToString();
                            break;
                        }

                    case __SBYTE__:
                        {
                            // Each byte is read as signed: 0xFF80007F shows -1, -128, 0 and 127
                            // from tb_O_s_4 down to tb_O_s_1.
                            tb_O_s_4.Text = ((sbyte)(Data >> 24)).ToString();
                            tb_O_s_3.Text = ((sbyte)(Data >> 16)).ToString();
                            tb_O_s_2.Text = ((sbyte)(Data >> 8)).ToString();
                            tb_O_s_1.Text = ((sbyte)Data).ToString();
                            break;
                        }

                    case __WORD__:
                        {
                            // The high word goes to tb_W_2: 0x12345678 shows 4660 and 22136.
                            tb_W_2.Text = ((ushort)(Data >> 16)).ToString();
                            tb_W_1.Text = ((ushort)Data).ToString();
                            break;
                        }

                    case __SWORD__:
                        {
                            // Each word is read as signed: 0xFFFF8000 shows -1 in tb_W_s_2 and
                            // -32768 in tb_W_s_1.
                            tb_W_s_2.Text = ((Int16)(Data >> 16)).ToString();
                            tb_W_s_1.Text = ((Int16)Data).ToString();
                            break;
                        }
            }

        }
        #endregion  "BuildVisuel"

    }
}
