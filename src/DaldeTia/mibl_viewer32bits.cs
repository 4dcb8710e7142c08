/*
 * Shows a 32-bit value as a row of clickable cells, one 20-pixel cell per bit, with bit 31 on the
 * left. The constructor hides a placeholder label and puts a panel and a drawing label in its
 * place on the same parent. Set splits the number into BitValue and repaints. Clicks toggle
 * entries in BitValue and notify the parent. Get rebuilds the number from BitValue.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DaldeTia
{
	public class MIBL_Viewer32bits
	{
		internal int dataToView_;

		public uint Get
		{
			// The value is rebuilt from BitValue on every read, so it includes clicks made since
			// the last Set; for example, bits 0 and 4 on give 0x00000011.
			get { dataToView_ = GetData(); tooltip_.ToolTipTitle = "0x" + dataToView_.ToString("X8"); return (uint)dataToView_; }
		}

		public int Set
		{
			set
			{
				dataToView_ = value;
				// Bit i of the value goes to BitValue[i]; for example, value 5 sets entries 0 and
				// 2.
				for (int i = 0; i < 32; i++) BitValue[i] = ((dataToView_ & (1<<i)) != 0 ? true : false);
				corps_.Invalidate();
			}
		}

		// VARIABLES
		internal Point origine_;
		internal Panel collecteur_;
		internal Label titre_, corps_;
		internal ToolTip tooltip_;
		/// <summary>
		/// 99 lies outside 0..31, so the next move over any cell shows a tooltip; HideTip restores
		/// it.
		/// </summary>
		private int idxTooltips = 99;

		// MESSAGES
		internal const int __NTY_VWR32B_MOUSE_IS_DOWN__ = 512;
		internal const int __NTY_VWR32B_ASK__FOR_DEBUG__ = 513;
		public delegate void NotifyParent(int x, string y);
		internal NotifyParent ParentNotify_ = null;

		public MIBL_Viewer32bits(Label placeholder, NotifyParent _ptr)
		{
			dataToView_ = 0;
			BitValue = new bool[32];
			ParentNotify_ = _ptr;
			VieWer32bitsInstall(placeholder);
		}

		internal void VieWer32bitsInstall(Label _ph)
		{
			// calculs
			origine_ = _ph.Location;
			b_ON  = new SolidBrush(Color.Chartreuse);
			b_OFF = new SolidBrush(Color.Gainsboro);
			fontcorps_ = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;

			// On construit les objets...
			Builder(_ph);

			// Calcul des alignements
			corps_.Left = collecteur_.Right + 1;
			// Places corps_ just right of the panel and centres it vertically on the panel.
			corps_.Top = collecteur_.Top + collecteur_.Height / 2 - corps_.Height / 2;
		}

		internal void Builder(Label _ph)
		{
			_ph.Visible = false;

			collecteur_ = new Panel{BorderStyle = BorderStyle.None};
			collecteur_.SuspendLayout();
			_ph.Parent.SuspendLayout();

			titre_ = new Label{Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)0)),
					Location = new Point(1, 0), Size = new Size(2, 4), Text = " ", TextAlign = ContentAlignment.MiddleLeft, Visible = false };
			collecteur_.Location = origine_;
			// The final size is 4 by 25, so corps_ starts 5 pixels right of the placeholder's left
			// edge.
			collecteur_.Size = new Size(135, 25); collecteur_.Width = 4; // intermédiaire pour le pddt
			titre_.Left = 0;
			corps_ = new Label() { Location = origine_, Visible=true };
			corps_.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Corps_MouseDown);
			corps_.MouseLeave += new System.EventHandler(this.Corps_MouseLeave);
			corps_.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Corps_MouseMove);
			// The 32 cells of 20 pixels take 640 pixels; the rest is margin.
			corps_.Size = new System.Drawing.Size(642 + 2 + 1, 18);
			corps_.Paint += new System.Windows.Forms.PaintEventHandler(ShortH__Corps_Paint);

			tooltip_ = new ToolTip();

			_ph.Parent.Controls.Add(collecteur_);
			_ph.Parent.Controls.Add(corps_);

			// Finalisation de code generator
			collecteur_.ResumeLayout(false);
			_ph.Parent.ResumeLayout(false);
			_ph.Parent.PerformLayout();
		}

		internal void ShortH__Corps_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(corps_.Visible)
			{
				Graphics g = e.Graphics;
				int H = corps_.Height;

				// 33 lines at x = 0, 20, ..., 640 bound the 32 cells.
				for (int i = 0; i < 33; i++)
				{ // Grille verticale
					g.DrawLine(Pens.Black, i * 20, 0, i * 20, H);
				}
				g.DrawLine(Pens.Black, 0, 0, 640, 0); // Grille Horizontales
				g.DrawLine(Pens.Black, 0, H - 1, 640, H - 1);

				for (int b = 0; b < 32; b++)
				{
					// Bit b fills x = (31-b)*20+1 for 19 pixels, so bit 31 is at x=1 and bit 0 at
					// x=621, inside the grid lines.
					g.FillRectangle((BitValue[b] ? b_ON : b_OFF), (31 - b) * 20 + 1, 1, +19, H - 2);
					g.DrawString(b.ToString("D2"), fontcorps_, Brushes.Black, new Point((31 - b) * 20 + 1, 1));
				}
			}
		}

		private Brush b_ON, b_OFF;
		private Font fontcorps_;
		private StringFormat sf;
		private bool[] BitValue = new bool[32];

		internal void Corps_MouseLeave(object sender, System.EventArgs e) { HideTip(); }

		internal void Corps_MouseMove(object sender, MouseEventArgs e)
		{
			int rang;
			bool hors;
			rang = FindRangBit(e.X, e.Y, out hors);
			if (hors) return;

			// pour le Hover Effect
			if (idxTooltips != rang)
			{ // Sinon, ça clignote.
				ShowTip(rang, e.X, e.Y);
				idxTooltips = rang;
			}

		}

		internal void Corps_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int rang;
			bool hors;
			rang = FindRangBit(e.X, e.Y, out hors);
			if (hors) return;

			// dataToView_ is not updated here; it changes on the next Get or Set.
			BitValue[rang] = !BitValue[rang]; // opération booléenne "non"
			ShowTip(rang, e.X, e.Y);
			corps_.Invalidate(false);
			// The parent gets code 512 with an empty string and can read the new value through
			// Get.
			ParentNotify_(__NTY_VWR32B_MOUSE_IS_DOWN__, "");
		}

		internal int FindRangBit(int _x, int _y, out bool _outofrange)
		{
		  _outofrange = false;
		  int b = -1;
		  // This is the inverse of the paint layout: x from 0 to 19 gives bit 31 and x from 620 to
		  // 639 gives bit 0; x from 640 to 644 gives -1 and is flagged as out of range.
		  b = 31 - _x / 20;
		  if (b >= 0 & b <= 31) return b;
		  else {
		  	_outofrange=true; return -1;
		  }
		}

		internal void ShowTip(int _bit, int _x, int _y)
		{
			string texte = string.Format("bit{0,2} is {1}", _bit, (BitValue[_bit] ? "ON " : "OFF"));
			// Rx snaps to the left edge of the cell under the cursor, and Ry = -40 places the tip
			// above the label.
			int Rx = _x / 20 * 20;
			int Ry = -40;
			tooltip_.ToolTipTitle = "0x" + dataToView_.ToString("X8");
			tooltip_.Show(texte, corps_, Rx, Ry);
		}
		internal void HideTip()
		{
			idxTooltips = 99;
			tooltip_.Hide(corps_);
		}

		internal int GetData()
		{
			int result = 0;
			// With bit 31 on, adding 1<<31 makes the result negative; Get casts it back to uint.
			for (int i = 0; i < 32; i++) if (BitValue[i]) result += 1<<i;
			return result;
		}
	}
}
