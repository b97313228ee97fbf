/*
 * Converts colors between System.Drawing RGB and an integer HSV form. H is in degrees 0..359, and
 * S and V are scaled to 0..255 like the RGB channels. RGB2HSV takes V from the largest channel, S
 * from the spread between the largest and smallest, and H from the sector the largest channel
 * selects. HSV2RGB reverses this through six 60-degree sectors, and both methods truncate with int
 * casts, so a round trip can drift by one step.
 */
using System;
using System.Linq;

namespace GST_Data_Manager
{
    /// <summary>
    /// RGB-HSVの色空間を相互に変換するクラス。
    /// </summary>
    internal class ColorHSVConverter
    {
        /// <summary>
        /// HSV値を保持する構造体
        /// </summary>
        public struct HSV
        {
            public int H;
            public int S;
            public int V;
        }

        /// <summary>
        /// RGB値をHSV値に変換する静的メソッド
        /// </summary>
        /// <param name="RGB">変換するRGB値</param>
        /// <returns>変換されたHSV値</returns>
        public static HSV RGB2HSV(System.Drawing.Color RGB)
        {
            HSV cmHSV = new HSV();

            double MaxColor = Math.Max(Math.Max(RGB.R, RGB.G), RGB.B);
            double MinColor = Math.Min(Math.Min(RGB.R, RGB.G), RGB.B);

            // V is the largest channel, kept in 0..255 with no rescaling.
            cmHSV.V = (int)MaxColor;

            //S,H算出
            if (MaxColor == MinColor) {
                cmHSV.H = 0;
                cmHSV.S = 0;
            } else {
                // Example: RGB(255,128,0) has Max 255 and Min 0, so S = 255*255/255 = 255.
                cmHSV.S = (int)((MaxColor - MinColor) * 255 / MaxColor);
                cmHSV.H = 0;

                if (MaxColor == RGB.R) {
                    // Red is largest: for RGB(255,128,0), 60*128/255 = 30.1 truncates to 30; for
                    // RGB(255,0,128) the result is -30, wrapped to 330 below.
                    cmHSV.H = (int)(60 * (RGB.G - RGB.B) / (MaxColor - MinColor));
                    if (cmHSV.H < 0) { cmHSV.H += 360; }
                } else if (MaxColor == RGB.G) {
                    // Green is largest, so the hue is offset by 2*60 = 120 degrees and the B minus
                    // R term bends it either way.
                    cmHSV.H = (int)(60.0 * (2 + (RGB.B - RGB.R) / (MaxColor - MinColor)));
                    if (cmHSV.H < 0) { cmHSV.H += 360; }

                } else if (MaxColor == RGB.B) {
                    cmHSV.H = (int)(60.0 * (4 + (RGB.R - RGB.G) / (MaxColor - MinColor)));
                    if (cmHSV.H < 0) { cmHSV.H += 360; }
                }
            }

            return cmHSV;

        }

        /// <summary>
        /// HSV値をRGB値に変換する静的メソッド
        /// </summary>
        /// <param name="H">変換する色相(Hue)</param>
        /// <param name="S">変換する彩度(Saturation)</param>
        /// <param name="V">変換する明度(Value OR luminance)</param>
        /// <returns>変換されたRGB値</returns>
        public static System.Drawing.Color HSV2RGB(int H, int S, int V)
        {
            // 360 and 0 are the same hue; folding 360 to 0 keeps it in sector 0.
            if (H == 360) { H = 0; }

            // Hi is the 60-degree sector, 0..5 for H in 0..359, and f is the position inside it,
            // in [0,1); a negative H gives a negative Hi, which no case below matches.
            int Hi = (int)Math.Floor(H / 60.0) % 6;
            float f = H / 60.0f - Hi;
            // p, q and t are the levels of the lowest, falling and rising channels, computed as
            // fractions of 1 and rescaled to 0..255 below.
            float p = V / 255.0f * (1 - (S / 255.0f));
            float q = V / 255.0f * (1 - (f * (S / 255.0f)));
            float t = V / 255.0f * (1 - (1 - f) * (S / 255.0f));

            p *= 255;
            q *= 255;
            t *= 255;

            // Returned as this empty Color when Hi matches no case.
            System.Drawing.Color RGB = new System.Drawing.Color();

            // Example: H=30, S=255, V=255 gives Hi=0, f=0.5, p=0 and t=127.5, so case 0 yields
            // RGB(255,127,0); Color.FromArgb throws for a channel outside 0..255, so V and S must
            // stay in that range.
            switch (Hi) {
                case 0:
                    RGB = System.Drawing.Color.FromArgb(V, (int)t, (int)p);
                    break;
                case 1:
                    RGB = System.Drawing.Color.FromArgb((int)q, V, (int)p);
                    break;
                case 2:
                    RGB = System.Drawing.Color.FromArgb((int)p, V, (int)t);
                    break;
                case 3:
                    RGB = System.Drawing.Color.FromArgb((int)p, (int)q, V);
                    break;
                case 4:
                    RGB = System.Drawing.Color.FromArgb((int)t, (int)p, V);
                    break;
                case 5:
                    RGB = System.Drawing.Color.FromArgb(V, (int)p, (int)q);
                    break;
            }

            return RGB;
        }
    }
}
