/*
 * Draws a live input/output view over a picture: a 250 ms timer asks the parent form for register
 * values through the two delegates, turns them into label texts and into on/off states in the
 * Views array, then paints circles and dots at the coordinates held in Plots. The Views, Plots and
 * Motifs arrays share the same index constants, so each signal has one state, one position and one
 * shape. A reverse button swaps the background image, mirrors the labels and plot coordinates, and
 * redraws at once. The index constants are always used together with the arrays sized to
 * __NB_PLOTS__.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldeTia
{
    public partial class Mibl_ViewInOut : Form
    {
        /// <summary>
        /// Callback into the parent: the first argument is a request code, and the int result is
        /// used either as a register value or ignored.
        /// </summary>
        public delegate int Notify_IhmMIBL(int WhatToDo, int Data_1, int data_2, String Texte);
        /// <summary>
        /// Text callback into the parent, keyed by a request code; used for the analog input text.
        /// </summary>
        public delegate string NotifyTXT_IhmMIBL(int WhatToDo);

        #region StructPlot
        /// <summary>
        /// Tags stored in ImageView to select the normal or mirrored layout; only equality against
        /// them is tested.
        /// </summary>
        const int _NORMAL_ = 4694;
        const int _INVERSE_ = 4695;

        /// <summary>
        /// Indexes 0 to 16 into Plots, Views and Motifs; __NB_PLOTS__ (17) is the array length, so
        /// a new signal needs a new index below it and a larger count.
        /// </summary>
        const int __STOP__ = 0x00;
        const int __HALL_1__ = 0x01;
        const int __HALL_2__ = 0x02;
        const int __HALL_3__ = 0x03;

        const int __ANA_in_MOINS__ = 0x04;
        const int __ANA_in_PLUS__ = 0x05;
        const int __ENOFF_in_MOINS__ = 0x06;
        const int __ENOFF_in_PLUS__ = 0x07;
        const int __DIR_in_MOINS__ = 0x08;
        const int __DIR_in_PLUS__ = 0x09;

        const int __SPD_out_MOINS__ = 0x0A;
        const int __SPD_out_PLUS__ = 0x0B;
        const int __DEF_out_MOINS__ = 0x0C;
        const int __DEF_out_PLUS__ = 0x0D;
        const int __MOT_1__ = 0x0E;
        const int __MOT_2__ = 0x0F;
        const int __MOT_3__ = 0x10;
        const int __NB_PLOTS__ = 0x11;

        /// <summary>
        /// Values held in Views; 0, the initial value, matches neither, so Display draws nothing
        /// for a plot until its state has been set.
        /// </summary>
        const int __DISPLAY_ON__ = 0x01;
        const int __DISPLAY_OFF__ = 0x02;
        /// <summary>
        /// Shape per plot: circles are outlined 16 px wide, dots filled 9 px wide, and
        /// __MOTIF_NONE__ plots are never drawn.
        /// </summary>
        const int __MOTIF_CIRCLE__ = 0x040F;
        const int __MOTIF_DOT__ = 0x0410;
        const int __MOTIF_NONE__ = 0;

        /// <summary>
        /// Layout anchors in picture-box pixels: X columns, Y starting rows and Dy row spacings
        /// used by AssignNormalPlot and AssignInversePlot.
        /// </summary>
        const int _X1_ = 16;
        const int _X2_ = 126;
        const int _X3_ = 507;
        const int _Y1_ = 17;
        const int _Y2_ = 17;
        const int _Y3_ = 62;
        const int _Dy1_ = 17;
        const int _Dy2_ = 17;
        const int _Dy3_ = 30;

        /// <summary>
        /// _r1_ and _r2_ shift a plot's top-left corner from its anchor so the 16 px circle (_wh_)
        /// or 9 px dot (_wh2_) sits around it; _sz_ is not read in this class.
        /// </summary>
        const int _r1_ = 8;
        const int _r2_ = 4;
        const int _sz_ = 2;
        const int _wh_ = 16;
        const int _wh2_ = 9;

        /// <summary>
        /// Shared miResData filled by Display_MOT; Display_INOUT and Display_Info build their own
        /// instances instead.
        /// </summary>
        private miResData Data;

        /// <summary>
        /// Per-plot top-left drawing position, state and shape, all indexed by the plot constants.
        /// </summary>
        Point[] Plots;
        int[] Views;
        int[] Motifs;
        Pen myONPen;
        Pen myStopPen;
        Pen myOFFPen;
        Brush myBrushON;
        Brush myBrushOFF;
        StringFormat myFormat;
        StringFormat option;
        #endregion

        /// <summary>
        /// Current layout, either _NORMAL_ or _INVERSE_; every Display_* method reads it to choose
        /// label alignment.
        /// </summary>
        int ImageView;

        /// <summary>
        /// Delegates supplied by the parent in the constructor; every register read and text
        /// request goes through them.
        /// </summary>
        private Notify_IhmMIBL my_ParentNotify;
        private NotifyTXT_IhmMIBL my_ParentNotifyTXT;

        /// <summary>
        /// The parent must pass both delegates, since they are called without a null check on every
        /// timer tick.
        /// </summary>
        public Mibl_ViewInOut(Notify_IhmMIBL ptr, NotifyTXT_IhmMIBL ptrTXT)
        {
            this.my_ParentNotify = ptr;
            this.my_ParentNotifyTXT = ptrTXT;
            // Runs before InitializeComponent because it only fills arrays from constants;
            // AssignInversePlot could not be called here because it reads pbMIBL's size.
            Build_Structure(__NB_PLOTS__);
            // The form starts in the normal layout, matching the designer positions of the labels
            // and the normal plot coordinates.
            InitializeComponent();
            this.ImageView = _NORMAL_;
            Data = new miResData();
        }

        /// <summary>
        /// Polling starts only once the form is first shown, so no register is requested before the
        /// window exists.
        /// </summary>
        private void Mibl_ViewInOut_Shown(object sender, EventArgs e)
        {
            View_ScanTimer.Start();
        }

        /// <summary>
        /// Shows or hides the form and starts or stops polling with it, so a hidden form does not
        /// keep querying the parent.
        /// </summary>
        public void View(bool State)
        {
            Visible = State;
            View_ScanTimer.Enabled = State;
        }

        /// <summary>
        /// Sends text to the parent with request code 22017 and discards the returned int.
        /// </summary>
        private void Output(String Texte)
        {
            my_ParentNotify(22017, 0, 0, Texte);
        }

        /// <summary>
        /// Asks the parent for the value of register reg_ using request code 22026; the result is
        /// passed back as is.
        /// </summary>
        int AskParent_RegValue(int reg_)
        {
            return my_ParentNotify(22026, reg_, 0, "");
        }

        /// <summary>
        /// Returns the parent's text for request code 22027, shown in lb_INANA with a "V" suffix.
        /// </summary>
        String AskParent_AnaTXT()
        {
            return my_ParentNotifyTXT(22027);
        }

        // *********************************************************

        void ViewInOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the form and cancels the close, so the instance and its
            // state survive for the next View(true); other close reasons are let through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Allocates the per-plot arrays and drawing resources; pens are created here, while the
        /// brushes are the shared System.Drawing ones.
        /// </summary>
        void Build_Structure(int nb_point)
        {
            myBrushON = Brushes.Lime;
            myBrushOFF = Brushes.Black;
            myFormat = new StringFormat();
            option = new StringFormat();
            myFormat.Alignment = StringAlignment.Center;
            myFormat.LineAlignment = StringAlignment.Center;
            option.Alignment = StringAlignment.Near;
            option.LineAlignment = StringAlignment.Near;
            myStopPen = new Pen(Brushes.Red, 2.0F);
            myONPen = new Pen(Brushes.Lime, 2.0F);
            myOFFPen = new Pen(Brushes.Gray, 2.0F);
            // Views start at 0 (neither on nor off), Plots at the origin and Motifs at none before
            // the specific shapes are assigned below.
            this.Views = new int[nb_point];
            this.Plots = new Point[nb_point];
            this.Motifs = new int[nb_point];
            for (int i = 0; i < nb_point; i++)
            {
                this.Views[i] = 0;
                this.Plots[i].X = 0;
                this.Plots[i].Y = 0;
                this.Motifs[i] = __MOTIF_NONE__;
            }
            // The three Hall plots get filled dots; stop, energy, direction, speed and default get
            // circles; the analog and motor indexes stay __MOTIF_NONE__ and are never drawn.
            Motifs[__STOP__] = __MOTIF_CIRCLE__;    // forme Stop
            Motifs[__HALL_1__] = __MOTIF_DOT__;     // forme Hall 1
            Motifs[__HALL_2__] = __MOTIF_DOT__;     // forme Hall 2
            Motifs[__HALL_3__] = __MOTIF_DOT__;     // forme Hall 3
            Motifs[__ENOFF_in_MOINS__] = __MOTIF_CIRCLE__;    // forme Energie*
            Motifs[__ENOFF_in_PLUS__] = __MOTIF_CIRCLE__;    // forme Energie
            Motifs[__DIR_in_MOINS__] = __MOTIF_CIRCLE__;    // forme Sens*
            Motifs[__DIR_in_PLUS__] = __MOTIF_CIRCLE__;    // forme Sens
            Motifs[__SPD_out_MOINS__] = __MOTIF_CIRCLE__;    // forme Vitesse*
            Motifs[__SPD_out_PLUS__] = __MOTIF_CIRCLE__;    // forme Vitesse
            Motifs[__DEF_out_MOINS__] = __MOTIF_CIRCLE__;    // forme Default*
            Motifs[__DEF_out_PLUS__] = __MOTIF_CIRCLE__;    // forme Default

            AssignNormalPlot();
        }

        /// <summary>
        /// Sets the plot coordinates for the normal image from the layout constants only, which is
        /// why it can run before the controls exist.
        /// </summary>
        void AssignNormalPlot()
        {
            // Example: stop is centred on (126, 17), so its 16 px circle starts at 126-8 = 118 and
            // 17-8 = 9.
            Plots[__STOP__].X = 1 * _X2_ - _r1_;
            Plots[__STOP__].Y = 1 * _Y1_ - _r1_;

            // Hall dots share column 507-4 = 503 and step down by 30: rows 62-4+30 = 88, then 118
            // and 148.
            Plots[__HALL_1__].X = 1 * _X3_ - _r2_;
            Plots[__HALL_1__].Y = 1 * _Y3_ - _r2_ + 1 * (_Dy3_);

            Plots[__HALL_2__].X = 1 * _X3_ - _r2_;
            Plots[__HALL_2__].Y = 1 * _Y3_ - _r2_ + 2 * (_Dy3_);

            Plots[__HALL_3__].X = 1 * _X3_ - _r2_;
            Plots[__HALL_3__].Y = 1 * _Y3_ - _r2_ + 3 * (_Dy3_);

            // Input and output rows step by 17 from the first row plus a fixed shift; energy lands
            // at 17-8+34+16 = 59, direction at 76, speed at 17-8+68+15 = 92, default at 109.
            Plots[__ENOFF_in_MOINS__].X = 1 * _X1_ - _r1_;
            Plots[__ENOFF_in_MOINS__].Y = 1 * _Y1_ - _r1_ + 2 * _Dy1_ + 16;

            Plots[__ENOFF_in_PLUS__].X = 1 * _X2_ - _r1_;
            Plots[__ENOFF_in_PLUS__].Y = 1 * _Y1_ - _r1_ + 2 * _Dy1_ + 16;

            Plots[__DIR_in_MOINS__].X = 1 * _X1_ - _r1_;
            Plots[__DIR_in_MOINS__].Y = 1 * _Y1_ - _r1_ + 3 * _Dy1_ + 16;

            Plots[__DIR_in_PLUS__].X = 1 * _X2_ - _r1_;
            Plots[__DIR_in_PLUS__].Y = 1 * _Y1_ - _r1_ + 3 * _Dy1_ + 16;

            Plots[__SPD_out_MOINS__].X = 1 * _X1_ - _r1_;
            Plots[__SPD_out_MOINS__].Y = 1 * _Y1_ - _r1_ + 4 * _Dy1_ + 15;

            Plots[__SPD_out_PLUS__].X = 1 * _X2_ - _r1_;
            Plots[__SPD_out_PLUS__].Y = 1 * _Y1_ - _r1_ + 4 * _Dy1_ + 15;

            Plots[__DEF_out_MOINS__].X = 1 * _X1_ - _r1_;
            Plots[__DEF_out_MOINS__].Y = 1 * _Y1_ - _r1_ + 5 * _Dy1_ + 15;

            Plots[__DEF_out_PLUS__].X = 1 * _X2_ - _r1_;
            Plots[__DEF_out_PLUS__].Y = 1 * _Y1_ - _r1_ + 5 * _Dy1_ + 15;

        }

        /// <summary>
        /// Mirrors the plots around the picture box's centre for the inverted image, so it depends
        /// on pbMIBL's current width and height.
        /// </summary>
        void AssignInversePlot()
        {
            // With the designer size of 522 x 383, stop moves to 522-126-8-1 = 387 and 383-17-8 =
            // 358; the small -1/-2/+1 terms are per-row pixel adjustments to the mirrored image.
            int w = pbMIBL.Width, h = pbMIBL.Height;

            // Row order is reversed here: higher row multiples subtract from h, so default ends
            // nearest the top.
            Plots[__STOP__].X = (w - 1 * _X2_ - _r1_) - 1;
            Plots[__STOP__].Y = h - 1 * _Y1_ - _r1_;

            Plots[__HALL_1__].X = (w - 1 * _X3_ - _r2_) - 1;
            Plots[__HALL_1__].Y = (h - 1 * _Y3_ - _r2_ - 1 * (_Dy3_)) - 1;

            Plots[__HALL_2__].X = (w - 1 * _X3_ - _r2_) - 1;
            Plots[__HALL_2__].Y = (h - 1 * _Y3_ - _r2_ - 2 * _Dy3_) - 1;

            Plots[__HALL_3__].X = (w - 1 * _X3_ - _r2_) - 1;
            Plots[__HALL_3__].Y = (h - 1 * _Y3_ - _r2_ - 3 * _Dy3_) - 2;

            Plots[__ENOFF_in_MOINS__].X = (w - 1 * _X1_ - _r1_) - 2;
            Plots[__ENOFF_in_MOINS__].Y = h - 1 * _Y1_ - _r1_ - 3 * _Dy1_;

            Plots[__ENOFF_in_PLUS__].X = (w - 1 * _X2_ - _r1_) - 2;
            Plots[__ENOFF_in_PLUS__].Y = h - 1 * _Y1_ - _r1_ - 3 * _Dy1_;

            Plots[__DIR_in_MOINS__].X = (w - 1 * _X1_ - _r1_) - 2;
            Plots[__DIR_in_MOINS__].Y = h - 1 * _Y1_ - _r1_ - 4 * _Dy1_;

            Plots[__DIR_in_PLUS__].X = (w - 1 * _X2_ - _r1_) - 2;
            Plots[__DIR_in_PLUS__].Y = h - 1 * _Y1_ - _r1_ - 4 * _Dy1_;

            Plots[__SPD_out_MOINS__].X = (w - 1 * _X1_ - _r1_) - 2;
            Plots[__SPD_out_MOINS__].Y = h - 1 * _Y1_ - _r1_ - 5 * _Dy1_ + 1;

            Plots[__SPD_out_PLUS__].X = (w - 1 * _X2_ - _r1_) - 2;
            Plots[__SPD_out_PLUS__].Y = h - 1 * _Y1_ - _r1_ - 5 * _Dy1_ + 1;

            Plots[__DEF_out_MOINS__].X = (w - 1 * _X1_ - _r1_) - 2;
            Plots[__DEF_out_MOINS__].Y = h - 1 * _Y1_ - _r1_ - 6 * _Dy1_ + 1;

            Plots[__DEF_out_PLUS__].X = (w - 1 * _X2_ - _r1_) - 2;
            Plots[__DEF_out_PLUS__].Y = h - 1 * _Y1_ - _r1_ - 6 * _Dy1_ + 1;
        }

        /// <summary>
        /// Shows reg_value / 100 with the custom format "00", which prints at least two integer
        /// digits and no decimals: 3457 gives 34.57 and shows "35V", 500 shows "05V".
        /// </summary>
        void Display_Vcc(int reg_value)
        {
            lb_Vcc.Text = String.Format("{0:00}V", (double)reg_value / 100);
            // Text is left-aligned in the normal layout and right-aligned in the mirrored one, so
            // it stays next to its mark on the image.
            if (ImageView == _NORMAL_)
                lb_Vcc.TextAlign = ContentAlignment.MiddleLeft;
            else
                lb_Vcc.TextAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// This uses its own miResData, so the Data field is left untouched for Display_MOT.
        /// </summary>
        void Display_INOUT(int reg_value)
        {
            // Each signal below is read through the miResData indexer; for stop, energy, direction
            // and speed a value of 0 means active, while for the default output 0 means inactive.
            miResData D_r41 = new miResData();
            D_r41.Set(reg_value);

            // lb_STOP
            if (D_r41[20] == 0)
            {
                lb_STOP.Text = "active 0V";
                Views[__STOP__] = __DISPLAY_ON__;
                if (ImageView == _NORMAL_)
                    lb_STOP.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_STOP.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                lb_STOP.Text = "inactive 5V";
                Views[__STOP__] = __DISPLAY_OFF__;
                if (ImageView == _NORMAL_)
                    lb_STOP.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_STOP.TextAlign = ContentAlignment.MiddleRight;
            }

            // lb_INANA
            lb_INANA.Text = AskParent_AnaTXT() + "V";
            if (ImageView == _NORMAL_)
                lb_INANA.TextAlign = ContentAlignment.MiddleLeft;
            else
                lb_INANA.TextAlign = ContentAlignment.MiddleRight;

            // lb_INENERGIE
            if (D_r41[16] == 0)
            {
                // Energy sets both its minus and plus plots together, so the pair is always drawn
                // in the same state.
                lb_INENERGIE.Text = "active";
                Views[__ENOFF_in_MOINS__] = __DISPLAY_ON__;
                Views[__ENOFF_in_PLUS__] = __DISPLAY_ON__;
                if (ImageView == _NORMAL_)
                    lb_INENERGIE.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_INENERGIE.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                lb_INENERGIE.Text = "inactive";
                Views[__ENOFF_in_MOINS__] = __DISPLAY_OFF__;
                Views[__ENOFF_in_PLUS__] = __DISPLAY_OFF__;
                if (ImageView == _NORMAL_)
                    lb_INENERGIE.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_INENERGIE.TextAlign = ContentAlignment.MiddleRight;
            }

            // lb_INDIR
            if (D_r41[8] == 0)
            {
                lb_INDIR.Text = "active";
                Views[__DIR_in_MOINS__] = __DISPLAY_ON__;
                Views[__DIR_in_PLUS__] = __DISPLAY_ON__;
                if (ImageView == _NORMAL_)
                    lb_INDIR.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_INDIR.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                lb_INDIR.Text = "inactive";
                Views[__DIR_in_MOINS__] = __DISPLAY_OFF__;
                Views[__DIR_in_PLUS__] = __DISPLAY_OFF__;
                if (ImageView == _NORMAL_)
                    lb_INDIR.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_INDIR.TextAlign = ContentAlignment.MiddleRight;
            }

            // lb_OUTSPD
            if (D_r41[24] == 0)
            {
                lb_OUTSPD.Text = "active";
                Views[__SPD_out_MOINS__] = __DISPLAY_ON__;
                Views[__SPD_out_PLUS__] = __DISPLAY_ON__;
                if (ImageView == _NORMAL_)
                    lb_OUTSPD.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_OUTSPD.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                lb_OUTSPD.Text = "inactive";
                Views[__SPD_out_MOINS__] = __DISPLAY_OFF__;
                Views[__SPD_out_PLUS__] = __DISPLAY_OFF__;
                if (ImageView == _NORMAL_)
                    lb_OUTSPD.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_OUTSPD.TextAlign = ContentAlignment.MiddleRight;
            }

            // lb_OUT_DEF
            if (D_r41[28] == 0)
            {
                // Reversed test: here indexer value 0 turns the default plots off and anything
                // else turns them on.
                lb_OUT_DEF.Text = "inactive";
                Views[__DEF_out_MOINS__] = __DISPLAY_OFF__;
                Views[__DEF_out_PLUS__] = __DISPLAY_OFF__;
                if (ImageView == _NORMAL_)
                    lb_OUT_DEF.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_OUT_DEF.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                lb_OUT_DEF.Text = "active";
                Views[__DEF_out_MOINS__] = __DISPLAY_ON__;
                Views[__DEF_out_PLUS__] = __DISPLAY_ON__;
                if (ImageView == _NORMAL_)
                    lb_OUT_DEF.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_OUT_DEF.TextAlign = ContentAlignment.MiddleRight;
            }

            // capteur HALL
            if (D_r41[24] == 1) Views[__HALL_1__] = __DISPLAY_ON__; else Views[__HALL_1__] = __DISPLAY_OFF__;
            // Each Hall dot is on only when its indexer value is exactly 1; any other value draws
            // it as a black dot.
            if (D_r41[25] == 1) Views[__HALL_2__] = __DISPLAY_ON__; else Views[__HALL_2__] = __DISPLAY_OFF__;
            if (D_r41[26] == 1) Views[__HALL_3__] = __DISPLAY_ON__; else Views[__HALL_3__] = __DISPLAY_OFF__;
        }

        /// <summary>
        /// Scales a 0 to 255 reading linearly to 0 to 69 with two decimals: 255 gives "69.00v", 128
        /// gives 128*69/255 = 34.635, shown as "34.64v".
        /// </summary>
        String ComputeVMOT(int adc_)
        {
            return String.Format("{0:F2}v", adc_ * 69.0f / 255.0f);
        }

        /// <summary>
        /// With display_ true, reads register 73 into the shared Data and shows its O0, O1 and O2
        /// parts as motor voltages; with false it only clears the three labels.
        /// </summary>
        void Display_MOT(bool display_ = true)
        {
            if (display_)
            {
                // Alignment here is the reverse of the other labels: right in the normal layout,
                // left in the mirrored one.
                this.Data.Set(AskParent_RegValue(73));
                lb_MOT_A.Text = ComputeVMOT(this.Data.O0);
                if (ImageView == _INVERSE_)
                    lb_MOT_A.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_MOT_A.TextAlign = ContentAlignment.MiddleRight;

                lb_MOT_B.Text = ComputeVMOT(this.Data.O1);
                if (ImageView == _INVERSE_)
                    lb_MOT_B.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_MOT_B.TextAlign = ContentAlignment.MiddleRight;

                lb_MOT_C.Text = ComputeVMOT(this.Data.O2);
                if (ImageView == _INVERSE_)
                    lb_MOT_C.TextAlign = ContentAlignment.MiddleLeft;
                else
                    lb_MOT_C.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                lb_MOT_A.Text = String.Empty;
                lb_MOT_B.Text = String.Empty;
                lb_MOT_C.Text = String.Empty;
            }
        }

        /// <summary>
        /// Fills the four info lines and the default banner from three register values plus an
        /// error flag; only reg21_ and reg59_ are decoded, reg51_ is printed as a plain number.
        /// </summary>
        void Display_Info(int reg21_, int reg51_, int reg59_, bool default_)
        {
            miResData D_r21 = new miResData();
            miResData D_r59 = new miResData();

            D_r21.Set(reg21_);

            // Bit 28 takes priority over bit 15, so a value with both bits set shows "Digital
            // cmd.".
            if (D_r21.IsBit(28))
                Info_1.Text = "Digital cmd.";
            else if (D_r21.IsBit(15))
                Info_1.Text = "Signed analog cmd.";
            else
                Info_1.Text = "Unsigned analog cmd.";

            // Values 0 to 3 each set the line, 3 emptying it; any other Q6 value leaves the
            // previous text in place.
            switch (D_r21.Q6)
            {
                case 0x00:
                    info_2.Text = "Voltage Motor Ctl.";
                    break;
                case 0x01:
                    info_2.Text = "Current Motor Ctl.";
                    break;
                case 0x02:
                    info_2.Text = "Speed Motor Ctl.";
                    break;
                case 0x03:
                    info_2.Text = string.Empty;
                    break;
            }

            // Motor power line depends only on bit 16 of reg59_.
            D_r59.Set(reg59_);
            if (D_r59.IsBit(16)) Info_3.Text = "Motor : Power ON"; else Info_3.Text = "Motor : Power OFF";

            info_4.Text = String.Format("Pos.={0}", reg51_);
            // The red banner is visible only while the error flag passed in is true.
            Default.Visible = default_;
        }

        // ************* EVENT

        private void View_ScanTimer_Tick(object sender, EventArgs e)
        {
            DataView();
        }

        /// <summary>
        /// One polling pass: Vcc, then inputs and outputs (which set Views), then motor labels,
        /// then the info panel, and finally Display paints the Views just computed.
        /// </summary>
        private void DataView()
        {
            bool error = false;
            int value = 0;

            value = AskParent_RegValue(66);
            Display_Vcc(value);
            value = AskParent_RegValue(65);
            Display_INOUT(value);

            // Passing false clears the motor labels on every tick, so register 73 is not requested
            // during polling.
            Display_MOT(false);

            // Any nonzero value of register 82 counts as an error and shows the default banner;
            // the three arguments below are requested in left-to-right order: 33, 81, 89.
            error = (AskParent_RegValue(82) != 0);
            Display_Info(AskParent_RegValue(33), AskParent_RegValue(81), AskParent_RegValue(89), error);

            // Must come after Display_INOUT, otherwise the marks would show the previous tick's
            // states.
            Display();
        }

        /// <summary>
        /// Switches every plot to off and paints immediately, overwriting the current marks at
        /// their present coordinates.
        /// </summary>
        void UnDraw()
        {
            for (int i = 0; i < __NB_PLOTS__; i++)
            {
                // Plots with no shape stay undrawn whatever their state.
                Views[i] = __DISPLAY_OFF__;
            }
            Display();
        }

        /// <summary>
        /// Paints each plot from its Views and Motifs entries; a plot whose state is 0 or whose
        /// shape is none is skipped.
        /// </summary>
        void Display()
        {
            // Graphics comes from CreateGraphics, so everything drawn here is wiped by the next
            // repaint of the picture box; the 250 ms timer keeps redrawing it. The Graphics object
            // is disposed after each pass.
            using (Graphics myg = pbMIBL.CreateGraphics())
            for (int i = 0; i < __NB_PLOTS__; i++)
            {
                // Display_ON Plot
                if (Views[i] == __DISPLAY_ON__)
                {
                    // Stop is the only circle drawn with the red pen when on; the others use the
                    // lime pen.
                    if (Motifs[i] == __MOTIF_CIRCLE__) myg.DrawEllipse((i == __STOP__) ? myStopPen : myONPen, Plots[i].X, Plots[i].Y, _wh_, _wh_);
                    if (Motifs[i] == __MOTIF_DOT__) myg.FillEllipse(myBrushON, Plots[i].X, Plots[i].Y, _wh2_, _wh2_);
                }
                // Display_OFF Plot
                if (Views[i] == __DISPLAY_OFF__)
                {
                    // Off circles are drawn gray and off dots filled black, so the previous on
                    // state is painted over rather than erased.
                    if (Motifs[i] == __MOTIF_CIRCLE__) myg.DrawEllipse(myOFFPen, Plots[i].X, Plots[i].Y, _wh_, _wh_);
                    if (Motifs[i] == __MOTIF_DOT__) myg.FillEllipse(myBrushOFF, Plots[i].X, Plots[i].Y, _wh2_, _wh2_);
                }
            }
        }

        private void Button1_MouseEnter(object sender, EventArgs e)
        {
            bn_Reverse.ForeColor = Color.LightCoral;
        }

        private void Button1_MouseLeave(object sender, EventArgs e)
        {
            bn_Reverse.ForeColor = Color.IndianRed;
        }

        /// <summary>
        /// Toggles between the normal and mirrored layouts; the steps are ordered so nothing is
        /// drawn at stale coordinates.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Stopping the timer and disabling the button keep a tick or a second click from
            // running while the layout is half switched.
            View_ScanTimer.Stop();
            bn_Reverse.Enabled = false;
            // Paints everything off while Plots still hold the old coordinates, before
            // Move_Control replaces them.
            UnDraw();
            if (this.ImageView == _NORMAL_)
            {
                this.ImageView = _INVERSE_;
                // Each layout has its own image resource, set before the controls and plots move
                // to match it.
                pbMIBL.Image = ihm_TELRANEX.Properties.Resources.Mibl_inverse;
            }
            else
            {
                this.ImageView = _NORMAL_;
                pbMIBL.Image = ihm_TELRANEX.Properties.Resources.Mibl__normal;
            }
            // Move_Control repositions everything and runs DataView, so the new layout is filled
            // at once instead of waiting for the next tick.
            Move_Control(ImageView);
            View_ScanTimer.Start();
            // The button glyph follows the layout it is now in, so it shows the state after the
            // switch.
            bn_Reverse.Text = ImageView == _NORMAL_ ? "\uF04F" : "\uF04E";
            bn_Reverse.Enabled = true;
        }

        /// <summary>
        /// Moves the labels, button and info panel for the current ImageView and reassigns Plots to
        /// match; the VisuelMode argument is not read.
        /// </summary>
        void Move_Control(int VisuelMode)
        {
            // The normal branch sets fixed positions equal to the designer layout, so returning
            // from the mirrored layout always restores exact positions.
            if (ImageView == _NORMAL_)
            {
                lb_STOP.Location = new System.Drawing.Point(148, 9);
                lb_INANA.Location = new System.Drawing.Point(148, 42);
                lb_INENERGIE.Location = new System.Drawing.Point(148, 58);
                lb_INDIR.Location = new System.Drawing.Point(148, 76);
                lb_OUTSPD.Location = new System.Drawing.Point(148, 92);
                lb_OUT_DEF.Location = new System.Drawing.Point(148, 108);
                lb_Vcc.Location = new System.Drawing.Point(111, 311);
                lb_MOT_A.Location = new System.Drawing.Point(313, 231);
                lb_MOT_B.Location = new System.Drawing.Point(313, 261);
                lb_MOT_C.Location = new System.Drawing.Point(313, 291);
                bn_Reverse.Location = new System.Drawing.Point(327, 140);
                p_info.Location = new System.Drawing.Point(217, 25);
                AssignNormalPlot();
            }
            else
            {
                int w = pbMIBL.Width, h = pbMIBL.Height;
                // Mirrors each label from its current position: x becomes w - Left - Width and y
                // becomes h - Top - Height - 6; lb_STOP at (148, 9), 120 x 12, in a 522 x 383 box
                // moves to (254, 356). This assumes the labels are at their normal positions,
                // which the alternating toggle ensures.
                lb_STOP.Location = new System.Drawing.Point(w - lb_STOP.Left - lb_STOP.Width, h - lb_STOP.Top - lb_STOP.Height - 6);
                lb_INANA.Location = new System.Drawing.Point(w - lb_INANA.Left - lb_INANA.Width, h - lb_INANA.Top - lb_INANA.Height - 6);
                lb_INENERGIE.Location = new System.Drawing.Point(w - lb_INENERGIE.Left - lb_INENERGIE.Width, h - lb_INENERGIE.Top - lb_INENERGIE.Height - 6);
                lb_INDIR.Location = new System.Drawing.Point(w - lb_INDIR.Left - lb_INDIR.Width, h - lb_INDIR.Top - lb_INDIR.Height - 6);
                lb_OUTSPD.Location = new System.Drawing.Point(w - lb_OUTSPD.Left - lb_OUTSPD.Width, h - lb_OUTSPD.Top - lb_OUTSPD.Height - 6);
                lb_OUT_DEF.Location = new System.Drawing.Point(w - lb_OUT_DEF.Left - lb_OUT_DEF.Width, h - lb_OUT_DEF.Top - lb_OUT_DEF.Height - 6);

                lb_Vcc.Location = new System.Drawing.Point(w - lb_Vcc.Left - lb_Vcc.Width, h - lb_Vcc.Top - lb_Vcc.Height - 6);
                lb_MOT_A.Location = new System.Drawing.Point(w - lb_MOT_A.Left - lb_MOT_A.Width, h - lb_MOT_A.Top - lb_MOT_A.Height - 6);
                lb_MOT_B.Location = new System.Drawing.Point(w - lb_MOT_B.Left - lb_MOT_B.Width, h - lb_MOT_B.Top - lb_MOT_B.Height - 6);
                lb_MOT_C.Location = new System.Drawing.Point(w - lb_MOT_C.Left - lb_MOT_C.Width, h - lb_MOT_C.Top - lb_MOT_C.Height - 6);
                // The button and info panel get fixed positions instead of being mirrored.
                bn_Reverse.Location = new System.Drawing.Point(327, 160);
                p_info.Location = new System.Drawing.Point(150, 45);
                AssignInversePlot();
            }
            // Refreshes the labels and marks right away for the new layout; Button1_Click restarts
            // the timer afterwards.
            DataView();
        }
    }
}
