/*
 * Turns a plain WinForms Label into a two-state switch. The constructor resizes the label, loads
 * one bitmap into two texture brushes and hooks the label's Paint, Click, MouseMove and Disposed
 * events. The state lives in FL_OnOff. Toggle, which OnOff also feeds, changes it, has Set_ReDraw
 * repaint the label and, unless a one-shot suppression flag is set, passes the new state to the
 * callback given at construction. Ev_Paint draws a track, an end cap, a textured knob and a
 * caption, placed by state and design. A click flips the state only on the side opposite the knob,
 * and the cursor follows the same rule.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ihm_TELRANEX
{
    /// <summary>
    /// Interrupteur On/Off dessiné dans un Label.
	/// Il suffit de placer un label dans le formulaire et de créer un nouvel objet MiOn_Off avec ce label en paramètre.
	/// La propriété 'Check' donne l'état courant de l'interrupteur.
    /// </summary>
    public class MiOn_Off
    {
        #region contantes
            private const bool __ON__ = true;
            private const bool __off__  = false;

            private const Int32 _base = 20;
            /// <summary>
            /// Extra width for the 0-5 V design: it stays 0 for the plain on/off design and becomes
            /// x2_off (55) otherwise, widening the label from 90 to 145 pixels.
            /// </summary>
            Int32 more = 0;
            private const Int32 x1_off = _base;
            private const Int32 x2_off = 55;
            private const Int32 x3_off = 1;
            private const Int32 x4_off = 38;
            /// <summary>
            /// Off-state hit threshold: x below seuil_off + more (40, or 95 in the 0-5 V design)
            /// falls on the side opposite the knob, which sits at the left.
            /// </summary>
            private const Int32 seuil_off = 40;

            private const Int32 x1_on = _base;
            private const Int32 x2_on = 5;
            private const Int32 x3_on = 51;
            private const Int32 x4_on = 10;
            /// <summary>
            /// On-state hit threshold: the knob is on the right and x above 50 counts as a hit;
            /// unlike the off threshold, more does not shift it.
            /// </summary>
            private const Int32 seuil_on = 50;
            

        #endregion

        public enum design : int {typ__onoff = 0, typ__0_5v, last};



        #region Variables
            private Label _placeholder;
            private TextureBrush _textureON;
            private TextureBrush _textureOFF;
            private Brush _bON;
            private Brush _bOFF;
            private Image _resourceON_OFF;
            private Bitmap _image;
            /// <summary>
            /// Fonction appelée après chaque changement d'état du On Off
            /// </summary>
            
            public delegate void Ptr_OnOff_notify(bool b);
            private Ptr_OnOff_notify _PtrNotify = null;

            /// <summary>
            /// Etat courant du On/Off
            /// </summary>
            private bool FL_OnOff = false;

            /// <summary>
            /// Flag qui supprime la prochaine notification
            /// </summary>
            private bool FL_WithoutNofitication = false;

        #endregion

        public delegate void PtrDebug_fn(string x);
        private String TexteA, TexteB;
        private Int32 cpt;
        private PtrDebug_fn _theDebugPtr = null;
        private bool f_Verouillage;

        public PtrDebug_fn SetDebug
        {
            // Assigning a new debug sink restarts the message counter at zero.
            set{ cpt = 0; _theDebugPtr = value; }
        }

        private void Debug(String _texte)
        {
            PtrDebug_fn temp;

            // Reading the delegate into a local once means the null check and the call use the
            // same value.
            temp = _theDebugPtr;
            if(temp == null)
                return;
            // Each message gets an increasing suffix, so the third message after SetDebug ends in
            // " / 3".
            temp(_texte + " / " + (++cpt).ToString());
        }

        #region Constructeur,Destructeur
        public MiOn_Off(Label placeholder_, Ptr_OnOff_notify ptrfonction_,
                            design WhatIsTheDesign = design.typ__onoff)
        {
            
                TexteA = "ON";
                TexteB = "OFF";
                if(WhatIsTheDesign == design.typ__0_5v)
                {
                    more = x2_off;
                    TexteA = "-5v / +5v";
                    TexteB = " 0v / +5v";

                }
                _placeholder = placeholder_;
                _placeholder.AutoSize = false;
                _placeholder.Width = 90+more;
                _placeholder.Height = 42 ;
                _placeholder.Text = "";
                _placeholder.Cursor = Cursors.Hand;
                FL_OnOff = false;
                _resourceON_OFF = Properties.Resources.OnOff_bmp;
                // The as cast returns the same object, not a copy, so _image and _resourceON_OFF
                // are one bitmap that both texture brushes tile.
                _image = _resourceON_OFF as Bitmap;
     
                // brosses de texture créées à partir de l'image

                _textureON = new TextureBrush(_image);
                _textureOFF = new TextureBrush(_image);

            _bON = Brushes.LimeGreen;
            _bOFF = Brushes.DimGray;

            // In the 0-5 V design both states fill the track with LimeGreen, so only the knob side
            // and the caption tell them apart.
            if(WhatIsTheDesign == design.typ__0_5v)
            {
                _bOFF = Brushes.LimeGreen;
            }

            // Drawing, clicks and the cursor are all handled through the label's own events, so
            // the label must outlive this object; the image and its brushes go with the label.
            _placeholder.Paint +=Ev_Paint;
            _placeholder.Click +=Ev_Click;
            _placeholder.MouseMove +=Ev_MouseMove;
            _placeholder.Disposed +=Ev_Disposed;

            _PtrNotify = ptrfonction_;

            FL_WithoutNofitication = false;
            
        }

        /// <summary>
        /// Write-only; apart from this setter, Toggle also sets it to true before each
        /// notification.
        /// </summary>
        public bool Verouillage
        {
            set
            { f_Verouillage = value;}
        }


        #endregion

        #region Public methods
 
            /// <summary>
            /// Etat du On/Off : Oui ou non
            /// </summary>
            public bool Check
            {
                    get
                    {
                        return FL_OnOff;
                    }
            }

            /// <summary>
            /// Only 1 means on; 0 and every other integer mean off, and the change then goes
            /// through Toggle exactly like a click.
            /// </summary>
            public Int32 OnOff
            {
                set
                {
                    // Transforme la valeur brut en bool
                    Toggle = (value == 1 ? true : false);


                }
            }

        /// <summary>
        /// Setting the current value again does nothing: no repaint and no callback. On a real
        /// change the state is stored and redrawn first, so the callback receives the new FL_OnOff.
        /// If FL_WithoutNofitication is set, that one change is silent and the flag is cleared.
        /// </summary>
        public bool Toggle
            {
                set{
                    // Si changement par rapport a la donnée actuelle 
                    if(FL_OnOff != value)
                    {
                        
                        // affiche un Toggle
                        Set_ReDraw(value);
                        // si le flag interdit la notification
                        if(FL_WithoutNofitication == true)
                        {
                            
                            //  reinit le flag
                            FL_WithoutNofitication = false;
                            
                        }
                        else
                        {
                            f_Verouillage = true;
                            Debug("in off notify");
                            // notifie l'état
                            _PtrNotify?.Invoke(FL_OnOff);
                        }
                    }
                }
            }

            /// <summary>
            /// Forces the off picture and arms suppression, so the next real state change is not
            /// reported; the flag stays armed until such a change happens or a click clears it.
            /// </summary>
            public void FirstDraw()
            {
                Set_ReDraw(false);
                FL_WithoutNofitication = true;

            }
    #endregion

	#region Private methods

        /// <summary>
        /// Positions are fixed pixels. When on, the track starts at 20 with width 50 + more, the
        /// round cap is at 5 and the knob at 51 + more; off mirrors this with the cap at 55 + more
        /// and the knob at 1. A disabled label paints every part DarkGray with a Gainsboro caption.
        /// </summary>
        private void Ev_Paint(object sender, PaintEventArgs e)
        {
			Graphics g;
			
            g = e.Graphics;
                    Debug("ev Paint  ");
            if (FL_OnOff == true)
                {
    
                    if(_placeholder.Enabled)
                    {
                        g.FillRectangle(_bON, x1_on, 5, seuil_on+more, 30);

                        g.FillEllipse(_bON, x2_on, 5, 30, 30);

                        g.FillEllipse(_textureON, x3_on+more, 0, 39, 39);

                        g.DrawString(TexteA, _placeholder.Font, Brushes.White, new Point(x4_on, 8));
                    }
                    else
                    {
                        g.FillRectangle(Brushes.DarkGray, x1_on, 5, seuil_on+more, 30);

                        g.FillEllipse(Brushes.DarkGray, x2_on, 5, 30, 30);

                        g.FillEllipse(Brushes.DarkGray, x3_on+more, 0, 39, 39);

                        g.DrawString(TexteA, _placeholder.Font, Brushes.Gainsboro, new Point(x4_on, 8));

                    }
                }
            else
                {

                    if(_placeholder.Enabled)
                    {
                        g.FillRectangle(_bOFF, x1_on, 5, seuil_on+more, 30);

                        g.FillEllipse(_bOFF, x2_off+more, 5, 30, 30);

                        g.FillEllipse(_textureOFF, x3_off, 0, 39, 39);

                        g.DrawString(TexteB, _placeholder.Font, Brushes.White, new Point(x4_off, 8));
                    }
                    else
                    {
                        g.FillRectangle(Brushes.DarkGray, x1_on, 5, seuil_on+more, 30);

                        g.FillEllipse(Brushes.DarkGray, x2_off+more, 5, 30, 30);

                        g.FillEllipse(Brushes.DarkGray, x3_off, 0, 39, 39);

                        g.DrawString(TexteB, _placeholder.Font, Brushes.Gainsboro, new Point(x4_off, 8));

                    }
            
                }
            

        }

        /// <summary>
        /// Clearing the flag first means a user click always notifies, even right after FirstDraw
        /// armed suppression.
        /// </summary>
        private void Ev_Click(object sender, EventArgs e)
        {
                     
            // lorsqu'on ne le fait plus à partir de clic, il y a redessin 
            // alors qu'un Ev_Notify a amener le on_off à ce changer d'état 
            // double click à été réinit ...le laisser comment quand il y a click
            FL_WithoutNofitication = false;
               

            Point seg;

            // EventArgs carries no position, so the screen cursor position is converted into label
            // coordinates.
            seg = _placeholder.PointToClient(Control.MousePosition);
                    // With more = 0, off flips for x < 40 and on flips for x > 50; a click between
                    // 40 and 50 does nothing in either state.
                    if ((FL_OnOff == true && seg.X > seuil_on) ||
                        (FL_OnOff == false && seg.X < seuil_off + more))
                        this.Toggle = !(this.FL_OnOff);
               
        }

        /// <summary>
        /// Frees the texture brushes and the bitmap when the label goes away; the stock brushes
        /// from Brushes are shared and left alone.
        /// </summary>
        private void Ev_Disposed(object sender, EventArgs e)
        {
            _textureON.Dispose();
            _textureOFF.Dispose();
            _resourceON_OFF.Dispose();
        }

        private void Ev_MouseMove(object sender, MouseEventArgs e)
        {
            // Uses the same hit rule as Ev_Click, so the hand cursor appears only where a click
            // would toggle; the cursor is assigned only when it differs.
            if ( (this.FL_OnOff == true && e.X > seuil_on) || (this.FL_OnOff == false && e.X < seuil_off + more ) )
                {
                    if (_placeholder.Cursor != Cursors.Hand)
                        _placeholder.Cursor = Cursors.Hand;
                }
            else
                {
                    if (_placeholder.Cursor != Cursors.Default)
                        _placeholder.Cursor = Cursors.Default;
                }

        }

        /// <summary>
        /// Only stores the state and invalidates the label; drawing happens later in Ev_Paint, and
        /// nothing is notified here.
        /// </summary>
        private void Set_ReDraw(bool _state)
        {
            Debug("ON/OFF "+ _state.ToString());

            this.FL_OnOff = _state;
            this._placeholder.Invalidate();
        }





        #endregion

	}
}
