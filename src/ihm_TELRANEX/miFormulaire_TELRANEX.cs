using System;
using DaldeTia;

namespace ihm_TELRANEX
{
    /// <summary>
    /// Computes the discrete PI pairs of the current loop (I0, I1) and of the speed loop (S0, S1)
    /// from the motor data and the sample times of the board.
    ///
    /// Units taken (those of the board registers):
    ///   set_R  resistance, 0.01 ohm         set_L  inductance, uH
    ///   set_J  J + Jc, 0.01 g.cm2 (1e-9 kg.m2)   set_K  torque constant, 0.01 mNm/A (1e-5 Nm/A)
    ///   set_TSi, set_TSs  sample times TS_I / TS_S of the current and speed loops, in microseconds.
    ///
    /// Rules (Ts = sample time of the loop, wc = closed-loop bandwidth):
    ///   both loops:   wc = 2 pi / (20 Ts), a twentieth of the sample rate, so that the 1.5 Ts
    ///                 sampling delay costs only 27 degrees of phase at crossover.
    ///   current loop: Ti = L / R (the zero cancels the electrical pole), Kp = L wc   [V/A].
    ///   speed loop:   Kp = J wc / K   [A/(rad/s)], Ti = 4 / wc (zero a quarter below wc).
    ///   pair:         X0 = Kp (1 + Ts / (2 Ti)), X1 = Kp (-1 + Ts / (2 Ti)), so that Telranex_PID
    ///                 reads back Kp = (X0 - X1) / 2 and Ki/Kp = 2 (X0 + X1) / (X0 - X1) = Ts / Ti.
    ///
    /// Integer scale: X0 and X1 are stored as round(1e6 * value), i.e. in micro-SI units
    /// (uV/A for the current loop, uA/(rad/s) for the speed loop), in the 32-bit signed registers
    /// 0x38..0x3B.
    /// A zero TS word (board not read yet) gives 0 for the pair of that loop.
    /// </summary>
    public class miFormulaire_TELRANEX
    {
        #region Constantes
        private const double __SCALE__ = 1e6;        // integer image of 1 SI unit
        private const double __BW_DIV__ = 20.0;      // wc = 2 pi / (__BW_DIV__ * Ts)
        private const double __TI_SPEED__ = 4.0;     // speed loop Ti = __TI_SPEED__ / wc
        #endregion

        #region Variables
        private readonly DebugViewer Maindbg;

        private int R, L, J, K, TSi, TSs;
        private int I0, I1, S0, S1;
        #endregion

        public miFormulaire_TELRANEX(DebugViewer _undbg)
        {
            Maindbg = _undbg;
        }

        #region Entrees
        public int set_R { set { R = value; } }
        public int set_L { set { L = value; } }
        public int set_J { set { J = value; } }
        public int set_K { set { K = value; } }
        public int set_TSi { set { TSi = value; } }
        public int set_TSs { set { TSs = value; } }
        #endregion

        #region Resultats
        public int _I0 { get { return I0; } }
        public int _I1 { get { return I1; } }
        public int _S0 { get { return S0; } }
        public int _S1 { get { return S1; } }
        #endregion

        public void run()
        {
            double wc, kp, ti, ts;

            // current loop
            I0 = I1 = 0;
            if (TSi != 0)
            {
                ts = TSi * 1e-6;
                wc = 2.0 * Math.PI / (__BW_DIV__ * ts);
                kp = L * 1e-6 * wc;
                ti = (L * 1e-6) / (R * 0.01);
                Pair(kp, ts, ti, out I0, out I1);
                Debug("current: wc=" + wc.ToString("F1") + " rad/s  Kp=" + kp.ToString("G5") + " V/A  Ti=" + ti.ToString("G5") + " s");
            }

            // speed loop
            S0 = S1 = 0;
            if (TSs != 0)
            {
                ts = TSs * 1e-6;
                wc = 2.0 * Math.PI / (__BW_DIV__ * ts);
                kp = (J * 1e-9) * wc / (K * 1e-5);
                ti = __TI_SPEED__ / wc;
                Pair(kp, ts, ti, out S0, out S1);
                Debug("speed: wc=" + wc.ToString("F1") + " rad/s  Kp=" + kp.ToString("G5") + " A/(rad/s)  Ti=" + ti.ToString("G5") + " s");
            }

            Debug("I0=" + I0 + " I1=" + I1 + " S0=" + S0 + " S1=" + S1);
        }

        private static void Pair(double _kp, double _ts, double _ti, out int _x0, out int _x1)
        {
            double h = _ts / (2.0 * _ti);

            _x0 = (int)Math.Round(_kp * (1.0 + h) * __SCALE__);
            _x1 = (int)Math.Round(_kp * (-1.0 + h) * __SCALE__);
        }

        private void Debug(string _texte)
        {
            Maindbg.Output("[PIDcalc] " + _texte);
        }
    }
}
