/*
 * Converts raw sample values into pixel positions inside a drawing area: Define records the area's
 * size and the two range codes, and Get maps an (x, y) pair through Trf with the formula chosen
 * for each axis's code. Y is inverted, so larger values plot higher.
 */
using System;
using System.Drawing;

namespace ihm_TELRANEX {
    class DrawGrille {
        #region CONSTANTES

        /// <summary>
        /// Codes, not sizes: Trf only compares them to pick a formula, and DrawPoint.cs declares
        /// the same four values.
        /// </summary>
        const int __range_Yaxis_0toPlus100__ = 291;
        const int __range_Yaxis_Moins100toPlus100__ = 1110;

        const int __range_Xaxis_0Vto5V__ = 327;
        const int __range_Xaxis_Neg5VtoPos5V__ = 600;
        #endregion
        #region Function Privates ==> USE Define / Range
        private int GLB_rgX;
        private int GLB_rgY;

        private Rectangle rectangle;

        /// <summary>
        /// Both stay 0 until Define gets a non-empty rectangle, and until then every point maps to
        /// (0, 0).
        /// </summary>
        private float Wref;
        private float Href;

        /// <summary>
        /// An empty rectangle is ignored and the previous size is kept. Only its width and height
        /// are used, so points are placed from the panel's origin. The two ranges are set as Range
        /// sets them.
        /// </summary>
        public void Define(Rectangle _rectangle,int _rangeOnX=__range_Xaxis_Neg5VtoPos5V__,int _rangeOnY=__range_Yaxis_Moins100toPlus100__) {
            if (_rectangle.IsEmpty) return;
            rectangle = _rectangle;
            Wref = rectangle.Width;
            Href = rectangle.Height;
            Range(_rangeOnX, _rangeOnY);
        }
        public void Range(int _onX, int _onY) {
            GLB_rgX = _onX;
            GLB_rgY = _onY;
        }
        public int On_X {
            get => GLB_rgX;
        }
        public int On_Y {
            get => GLB_rgY;
        }

        public PointF Get(float _x, float _y) {
            return new PointF( Trf_onX(_x), Trf_onY(_y));
        }

        private float Trf_onX(float _value) => Trf(_value, On_X);
        private float Trf_onY(float _value) => Trf(_value, On_Y);

        /// <summary>
        /// A range code Trf doesn't know yields 0. Both X codes map 0..255 across the width: with W
        /// 510, the value 128 gives 510 × 128 / 255 = 256.
        /// </summary>
        private float Trf(float _Value, int _range) {
            float Result = 0.0F;
            float W = Wref;
            float H = Href;

            switch (_range) {
                default:
                    break;
                case __range_Xaxis_0Vto5V__:
                    Result = W * _Value / 255.0F;
                    break;
                case __range_Xaxis_Neg5VtoPos5V__:
                    Result = W * _Value / 255.0F;
                    break;
                case __range_Yaxis_0toPlus100__:
                    Result = H - (H * _Value / 255.0F);
                    break;
                case __range_Yaxis_Moins100toPlus100__:
                    // Shifted by 256 so that -256..256 spans the height: with H 200, -256 gives
                    // 200 (bottom), 0 gives 100 and 256 gives 0 (top).
                    _Value += 256;
                    Result = H - (H * _Value / 512.0F);
                    break;
            }
            return Result;
        }

        #endregion Function Privates ==> USE Define / Range
    }
}
