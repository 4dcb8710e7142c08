/*
 * Shows a 32-bit integer as a grid of coloured cells on a WinForms form. It hides a placeholder
 * Label and puts two controls in its place: a title panel made of a corner, a draggable title and
 * an open/close label, and a separate body Label painted in one of five layouts. Set splits a
 * value into BitValue, and the paint handlers read BitValue, BitUsed and RightClick. A left click
 * on a cell flips one bit, rebuilds the integer with GetData and raises both events. Layout
 * changes run Set_PaintEvent, then Adapte_Corps, then Move_Corps, because each step overwrites
 * what the one before it set.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace DaldeTia
{
    /// <summary>
    /// Holds all state for one viewer; every handler below reads and writes the shared fields, so
    /// they assume the constructor has completed Builder and Init.
    /// </summary>
    public class MiViewer32bits
    {
       public delegate void PtrDebug_fn(string x);
       public delegate void EvByMichelSig(string x, int y);
       public delegate void EvMiViewverSig(object s, EventMiViewverArgs e);
       /// <summary>
       /// Modes cycle in the order given by ChangeKindOfview, not in declaration order; last is a
       /// sentinel that Set_PaintEvent reads as "no paint handler attached yet".
       /// </summary>
       public enum KindOfView
       {
          // si l'on ajoute un mode, il faut ajouter le code du 'case' : dans le switch de ChangeKindOfview() 
          ShortVertical,
          FullVerticalDown,
          FullVerticalUp,
          ShortHorizontal,
          UnderShortHorizontal,
          last
       };
       private       string                   texte_ = string.Empty;
       /// <summary>
       /// Integer last accepted by Set; clicks change BitValue, not this field, so after a click
       /// the two can differ until the next Set.
       /// </summary>
       private       int                      dataToView_;
       private       KindOfView                kindofview_ ;
       /// <summary>
       /// Mode whose paint handler is currently attached to corps_, so Set_PaintEvent can detach
       /// exactly that one.
       /// </summary>
       private       KindOfView                lastOne;
       private       System.Drawing.Point     origine_ ;
       private       Label                   corps_ = null ;
       private       ToolTip                 tooltip_;
       private       Label                   placeholder_ ;
       private       EventMiViewverArgs      _eventmiviewerargs;
       private       PtrDebug_fn             _theDebugPtr;
       private       bool                     FL_WhoIamIsSet;
       private       bool                     FL_IsDefaut;  // zero ==> COULEURDEFAUT_Gainsboro  non zero ==> COULEURDEFAUT_Red

		     /// <summary>
		     /// acces_ shows __TXTOPEN__ while the body is closed and __TXTCLOSE__ while it is
		     /// open, drawn in the Wingdings 3 font set in Builder.
		     /// </summary>
		     const  char                   __TXTOPEN__     = 'P';
		     const  char                   __TXTCLOSE__    = 'Q';
             /// <summary>
             /// True while corps_ is shown; OpenOrCloseCorps reads it to choose between opening and
             /// closing.
             /// </summary>
             bool                     opencorps_;
             bool                     mouseIsDown_;
             /// <summary>
             /// Set by a right click on a cell and cleared by a left click; while it is true the
             /// Set property ignores new values, so right-click edits stay on screen.
             /// </summary>
             bool                     FL_NoSetting;   // uniquement pour le 'right_mouse'
             bool                     FL_BnLeft;
             bool                     FL_BnRight;
             /// <summary>
             /// Mouse position inside titre_ at the moment the button went down; drag moves are
             /// computed relative to it.
             /// </summary>
             int                       ancrageX_;
             int                       ancrageY_;
             Panel                    collecteur_ = null ;
             /// <summary>
             /// Client area of the placeholder's parent, captured when a drag starts and used to
             /// clamp the panel inside it.
             /// </summary>
             System.Drawing.Rectangle parentzone_;
             /// <summary>
             /// Three parallel arrays indexed by bit number 0..31: current bit state, whether the
             /// bit has a descriptor long enough to be drawn, and whether it was last changed by a
             /// right click.
             /// </summary>
             bool[]                   BitValue;
             bool[]                   BitUsed;
             bool[]                   RightClick;
             Label                    coin_ = null;
             Label                    titre_ = null;
             Label                    acces_ = null;
             /// <summary>
             /// Remembers that a drag hid an open body, so Titre_MouseUp can show it again at the
             /// new place.
             /// </summary>
             bool                     MemoOpen = false;
             string[]                 Descripteur;
             System.Drawing.Brush     b_ON;
             System.Drawing.Brush     b_ONright;
             System.Drawing.Brush     b_OFF;
             System.Drawing.Brush     b_OFFright;
             System.Drawing.Brush     b_NOT;
             System.Drawing.Font      fontcorps_;
             System.Drawing.StringFormat sf ;
    
            /// <summary>
            /// Pixel width of the widest descriptor measured in fontcorps_, used as the cell width
            /// in the two full vertical layouts.
            /// </summary>
            int DescripteurSize = 0 ;
            /// <summary>
            /// 99 lies outside 0..31 and means "no tooltip shown"; Corps_MouseMove shows a tip
            /// again only when the hovered bit differs from this.
            /// </summary>
            int idxTooltips = 99 ;

        public event EvByMichelSig EvMichel;
        public event EvMiViewverSig   EvMiViewver;

        /// <summary>
        /// The placeholder must have a parent control, because Builder adds the new controls to it.
        /// The descriptor array must be non-null: with exactly 32 entries it is used as given, and
        /// each entry must then be non-null.
        /// </summary>
        public MiViewer32bits(Label _placeholder, KindOfView _kindofview, string [] _descripteur, EvMiViewverSig _evt)
        {
            // DataCreate must run first, because it allocates the arrays that Init and the paint
            // handlers index.
            DataCreate();
            kindofview_       = _kindofview;
            Descripteur       = _descripteur;
            // Builder, Init and Adapte_Corps run inside this call, so kindofview_ and Descripteur
            // have to be assigned before it.
            VieWer32bitsInstall(_placeholder);
            _eventmiviewerargs = new EventMiViewverArgs(texte_);
            EvMiViewver      += new EvMiViewverSig(_evt);
            // Every instance subscribes its own TestByMichel, so each raise of EvMichel also
            // writes a line through the debug callback when one is set.
            EvMichel         += new EvByMichelSig(TestByMichel) ;
        }

        /// <summary>
        /// Same as the constructor above, with FullVerticalDown as the starting layout.
        /// </summary>
        public MiViewer32bits(Label _placeholder, string[] _descripteur, EvMiViewverSig _evt)
        {
            DataCreate();
            kindofview_       = KindOfView.FullVerticalDown;
            Descripteur       = _descripteur;
            VieWer32bitsInstall(_placeholder);
            _eventmiviewerargs = new EventMiViewverArgs(texte_);
            EvMiViewver      += new EvMiViewverSig(_evt);
            EvMichel         += new EvByMichelSig(TestByMichel);
        }
        private void DataCreate()
        {
            FL_IsDefaut       = false;
            opencorps_        = false;
            mouseIsDown_      = false;
            FL_NoSetting      = false;
            FL_BnLeft         = false;
            FL_BnRight        = false;
            BitValue          = new bool [32];
            BitUsed           = new bool [32];
            RightClick        = new bool [32];
             // Placeholder array only; both constructors replace it with the caller's array right
             // after this call.
             Descripteur      = new string [32];
             _theDebugPtr      = null;
             FL_WhoIamIsSet    = false;
        }
        /// <summary>
        /// Takes the title text and position from the placeholder. The brushes and the font are
        /// created before Builder and Init because Builder paints through Set_PaintEvent and Init
        /// measures text with fontcorps_.
        /// </summary>
        private void VieWer32bitsInstall(Label _ph)
       {
            placeholder_     = _ph;
            texte_           = placeholder_.Text;
            origine_         = placeholder_.Location;
            // FL_IsDefaut is always false at this point, so b_ON starts as Chartreuse; SetDefaut
            // recolours it later.
            b_ON       = new SolidBrush(FL_IsDefaut ? Color.Red : Color.Chartreuse);
            b_ONright  = new SolidBrush(Color.Orange);
            b_OFF      = new SolidBrush(Color.Gainsboro);
            b_OFFright = new SolidBrush(Color.Yellow);
            b_NOT      = new SolidBrush(Color.White);

            fontcorps_       = new Font("Courier New", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sf               = new StringFormat();
            sf.Alignment     = StringAlignment.Center;

            dataToView_   = 0;
            Builder(placeholder_);
            Init();
            Adapte_Corps(kindofview_);
		}
        /// <summary>
        /// Must run after Set_PaintEvent, which sets the width to 157. In the full vertical modes
        /// this shrinks the body to the descriptor column plus 3 pixels for the borders. Example:
        /// DescripteurSize 40 gives a width of 43. The other modes keep the size Set_PaintEvent
        /// gave them.
        /// </summary>
        private void Adapte_Corps(KindOfView kov_)
        {
            if (kov_ == KindOfView.FullVerticalDown)
                corps_.Width  = DescripteurSize + 3 ;
            if (kov_ == KindOfView.FullVerticalUp)
                corps_.Width  = DescripteurSize + 3 ;
        }

        /// <summary>
        /// Changing the default mode recolours only b_ON. The corner colour follows at the next
        /// Set. Each colour setter releases the brush it replaces.
        /// </summary>
        public bool SetDefaut  { set        {
                                         FL_IsDefaut = value ;
                                         b_ON.Dispose();
                                         b_ON       = new SolidBrush (FL_IsDefaut ? Color.Red : Color.Chartreuse);
                                     }     }
        /// <summary>
        /// Each colour setter disposes the old brush before replacing it, so no paint handler may
        /// keep a reference to b_ON, b_OFF or b_NOT across calls.
        /// </summary>
        public Color On        { set        {
                                         b_ON.Dispose();
                                         b_ON       = new SolidBrush(value);
                                        corps_.Invalidate();
                                     }     }
        public Color Off       { set        {
                                         b_OFF.Dispose();
                                         b_OFF      = new SolidBrush(value);
                                         corps_.Invalidate();
                                     }     }
        /// <summary>
        /// Colours both the brush and the body background, so the area outside drawn cells matches
        /// the unused-cell colour.
        /// </summary>
        public Color NotUsed   { set        {
                                         b_NOT.Dispose();
                                         b_NOT      = new SolidBrush(value);
                                         corps_.BackColor = value;
                                         corps_.Invalidate();
                                     }     }
        /// <summary>
        /// Builds the title panel and the body as siblings under the placeholder's parent. Layout
        /// is suspended on the panel and the parent while the children are sized, and resumed once
        /// both controls have been added.
        /// </summary>
        private void Builder(Label _ph)
       {
             _ph.Visible             = false;
             collecteur_             = new Panel();
             collecteur_.BorderStyle = BorderStyle.FixedSingle;
             collecteur_.SuspendLayout();
             _ph.Parent.SuspendLayout();
            // rappel :          | collecteur_                                     |
            //                      | coin_ | titre_                       | acces_  |
             coin_                   = new Label();
             coin_.BackColor         = Color.Gainsboro;
             coin_.Size              = new System.Drawing.Size(12, 21);
             coin_.Location          = new System.Drawing.Point(0, 0);
             coin_.Click            += new EventHandler(Coin_Click);
             acces_                  = new Label();               
             acces_.BackColor        = Color.Black;               
             acces_.ForeColor        = Color.White;               
             acces_.Font             = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
             acces_.Location         = new System.Drawing.Point(112, 0);
             acces_.Size             = new System.Drawing.Size(21, 23);
             acces_.Text             = __TXTOPEN__.ToString();  
             acces_.TextAlign        = ContentAlignment.MiddleLeft;
             // Docking right keeps the open/close label at the panel's right edge. Its Left is also
             // set explicitly below.
             acces_.Dock             = DockStyle.Right;
             acces_.Click           += new EventHandler(Acces_Click);
             titre_                  = new Label();
             titre_.Font             = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
             titre_.Location         = new System.Drawing.Point(13, 0);
             titre_.Size             = new System.Drawing.Size(103, 23);
             titre_.Text             = texte_;
             titre_.TextAlign        = ContentAlignment.MiddleLeft;
             titre_.MouseDown       += new MouseEventHandler(Titre_MouseDown); ;
             titre_.MouseMove       += new MouseEventHandler(Titre_MouseMove);
             titre_.MouseUp         += new MouseEventHandler(Titre_MouseUp);
             // Must run before the panel width is computed below, because it resizes titre_ to fit
             // the text.
             ComputeTitreWidth(titre_.Text);
  
             collecteur_.Controls.Add(coin_); 
             collecteur_.Controls.Add(titre_);
             collecteur_.Controls.Add(acces_);
             collecteur_.Location    =  origine_ ;
             collecteur_.Size        = new System.Drawing.Size(135, 25);
             // The panel width is the sum of its three children. Example: a title measured at 60
             // pixels becomes 80 wide, so the panel is 12 + 80 + 21 = 113.
             collecteur_.Width       = coin_.Width + titre_.Width + acces_.Width;
             coin_.Height            = collecteur_.Height; ;
             acces_.Left             = collecteur_.Width - acces_.Width;
             titre_.Left             = coin_.Width;
             // le corps
             corps_                  = new Label();
             corps_.Location         = origine_;
             corps_.MouseDown       += new System.Windows.Forms.MouseEventHandler(Corps_MouseDown);
             corps_.MouseLeave      += new System.EventHandler(Corps_MouseLeave);
             corps_.MouseMove       += new System.Windows.Forms.MouseEventHandler(Corps_MouseMove);
             corps_.Visible          = false;
             
             // Set to the sentinel so the first Set_PaintEvent call has no handler to detach.
             lastOne                 = KindOfView.last;
             Set_PaintEvent(kindofview_); // le 1er Set_PaintEvent 'set' les paint par defaut 
             tooltip_                = new ToolTip();

            _ph.Parent.Controls.Add(collecteur_);
            _ph.Parent.Controls.Add(corps_);
            collecteur_.ResumeLayout(false);
            _ph.Parent.ResumeLayout(false);
            _ph.Parent.PerformLayout();
       }
       /// <summary>
       /// Detaches the handler of the previous mode, then attaches the one for kov_ and sets the
       /// body size. Removing with a new delegate works because delegates compare equal when they
       /// share target and method. Without the removal, two handlers would paint on top of each
       /// other.
       /// </summary>
       private void Set_PaintEvent(KindOfView kov_)
       {
           if (lastOne != KindOfView.last)
           {
               if      (lastOne == KindOfView.FullVerticalDown) corps_.Paint -= new System.Windows.Forms.PaintEventHandler(FullVD__Corps_Paint);
               else if (lastOne == KindOfView.FullVerticalUp  ) corps_.Paint -= new System.Windows.Forms.PaintEventHandler(FullVU__Corps_Paint);
               else if (lastOne == KindOfView.ShortVertical   ) corps_.Paint -= new System.Windows.Forms.PaintEventHandler(ShortV__Corps_Paint);
               else if (lastOne == KindOfView.ShortHorizontal ) corps_.Paint -= new System.Windows.Forms.PaintEventHandler(ShortH__Corps_Paint);
               else if (lastOne == KindOfView.UnderShortHorizontal ) corps_.Paint -= new System.Windows.Forms.PaintEventHandler(UnderShortH__Corps_Paint);
           }

           if (kov_ == KindOfView.FullVerticalDown)
           {
             // 453 leaves room for 32 rows of 14 pixels (448) plus borders; the width is narrowed
             // afterwards by Adapte_Corps.
             corps_.Size   = new System.Drawing.Size(157, 453); //  full vertical  simple bits
             corps_.Paint += new System.Windows.Forms.PaintEventHandler(FullVD__Corps_Paint);
           }
           else if (kov_ == KindOfView.FullVerticalUp)
           {
             corps_.Size   = new System.Drawing.Size(157, 453); //  full vertical  simple bits
             corps_.Paint += new System.Windows.Forms.PaintEventHandler(FullVU__Corps_Paint);
           }
           else if (kov_ == KindOfView.ShortVertical)
           {
             corps_.Size   = new System.Drawing.Size(22, 453);  // vertical  simple bits numerote []
             corps_.Paint += new System.Windows.Forms.PaintEventHandler(ShortV__Corps_Paint);
           }
           else if (kov_ == KindOfView.ShortHorizontal)
           {
             // 645 covers 32 columns of 20 pixels (640) plus margin; 18 is the height of one row
             // of cells.
             corps_.Size       = new System.Drawing.Size(645, 18);
             corps_.Paint     += new System.Windows.Forms.PaintEventHandler(ShortH__Corps_Paint);
           }
           else if (kov_ == KindOfView.UnderShortHorizontal)
           {
               corps_.Size       = new System.Drawing.Size(645, 18);
               corps_.Paint += new System.Windows.Forms.PaintEventHandler(UnderShortH__Corps_Paint);
           }
           lastOne = kov_;
       }

        /// <summary>
        /// Falls back to the names bit00..bit31 when the array does not have 32 entries. A bit
        /// counts as used only when its descriptor has more than one character, so an empty or
        /// one-character name hides that cell. Then it measures every descriptor to size the
        /// descriptor column.
        /// </summary>
        private void Init()
        {
            if (Descripteur.Length != 32)
            {
                Descripteur = new string[32];
                for (int i = 0; i < 32; i++) 
                    { Descripteur[i] = "bit" + i.ToString("D2"); }
            }
            for (int i = 0; i < 32; i++)
            {    
                // Throws if a descriptor entry is null, since Length is read directly.
                BitUsed [i] = Descripteur[i].Length > 1;
                RightClick [i] = false;
            }
            // ____________ recherche taille de la colonne des descripteurs
            int maxsize = 0 ;
            for (int i = 0; i < 32; i++)
            {
                var taille = TextRenderer.MeasureText(Descripteur[i], fontcorps_);
                maxsize = Math.Max(maxsize, taille.Width);
            }
            DescripteurSize = maxsize ;
        }


         public PtrDebug_fn SetDebug  { set { _theDebugPtr  = value; } }
         public  KindOfView Kov       { set { kindofview_   = value; 
                                             // The paint handler, the body size and its place follow, as
                                             // they do for a corner click.
                                             Set_PaintEvent(kindofview_);
                                             Adapte_Corps(kindofview_);
                                             if (opencorps_) Move_Corps();
                                            } }
        
         /// <summary>
         /// The tag is stored on the placeholder Label and passed with every event, together with a
         /// flag telling whether it was ever assigned.
         /// </summary>
         public object WhoIam         { get { return(placeholder_.Tag) ;} set { FL_WhoIamIsSet = true; placeholder_.Tag = value; } }
        
         public int Set         { set {  if (! FL_NoSetting)
                                        {   Debug(string.Format("Set = {0,8:X}", value));
                                             dataToView_ = value; 
                                             // Splits the value into 32 flags, bit i going to
                                             // index i. Example: 0x5 sets BitValue[0] and
                                             // BitValue[2]. For i = 31 the mask 1 << 31 is
                                             // int.MinValue, so negative values map their sign bit
                                             // to BitValue[31].
                                             for (int i = 0; i < 32; i++) BitValue[i] = ((dataToView_ & (1 << i)) != 0);
                                             corps_.Invalidate();
                                            // In default mode the corner turns red for any nonzero
                                            // value and back to Gainsboro for 0; out of it, Gainsboro.
                                            coin_.BackColor = (dataToView_ == 0 || !FL_IsDefaut)? Color.Gainsboro : Color.Red ;
                                        }
                                    } }

         /// <summary>
         /// Hiding first closes the body: opencorps_ is forced to true so OpenOrCloseCorps takes
         /// its close branch. Showing again brings back only the panel; the body stays closed until
         /// it is reopened.
         /// </summary>
         public bool Visible    { get { return (collecteur_.Visible); }
                                   set { if (value)
                                         { if (collecteur_.Visible) return;     
                                                   collecteur_.Visible = true;                    
                                         }
                                         else if (!value)
                                         { if (!collecteur_.Visible) return;  
                                                 opencorps_ = true; 
                                                 OpenOrCloseCorps(); 
                                                 collecteur_.Visible = false;                   
                                         }
                                   }
                                 }
         public bool Open       { get { return(opencorps_) ; } 
                                   // Open is inverted before the toggle so that OpenOrCloseCorps
                                   // lands on the requested state. Example: value true sets
                                   // opencorps_ to false, so the open branch runs; value false
                                   // sets it to true, so the body closes.
                                   set { opencorps_ = ! value; OpenOrCloseCorps();}}
         public Point   Where    { get { return (collecteur_.Location); }
                                   // Closes the body, moves the panel, and reopens the body when
                                   // it was open, so Move_Corps places the body against the new
                                   // position.
                                   set {bool memooepn = opencorps_; 
                                        CloseCorps(); 
                                        collecteur_.Location = value; 
                                        if (memooepn) OpenOrCloseCorps();} 
                                 }

         public Size    Size     { get { return (collecteur_.Size  ); } }
        
        /// <summary>
        /// Resets the viewer to a new title, descriptors and value, and always leaves the body
        /// open. _descripteur needs at least 32 entries. When the constructor's array had exactly
        /// 32 entries, Descripteur is that same array, so this loop writes into it.
        /// </summary>
        public void Change(string _texte, string[] _descripteur, int _data)
        {
            CloseCorps();
            // Leaving default mode recolours b_ON to Chartreuse and makes the corner ignore the
            // value in Set below.
            SetDefaut = false ;

            texte_ = _texte;
            titre_.Text = texte_ ;
             ComputeTitreWidth(texte_);
            // The panel width has to follow the new title width; it is the same sum as in Builder.
            collecteur_.Width = coin_.Width + titre_.Width + acces_.Width;
            for (int i = 0; i < 32; i++) Descripteur[i] = _descripteur[i];
            Init();
            Adapte_Corps(kindofview_);
            // Set is skipped while a right-click edit is pending, because FL_NoSetting stays true
            // until the next left click.
            Set       = _data;     
            Open    = true  ;
        }

        /// <summary>
        /// Outside default mode the corner cycles the layout. In default mode it raises both events
        /// with data 0 instead of changing the view.
        /// </summary>
        private void Coin_Click(object sender, EventArgs e)
        {
            if (!FL_IsDefaut)
                ChangeKindOfview();
            else
            {
                _eventmiviewerargs.Set(0, texte_, FL_WhoIamIsSet, placeholder_.Tag);
                EvMiViewver?.Invoke(this, _eventmiviewerargs);
                EvMichel?.Invoke(texte_, 0);
            }
          }
        /// <summary>
        /// Moves to the next mode in the order FullVerticalDown, FullVerticalUp, ShortHorizontal,
        /// ShortVertical, UnderShortHorizontal, then back to the start. A new mode needs a case
        /// here and a branch in Set_PaintEvent, Move_Corps, FindRangBit and ShowTip.
        /// </summary>
        private void ChangeKindOfview()
        {
            switch (kindofview_)
            {
                case KindOfView.FullVerticalDown: kindofview_ = KindOfView.FullVerticalUp   ; break;
                case KindOfView.FullVerticalUp:   kindofview_ = KindOfView.ShortHorizontal ; break;
                case KindOfView.ShortHorizontal:  kindofview_ = KindOfView.ShortVertical  ; break;
                case KindOfView.ShortVertical:    kindofview_ = KindOfView.UnderShortHorizontal; break;
                case KindOfView.UnderShortHorizontal: kindofview_ = KindOfView.FullVerticalDown; break;
            }
            // Forcing closed makes the following OpenOrCloseCorps always open the body, so a
            // corner click always shows the new layout.
            opencorps_    = false;
            Set_PaintEvent(kindofview_);
            Adapte_Corps(kindofview_);
            OpenOrCloseCorps();
            corps_.Invalidate();
        }
        private void OpenOrCloseCorps()
        {
            if  (!opencorps_) //  open
            {
                acces_.Text =   __TXTCLOSE__.ToString();  
                opencorps_ = true ;
                // The body is positioned before it becomes visible, so it never shows at its old
                // place.
                Move_Corps();
                corps_.Visible = true ;
                // BringToFront keeps the body above sibling controls it may overlap.
                corps_.BringToFront();
            }
            else  //  close
            {
                CloseCorps(); 
            }
        }
        /// <summary>
        /// Does nothing when the body is already closed, so callers may use it without checking the
        /// state.
        /// </summary>
        private void CloseCorps()
        {
            if (!opencorps_) return;
            acces_.Text = __TXTOPEN__.ToString();  
            corps_.Visible = false;
            opencorps_ = false;
            return;
        }
        private void Acces_Click(Object sender, EventArgs e)
        {
            this.OpenOrCloseCorps();
        }
        /// <summary>
        /// Hides an open body for the duration of the drag and records the anchor and the parent
        /// area that the moves below are clamped to.
        /// </summary>
        private void Titre_MouseDown(object sender, MouseEventArgs e)
        {
            mouseIsDown_ = true;
            ancrageX_ = e.X;
            ancrageY_ = e.Y;
            if (opencorps_ )
            {
                acces_.Text = __TXTOPEN__.ToString();
                opencorps_ = false;
                corps_.Visible = false;
                MemoOpen = true;
            }
            parentzone_ = placeholder_.Parent.ClientRectangle;
            titre_.Cursor = Cursors.Hand;
        }
        private void Titre_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseIsDown_)
            {
                // titre_.Parent is the panel. The new position keeps the grab point under the
                // cursor. Example: panel left 100, anchor X 30, mouse X 45 gives a new left of
                // 115.
                int lf = titre_.Parent.Left + e.X - ancrageX_;
                int tp = titre_.Parent.Top + e.Y - ancrageY_;
                // Clamps to at least 1 pixel from the top-left, then keeps the far edges inside
                // the parent. Example: parent width 500 and panel width 150 limit the left to 350.
                // The far-edge check runs last, so in a parent smaller than the panel the result
                // can fall below 1.
                if (tp < 1)                                  tp = 1;
                if (lf < 1)                                  lf = 1;
                if (lf + titre_.Parent.Width >= parentzone_.Width)   lf = parentzone_.Width - titre_.Parent.Width;
                if (tp + titre_.Parent.Height >= parentzone_.Height) tp = parentzone_.Height - titre_.Parent.Height;
                titre_.Parent.Top = tp;
                titre_.Parent.Left = lf;
            }
        }
        /// <summary>
        /// Reopens the body only when the drag hid it, using the same steps as OpenOrCloseCorps, so
        /// it is placed against the panel's new position.
        /// </summary>
        private void Titre_MouseUp(object sender, MouseEventArgs e)
        {
            mouseIsDown_ = false;
            if (MemoOpen)
            {
                acces_.Text = __TXTCLOSE__.ToString();
                opencorps_ = true;
                Move_Corps();
                corps_.Visible = true;
                corps_.BringToFront();
                MemoOpen = false;
            }
            titre_.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Draws 33 horizontal lines, giving 32 rows of 14 pixels, then the two vertical borders.
        /// Each used bit gets a 13-pixel cell filled with b_ON or b_OFF and its descriptor centred
        /// with sf. Bit 0 is the top row; example: row j = 3 fills from y = curseur + 44.
        /// </summary>
        private void FullVD__Corps_Paint(object sender, PaintEventArgs e)
        {
            if (corps_.Visible)
            {
                var g = e.Graphics;
                int H = corps_.Height;
                int top = 1;
                // 224 is half of 448 = 32 rows × 14 pixels, so the grid is centred in the body,
                // whatever part of it is repainted. With H = 453, curseur is 2 and the grid spans
                // y 3..450.
                int curseur = H / 2 - 224;
                for (int j = 0; j < 33; j++, top += 14)   //  33 = 32 + 1
                {
                    g.DrawLine(Pens.Black, 1, curseur + top, DescripteurSize + 2, curseur + top);
                }
                g.DrawLine(Pens.Black, 0, curseur + 1, 0, curseur + 448);
                g.DrawLine(Pens.Black, DescripteurSize + 2, curseur + 1, DescripteurSize + 2, curseur + 448);
                for (int j = 0; j < 32; j++)
                {
                    if (BitUsed[j])
                    {
                        g.FillRectangle(BitValue[j]?b_ON: b_OFF, 1, curseur+j * 14 + 2, DescripteurSize, 13);
                        g.DrawString(Descripteur[j], fontcorps_, Brushes.Black, new Rectangle(1, curseur + j * 14 + 1, DescripteurSize, 14), sf);
                    }
                }
            }
        }
        /// <summary>
        /// Same drawing as FullVD__Corps_Paint, bit 0 in the top row; this mode differs only in
        /// Move_Corps, which opens the body above the panel instead of below.
        /// </summary>
        private void FullVU__Corps_Paint(object sender, PaintEventArgs e)
        {
            if (corps_.Visible)
            {
                var g = e.Graphics;
                int H = corps_.Height;
                int top = 1;
                // Centres the 448-pixel grid in the body height, as in the full-vertical-down
                // handler.
                int curseur = H / 2 - 224;
                for (int j = 0; j < 33; j++, top += 14)   //  33 = 32 + 1
                {
                    g.DrawLine(Pens.Black, 1, curseur + top, DescripteurSize + 2, curseur + top);
                }
                g.DrawLine(Pens.Black, 0, curseur + 1, 0, curseur + 448);
                g.DrawLine(Pens.Black, DescripteurSize + 2, curseur + 1, DescripteurSize + 2, curseur + 448);
                for (int j = 0; j < 32; j++)
                {
                    if (BitUsed[j])
                    {
                        g.FillRectangle(BitValue[j] ? b_ON : b_OFF, 1, curseur + j * 14 + 2, DescripteurSize, 13);
                        g.DrawString(Descripteur[j], fontcorps_, Brushes.Black, new Rectangle(1, curseur + j * 14 + 1, DescripteurSize, 14), sf);
                    }
                }
            }
        }
        /// <summary>
        /// Same 32-row grid as the full layouts, but with a fixed 20-pixel column, the two-digit
        /// bit number instead of the descriptor, and no sf centring.
        /// </summary>
        private void ShortV__Corps_Paint(object sender, PaintEventArgs e)
        {
            if (corps_.Visible)
            {
                var g = e.Graphics;
                int H = corps_.Height;
                int top = 1;
                int curseur = H / 2 - 224;
                for (int j = 0; j < 33; j++, top += 14)   //  33 = 32 + 1
                {
                    g.DrawLine(Pens.Black, 1, curseur+top, 20, curseur+top);
                }
                g.DrawLine(Pens.Black, 0, curseur + 1, 0, curseur+448);
                g.DrawLine(Pens.Black, 20, curseur + 1, 20, curseur+448);
                for (int j = 0; j < 32; j++)
                {
                    if (BitUsed[j])
                    {
                        g.FillRectangle(BitValue[j] ? b_ON : b_OFF, 1, curseur+j * 14 + 2, 19, 13);
                        g.DrawString(j.ToString("D2"), fontcorps_, Brushes.Black, new Point(1, curseur+j * 14 + 1));
                    }
                }
            }
        }
        /// <summary>
        /// Draws 32 columns of 20 pixels. Bit j goes in column 31 - j, so bit 31 is leftmost at x 1
        /// and bit 0 rightmost at x 621, as in a written binary number. Cells last flipped by a
        /// right click use the orange and yellow brushes.
        /// </summary>
        private void ShortH__Corps_Paint(object sender, PaintEventArgs e)
        {
            if (corps_.Visible)
            {
                var g = e.Graphics;
                int H = corps_.Height;
                for (int j = 0; j < 33; j++)   //  33 = 32 + 1
                {
                    g.DrawLine(Pens.Black, j * 20, 0, j * 20, H);
                }
                g.DrawLine(Pens.Black, 0, 0, 640, 0);
                g.DrawLine(Pens.Black, 0, H-1, 640, H-1);
                for (int j = 0; j < 32; j++)
                {
                    if (BitUsed[j])
                    {
                        if (RightClick[j])
                            g.FillRectangle(BitValue[j] ? b_ONright : b_OFFright, (31 - j) * 20 + 1, 1, 19, H-2);
                        else
                            g.FillRectangle(BitValue[j] ? b_ON : b_OFF, (31 - j) * 20 + 1, 1, 19, H-2);
                        g.DrawString(j.ToString("D2"), fontcorps_, Brushes.Black, new Point((31 - j) * 20 + 1, 1));
                    }
                }
            }
        }
        /// <summary>
        /// Same drawing as ShortH__Corps_Paint; this mode differs only in where Move_Corps places
        /// the body and in the tooltip height.
        /// </summary>
        private void UnderShortH__Corps_Paint(object sender, PaintEventArgs e)
        {
            if (corps_.Visible)
            {
                var g = e.Graphics;
                int H = corps_.Height;
                for (int j = 0; j < 33; j++)   //  33 = 32 + 1
                {
                    g.DrawLine(Pens.Black, j * 20, 0, j * 20, H);
                }
                g.DrawLine(Pens.Black, 0, 0, 640, 0);
                g.DrawLine(Pens.Black, 0, H - 1, 640, H - 1);
                for (int j = 0; j < 32; j++)
                {
                    if (BitUsed[j])
                    {
                        if (RightClick[j])
                            g.FillRectangle(BitValue[j] ? b_ONright : b_OFFright, (31 - j) * 20 + 1, 1, 19, H - 2);
                        else
                            g.FillRectangle(BitValue[j] ? b_ON : b_OFF, (31 - j) * 20 + 1, 1, 19, H - 2);
                        g.DrawString(j.ToString("D2"), fontcorps_, Brushes.Black, new Point((31 - j) * 20 + 1, 1));
                    }
                }
            }
        }
        /// <summary>
        /// Leaving the body resets idxTooltips through HideTip, so the next hover shows a tip even
        /// on the same bit.
        /// </summary>
        private void Corps_MouseLeave(object sender, EventArgs e)
        {
            HideTip() ;
        }
        private void Corps_MouseMove(object sender, MouseEventArgs e)
        {
            bool OutOfRange;
            // Out-of-range positions return without hiding a tip that is already shown; hovering
            // an unused bit hides it.
            int rang = FindRangBit(e.X, e.Y, out OutOfRange);
            if (OutOfRange) return;
            if (BitUsed[rang])
            {
                if (idxTooltips != rang)
                {
                    ShowTip(rang, e.X, e.Y);
                    idxTooltips = rang;
                }
            }
            else
            {
                HideTip();
            }
        }
        /// <summary>
        /// Both buttons flip the hovered bit, with different effects. A right click marks the bit
        /// and blocks Set, and raises no event. A left click clears every right-click mark, lifts
        /// the block and raises both events with the rebuilt integer. Other buttons still flip the
        /// bit but change neither flags nor events.
        /// </summary>
        private void Corps_MouseDown(object sender, MouseEventArgs e)
        {
            FL_BnLeft  = e.Button == System.Windows.Forms.MouseButtons.Left; 
            FL_BnRight = e.Button == System.Windows.Forms.MouseButtons.Right;
            bool OutOfRange;
            int rang = FindRangBit(e.X, e.Y, out OutOfRange);
            if (OutOfRange) return;
            if (!BitUsed[rang]) return;
            if (FL_BnRight)
            {
                FL_NoSetting         = true;
                RightClick[rang]         = true;
            }
            if (FL_BnLeft)
            {
                FL_NoSetting = false;
                for (int j = 0; j < 32; j++) RightClick[j] = false;
            }
            // Only BitValue changes here; dataToView_ keeps the last Set value.
            BitValue[rang] = ! BitValue[rang]  ;

            ShowTip(rang, e.X, e.Y);

            // Invalidate(false) repaints the body only, which is all the paint handlers draw on.
            corps_.Invalidate(false);
            if (FL_BnLeft)
            {
                // The integer rebuilt from every BitValue, so any bits flipped by earlier right
                // clicks are included.
                int MonetIunSeulEntier = GetData();
                // The same args object is refilled and passed on every raise.
                _eventmiviewerargs.Set(MonetIunSeulEntier, texte_, FL_WhoIamIsSet, placeholder_.Tag);
                EvMiViewver?.Invoke(this, _eventmiviewerargs);
                EvMichel?.Invoke(texte_, MonetIunSeulEntier);
            }

            return;
        }


        /// <summary>
        /// Places the body against the panel for the current mode. Full vertical modes centre it
        /// horizontally below or above the panel; example: panel left 100, width 150, body width 60
        /// gives a body left of 145. Short modes put it one pixel right of the panel, vertically
        /// centred. UnderShortHorizontal puts it one pixel below, left edges aligned.
        /// </summary>
        private void Move_Corps()
        {
            if (kindofview_ == KindOfView.FullVerticalDown)
            {
                corps_.Top = collecteur_.Top + collecteur_.Height;
                corps_.Left = collecteur_.Left + collecteur_.Width / 2 - corps_.Width / 2;
            }
            if (kindofview_ == KindOfView.FullVerticalUp)
            {
                corps_.Top = collecteur_.Top -corps_.Height;
                corps_.Left = collecteur_.Left + collecteur_.Width / 2 - corps_.Width / 2;
            }
            else if (kindofview_ == KindOfView.ShortVertical)
            {
                corps_.Left =  collecteur_.Right + 1; 
                corps_.Top =    collecteur_.Top + collecteur_.Height / 2 - corps_.Height / 2;
            }
            else if (kindofview_ == KindOfView.ShortHorizontal)
            {
                corps_.Left = collecteur_.Right + 1;   // setter facon  QBASIC tab
                corps_.Top = collecteur_.Top + collecteur_.Height / 2 - corps_.Height / 2;
            }
            else if (kindofview_ == KindOfView.UnderShortHorizontal)
            {
                corps_.Left = collecteur_.Left ;
                corps_.Top = collecteur_.Bottom + 1;   // setter facon  QBASIC tab
            }
        }
        /// <summary>
        /// Maps a point in the body to a bit number. Vertical modes use the 14-pixel row, so y 30
        /// gives bit 2 and y 450 gives 32, which is out of range. Horizontal modes reverse the
        /// 20-pixel column, so x 5 gives 31, x 630 gives 0 and x 645 gives -1, which is out of
        /// range.
        /// </summary>
        private int FindRangBit(int _x, int _y, out bool _outofrange)
        {
            _outofrange = false;
            int rang = -1;
            switch (kindofview_)
            {
                case KindOfView.ShortVertical :
                case KindOfView.FullVerticalDown: 
                case KindOfView.FullVerticalUp    : rang = _y / 14; break;
                case KindOfView.ShortHorizontal:
                case KindOfView.UnderShortHorizontal: rang = 31 - _x / 20; break;

            }
            // Non-short-circuit & is harmless here, since both sides are plain comparisons.
            if (rang >= 0 & rang <= 31)
                return rang;
            else
            {
                _outofrange = true;
                return -1;
            }
        }
        /// <summary>
        /// Sets the title and the text of the single shared tooltip and shows it at a position
        /// relative to corps_. Example in a vertical mode: y 37 snaps to the row top at 28. In a
        /// horizontal mode, x 47 snaps to the column start at 40.
        /// </summary>
        private void ShowTip(int _bit, int _x, int _y)
        {
            string str1 = " ";
            string str2 = " ";
            int x = 0;
            int y = 0;
            switch (kindofview_)
            {
                case KindOfView.FullVerticalDown: // str1 = entete ; str2 = " " ; pas de descripteur
                case KindOfView.FullVerticalUp:
                        str1 = string.Format("{0}.{1} is {2}", texte_, _bit, (BitValue[_bit] ?  "ON" : "OFF"));
                        str2 = " ";
                        // Full vertical modes put the bit state in the title and show the tip at
                        // the right edge of the descriptor column.
                        x = DescripteurSize+2;  // decalage pour 1ER descripteur
                        y = _y / 14 * 14;
               break;
                case KindOfView.ShortVertical:
                    str1 = string.Format("{0}.{1}", texte_, _bit);
                    str2 = string.Format("{0} is {1}",  Descripteur[_bit], (BitValue[_bit]?"ON ":"OFF") );
                    x = corps_.Width + 2;  // on se decale a droit du corps 
                    y =  _y/14 * 14;
                    break;
                case KindOfView.ShortHorizontal:
                    str1 = string.Format("{0}.{1}", texte_, _bit);
                    str2 = string.Format("{0} is {1}",  Descripteur[_bit], (BitValue[_bit]?"ON ":"OFF") );
                    x = _x / 20 * 20;
                    // A negative offset puts the tip above the body; UnderShortHorizontal uses -50
                    // instead of -40.
                    y = -40;   // on sort en negatif pour etre SUR que  le Tooltip soit ABOVE
                    break;
                case KindOfView.UnderShortHorizontal:
                    str1 = string.Format("{0}.{1}", texte_, _bit);
                    str2 = string.Format("{0} is {1}", Descripteur[_bit], (BitValue[_bit] ? "ON " : "OFF"));
                    x = _x / 20 * 20;
                    y = -50;   // on sort en negatif pour etre SUR que  le Tooltip soit ABOVE
                    break;

            }
            tooltip_.ToolTipTitle = str1;
            tooltip_.Show(str2, corps_, x, y);
        }
        /// <summary>
        /// Resetting idxTooltips to the sentinel lets the next Corps_MouseMove show a tip again.
        /// </summary>
        private void HideTip()
        {
            idxTooltips = 99;
            tooltip_.Hide(corps_);
        }
        /// <summary>
        /// Does nothing until a callback is supplied through SetDebug.
        /// </summary>
        private void Debug(string _texte)
        {
            _theDebugPtr?.Invoke(_texte);
        }
         /// <summary>
         /// Rebuilds the integer from the 32 flags. The bits are distinct, so the sum equals a
         /// bitwise OR. Example: flags 0 and 3 give 9. Flag 31 adds int.MinValue, which makes the
         /// result negative.
         /// </summary>
         private   int GetData()
        {    int tmp = 0;       
            for (int i = 0; i < 32; i++) if (BitValue[i]) tmp += (1 << i);
            return (tmp);
        }
        private int titreSize_;
        /// <summary>
        /// Resizes titre_ to the measured width of the text in the title font plus 20 pixels;
        /// callers recompute the panel width afterwards.
        /// </summary>
        private void ComputeTitreWidth (string _texte)
        {
            var taillichou = TextRenderer.MeasureText(_texte, titre_.Font);
            titreSize_ = Math.Min(titre_.Width, taillichou.Width);
            titreSize_ = taillichou.Width;
            titre_.Width = titreSize_ + 20;
        }
        /// <summary>
        /// Handler every instance adds to its own EvMichel; it formats the title and the value as 8
        /// hex digits and passes the line to Debug.
        /// </summary>
        private void TestByMichel(string x, int y)
        {
            Debug("bravo " + x + " " + y.ToString("X8"));
         }



	}
}
