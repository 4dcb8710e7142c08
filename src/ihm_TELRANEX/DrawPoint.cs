/*
 * Draws a polyline of a fixed Max_Elt points on a panel, placed through a DrawGrille. Begin, Add
 * and End fill Trace_ON; Draw then erases the previous trace by redrawing it with a pen in the
 * panel's BackColor, draws the new one and keeps a copy in Trace_OFF for the next erase.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ihm_TELRANEX {
    class DrawPoint {
        #region CONSTANTES

        const int __range_Yaxis_0toPlus100__ = 291;
        const int __range_Yaxis_Moins100toPlus100__ = 1110;

        const int __range_Xaxis_0Vto5V__ = 327;
        const int __range_Xaxis_Neg5VtoPos5V__ = 600;
        #endregion
        #region Function Privates ==> USE Define / Range

        /// <summary>
        /// Slot the next Add writes; Add stops incrementing it at Max_Elt.
        /// </summary>
        private int Index;
        public PointF[] Trace_ON;
        private PointF[] Trace_OFF;

        private DrawGrille grille;

        private Graphics g;
        private Panel p;
        private Pen pen_ON;
        private Pen pen_OFF;
        private bool f_DesignIsSet;

        private int Max_Elt;

        const int __MaxPoint__ = 10;
        public DrawPoint(DrawGrille _grille, Panel _p, Pen _pen, int _maxelt= __MaxPoint__) {
            grille = _grille;
            Max_Elt = _maxelt;
            Trace_ON = new PointF[Max_Elt];
            Trace_OFF = new PointF[Max_Elt];
            SetDesign(_p);
            p = _p;
            Index = 0;
            pen_ON = _pen;
        }

        public void ChangePen(Pen _newpen) => pen_ON = _newpen;
        private void SetDesign(Panel _p) {
            // The Graphics object and the erase pen of the previous trace are released first.
            g?.Dispose();
            pen_OFF?.Dispose();
            g = _p.CreateGraphics();

            pen_OFF = new Pen(_p.BackColor);
        }
        public void Begin(float ptX, float ptY) {
            // A fresh Graphics and erase pen for each trace pick up the panel's current BackColor.
            SetDesign(p);
            Index = 0;
            Add(ptX, ptY);
        }
        public void Add(float ptX, float ptY) {
            Trace_ON[Index] = grille.Get(ptX, ptY);
            if (Index < Max_Elt) Index++;
        }
        /// <summary>
        /// Repeats the last point in every unfilled slot, so DrawLines draws no segment to points
        /// left over from an earlier trace.
        /// </summary>
        public void End(float ptx, float ptY) {
            for (int i = Index; i < Max_Elt; i++) Add(ptx, ptY);
        }
        public void Draw(bool Deletebefore = true) {
            // Draw lines to screen.
            bool FL = false;
            // Trace_OFF is refreshed only on this path, so after a Draw(false) the next erase
            // still removes the trace drawn before it.
            if (Deletebefore) {
                UnDraw();
                FL = true;
            }
            g.DrawLines(pen_ON, Trace_ON);
            if (FL) Copy();

        }
        public void UnDraw() {
            // Draw lines to screen.
            g.DrawLines(pen_OFF, Trace_OFF);
        }
        private void Copy() {
            for (int i=0;i<Max_Elt; i++) Trace_OFF[i] = Trace_ON[i];
        }

        #endregion Function Privates ==> USE Define / Range


    }
}
