namespace DaldeTia
{
    partial class Mibl_ViewInOut
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mibl_ViewInOut));
            this.pbMIBL = new System.Windows.Forms.PictureBox();
            this.View_ScanTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.p_info = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.info_4 = new System.Windows.Forms.Label();
            this.Info_3 = new System.Windows.Forms.Label();
            this.info_2 = new System.Windows.Forms.Label();
            this.Info_1 = new System.Windows.Forms.Label();
            this.bn_Reverse = new System.Windows.Forms.Button();
            this.lb_MOT_C = new System.Windows.Forms.Label();
            this.lb_MOT_B = new System.Windows.Forms.Label();
            this.lb_MOT_A = new System.Windows.Forms.Label();
            this.lb_INANA = new System.Windows.Forms.Label();
            this.lb_INENERGIE = new System.Windows.Forms.Label();
            this.lb_INDIR = new System.Windows.Forms.Label();
            this.lb_OUTSPD = new System.Windows.Forms.Label();
            this.lb_STOP = new System.Windows.Forms.Label();
            this.lb_OUT_DEF = new System.Windows.Forms.Label();
            this.lb_Vcc = new System.Windows.Forms.Label();
            this.Default = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbMIBL)).BeginInit();
            this.panel1.SuspendLayout();
            this.p_info.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbMIBL
            // 
            this.pbMIBL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMIBL.Image = ((System.Drawing.Image)(resources.GetObject("pbMIBL.Image")));
            this.pbMIBL.Location = new System.Drawing.Point(0, 0);
            this.pbMIBL.Name = "pbMIBL";
            this.pbMIBL.Size = new System.Drawing.Size(522, 383);
            this.pbMIBL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMIBL.TabIndex = 0;
            this.pbMIBL.TabStop = false;
            // 
            // View_ScanTimer
            // 
            this.View_ScanTimer.Interval = 250;
            this.View_ScanTimer.Tick += new System.EventHandler(this.View_ScanTimer_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.p_info);
            this.panel1.Controls.Add(this.bn_Reverse);
            this.panel1.Controls.Add(this.lb_MOT_C);
            this.panel1.Controls.Add(this.lb_MOT_B);
            this.panel1.Controls.Add(this.lb_MOT_A);
            this.panel1.Controls.Add(this.lb_INANA);
            this.panel1.Controls.Add(this.lb_INENERGIE);
            this.panel1.Controls.Add(this.lb_INDIR);
            this.panel1.Controls.Add(this.lb_OUTSPD);
            this.panel1.Controls.Add(this.lb_STOP);
            this.panel1.Controls.Add(this.lb_OUT_DEF);
            this.panel1.Controls.Add(this.lb_Vcc);
            this.panel1.Controls.Add(this.pbMIBL);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 383);
            this.panel1.TabIndex = 1;
            // 
            // p_info
            // 
            this.p_info.BackColor = System.Drawing.Color.SteelBlue;
            this.p_info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_info.Controls.Add(this.panel3);
            this.p_info.Location = new System.Drawing.Point(217, 25);
            this.p_info.Name = "p_info";
            this.p_info.Padding = new System.Windows.Forms.Padding(2);
            this.p_info.Size = new System.Drawing.Size(208, 109);
            this.p_info.TabIndex = 24;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Controls.Add(this.Default);
            this.panel3.Controls.Add(this.info_4);
            this.panel3.Controls.Add(this.Info_3);
            this.panel3.Controls.Add(this.info_2);
            this.panel3.Controls.Add(this.Info_1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(2, 2);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(202, 103);
            this.panel3.TabIndex = 0;
            // 
            // info_4
            // 
            this.info_4.AutoSize = true;
            this.info_4.BackColor = System.Drawing.Color.Transparent;
            this.info_4.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.info_4.ForeColor = System.Drawing.Color.OliveDrab;
            this.info_4.Location = new System.Drawing.Point(4, 61);
            this.info_4.Name = "info_4";
            this.info_4.Size = new System.Drawing.Size(54, 19);
            this.info_4.TabIndex = 3;
            this.info_4.Text = "info4";
            this.info_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Info_3
            // 
            this.Info_3.AutoSize = true;
            this.Info_3.BackColor = System.Drawing.Color.Transparent;
            this.Info_3.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Info_3.ForeColor = System.Drawing.Color.OliveDrab;
            this.Info_3.Location = new System.Drawing.Point(4, 42);
            this.Info_3.Name = "Info_3";
            this.Info_3.Size = new System.Drawing.Size(54, 19);
            this.Info_3.TabIndex = 2;
            this.Info_3.Text = "info3";
            this.Info_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // info_2
            // 
            this.info_2.AutoSize = true;
            this.info_2.BackColor = System.Drawing.Color.Transparent;
            this.info_2.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.info_2.ForeColor = System.Drawing.Color.OliveDrab;
            this.info_2.Location = new System.Drawing.Point(4, 23);
            this.info_2.Name = "info_2";
            this.info_2.Size = new System.Drawing.Size(54, 19);
            this.info_2.TabIndex = 1;
            this.info_2.Text = "info2";
            this.info_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Info_1
            // 
            this.Info_1.AutoSize = true;
            this.Info_1.BackColor = System.Drawing.Color.Transparent;
            this.Info_1.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Info_1.ForeColor = System.Drawing.Color.OliveDrab;
            this.Info_1.Location = new System.Drawing.Point(4, 4);
            this.Info_1.Name = "Info_1";
            this.Info_1.Size = new System.Drawing.Size(54, 19);
            this.Info_1.TabIndex = 0;
            this.Info_1.Text = "info1";
            this.Info_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bn_Reverse
            // 
            this.bn_Reverse.BackColor = System.Drawing.Color.Black;
            this.bn_Reverse.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.bn_Reverse.FlatAppearance.BorderSize = 0;
            this.bn_Reverse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.bn_Reverse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bn_Reverse.Font = new System.Drawing.Font("Wingdings 3", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.bn_Reverse.ForeColor = System.Drawing.Color.IndianRed;
            this.bn_Reverse.Location = new System.Drawing.Point(327, 140);
            this.bn_Reverse.Name = "bn_Reverse";
            this.bn_Reverse.Size = new System.Drawing.Size(50, 44);
            this.bn_Reverse.TabIndex = 23;
            this.bn_Reverse.Text = "\uF04F";
            this.bn_Reverse.UseVisualStyleBackColor = false;
            this.bn_Reverse.Click += new System.EventHandler(this.Button1_Click);
            this.bn_Reverse.MouseEnter += new System.EventHandler(this.Button1_MouseEnter);
            this.bn_Reverse.MouseLeave += new System.EventHandler(this.Button1_MouseLeave);
            // 
            // lb_MOT_C
            // 
            this.lb_MOT_C.BackColor = System.Drawing.Color.Black;
            this.lb_MOT_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_MOT_C.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_MOT_C.ForeColor = System.Drawing.Color.Lime;
            this.lb_MOT_C.Location = new System.Drawing.Point(313, 290);
            this.lb_MOT_C.Name = "lb_MOT_C";
            this.lb_MOT_C.Size = new System.Drawing.Size(112, 20);
            this.lb_MOT_C.TabIndex = 22;
            this.lb_MOT_C.Text = "PWM";
            this.lb_MOT_C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_MOT_B
            // 
            this.lb_MOT_B.BackColor = System.Drawing.Color.Black;
            this.lb_MOT_B.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_MOT_B.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_MOT_B.ForeColor = System.Drawing.Color.Lime;
            this.lb_MOT_B.Location = new System.Drawing.Point(313, 261);
            this.lb_MOT_B.Name = "lb_MOT_B";
            this.lb_MOT_B.Size = new System.Drawing.Size(112, 20);
            this.lb_MOT_B.TabIndex = 21;
            this.lb_MOT_B.Text = "PWM";
            this.lb_MOT_B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_MOT_A
            // 
            this.lb_MOT_A.BackColor = System.Drawing.Color.Black;
            this.lb_MOT_A.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_MOT_A.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_MOT_A.ForeColor = System.Drawing.Color.Lime;
            this.lb_MOT_A.Location = new System.Drawing.Point(313, 231);
            this.lb_MOT_A.Name = "lb_MOT_A";
            this.lb_MOT_A.Size = new System.Drawing.Size(112, 20);
            this.lb_MOT_A.TabIndex = 20;
            this.lb_MOT_A.Text = "68.79v";
            this.lb_MOT_A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_INANA
            // 
            this.lb_INANA.BackColor = System.Drawing.Color.Black;
            this.lb_INANA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_INANA.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_INANA.ForeColor = System.Drawing.Color.Lime;
            this.lb_INANA.Location = new System.Drawing.Point(148, 42);
            this.lb_INANA.Name = "lb_INANA";
            this.lb_INANA.Size = new System.Drawing.Size(100, 12);
            this.lb_INANA.TabIndex = 19;
            this.lb_INANA.Text = "xx.xx V";
            this.lb_INANA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_INENERGIE
            // 
            this.lb_INENERGIE.BackColor = System.Drawing.Color.Black;
            this.lb_INENERGIE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_INENERGIE.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_INENERGIE.ForeColor = System.Drawing.Color.Lime;
            this.lb_INENERGIE.Location = new System.Drawing.Point(148, 58);
            this.lb_INENERGIE.Name = "lb_INENERGIE";
            this.lb_INENERGIE.Size = new System.Drawing.Size(300, 12);
            this.lb_INENERGIE.TabIndex = 18;
            this.lb_INENERGIE.Text = "inactif";
            this.lb_INENERGIE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_INDIR
            // 
            this.lb_INDIR.BackColor = System.Drawing.Color.Black;
            this.lb_INDIR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_INDIR.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_INDIR.ForeColor = System.Drawing.Color.Lime;
            this.lb_INDIR.Location = new System.Drawing.Point(148, 76);
            this.lb_INDIR.Name = "lb_INDIR";
            this.lb_INDIR.Size = new System.Drawing.Size(200, 12);
            this.lb_INDIR.TabIndex = 17;
            this.lb_INDIR.Text = "inactif";
            this.lb_INDIR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_OUTSPD
            // 
            this.lb_OUTSPD.BackColor = System.Drawing.Color.Black;
            this.lb_OUTSPD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_OUTSPD.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUTSPD.ForeColor = System.Drawing.Color.Lime;
            this.lb_OUTSPD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_OUTSPD.Location = new System.Drawing.Point(148, 92);
            this.lb_OUTSPD.Name = "lb_OUTSPD";
            this.lb_OUTSPD.Size = new System.Drawing.Size(100, 12);
            this.lb_OUTSPD.TabIndex = 16;
            this.lb_OUTSPD.Text = "actif";
            this.lb_OUTSPD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_STOP
            // 
            this.lb_STOP.BackColor = System.Drawing.Color.Black;
            this.lb_STOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_STOP.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_STOP.ForeColor = System.Drawing.Color.Lime;
            this.lb_STOP.Location = new System.Drawing.Point(148, 9);
            this.lb_STOP.Name = "lb_STOP";
            this.lb_STOP.Size = new System.Drawing.Size(120, 12);
            this.lb_STOP.TabIndex = 15;
            this.lb_STOP.Text = "5 V";
            this.lb_STOP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_OUT_DEF
            // 
            this.lb_OUT_DEF.BackColor = System.Drawing.Color.Black;
            this.lb_OUT_DEF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_OUT_DEF.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT_DEF.ForeColor = System.Drawing.Color.Lime;
            this.lb_OUT_DEF.Location = new System.Drawing.Point(148, 108);
            this.lb_OUT_DEF.Name = "lb_OUT_DEF";
            this.lb_OUT_DEF.Size = new System.Drawing.Size(100, 12);
            this.lb_OUT_DEF.TabIndex = 14;
            this.lb_OUT_DEF.Text = "inactif";
            this.lb_OUT_DEF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_Vcc
            // 
            this.lb_Vcc.BackColor = System.Drawing.Color.Black;
            this.lb_Vcc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_Vcc.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Vcc.ForeColor = System.Drawing.Color.Lime;
            this.lb_Vcc.Location = new System.Drawing.Point(111, 311);
            this.lb_Vcc.Name = "lb_Vcc";
            this.lb_Vcc.Size = new System.Drawing.Size(85, 20);
            this.lb_Vcc.TabIndex = 2;
            this.lb_Vcc.Text = "34.57 V";
            this.lb_Vcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Default
            // 
            this.Default.BackColor = System.Drawing.Color.Red;
            this.Default.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Default.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Default.ForeColor = System.Drawing.Color.Black;
            this.Default.Location = new System.Drawing.Point(3, 81);
            this.Default.Name = "Default";
            this.Default.Size = new System.Drawing.Size(196, 19);
            this.Default.TabIndex = 4;
            this.Default.Text = "DEFAULT";
            this.Default.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Mibl_ViewInOut
            // 
            this.ClientSize = new System.Drawing.Size(526, 387);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mibl_ViewInOut";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MIBL View In/Out";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewInOut_FormClosing);
            this.Shown += new System.EventHandler(this.Mibl_ViewInOut_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbMIBL)).EndInit();
            this.panel1.ResumeLayout(false);
            this.p_info.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pbMIBL;
        private System.Windows.Forms.Timer View_ScanTimer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lb_Vcc;
        private System.Windows.Forms.Label lb_OUT_DEF;
        private System.Windows.Forms.Label lb_STOP;
        private System.Windows.Forms.Label lb_OUTSPD;
        private System.Windows.Forms.Label lb_INDIR;
        private System.Windows.Forms.Label lb_INENERGIE;
        private System.Windows.Forms.Label lb_INANA;
        private System.Windows.Forms.Label lb_MOT_C;
        private System.Windows.Forms.Label lb_MOT_B;
        private System.Windows.Forms.Label lb_MOT_A;
        private System.Windows.Forms.Button bn_Reverse;
        private System.Windows.Forms.Panel p_info;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label info_4;
        private System.Windows.Forms.Label Info_3;
        private System.Windows.Forms.Label info_2;
        private System.Windows.Forms.Label Info_1;
        private System.Windows.Forms.Label Default;
    }
}
