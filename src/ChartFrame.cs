/*
 * Samples a picture along a line and over a square grid around its mask center, turns the samples
 * into a 2D profile and a 3D surface, and draws both with axes, ticks and labels. Init has to run
 * before the calculation and drawing methods, because they read the picture, pen, brush and fonts
 * that it stores. Calc2DValues fills val2 and val2err, which Draw2DChart plots. Calc3DValues fills
 * val3 and the node colors in elem, Update3DZoom fits the camera to Bounds3D, and Draw3DChart
 * projects and paints the mesh. Both calc methods pass the minimum they find back to the picture
 * mask. Callers index the data arrays by a signed offset from the center, shifted by o2 or o3.
 */
using Selsanix.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selsanix {
    public class ChartFrame {
        /// <summary>
        /// One mesh node of the 3D chart: its projected screen position plus a fill color and an
        /// outline color. Setting Color keeps the outline tied to the fill by adjusting it by
        /// -contrast (64). The Gamma and BW paths write ColorBrush directly, and that leaves
        /// ColorPen as it was.
        /// </summary>
        private struct Element3D {
            private const int contrast = 64;
            public PointF Location;
            public Color ColorBrush;
            public Color ColorPen;
            public Color Color {
                get { return ColorBrush; }
                set {
                    ColorBrush = value;
                    ColorPen = Tools.AdjustColor(value, -contrast);
                }
            }
            public Element3D(PointF aLocation, Color aColor) {
                Location = aLocation;
                ColorBrush = aColor;
                ColorPen = Tools.AdjustColor(ColorBrush, -contrast);
            }
        }
        #region declarations
        /// <summary>
        /// Offset that maps signed profile positions -900..900 onto val2 and val2err indices
        /// 0..1800, so RangeXMax must not exceed it.
        /// </summary>
        private int o2 = 900;
        /// <summary>
        /// Half-size of the 3D grid: nodes run from -40 to 40 on each axis, which gives 81 by 81
        /// entries in val3 and elem.
        /// </summary>
        private int o3 = 40;
        public int MinSpc = 10; // @PUBLIC
        public int ChartMargin = 8; // @PUBLIC - ultimo bordo
        /// <summary>
        /// Used only as the base of the 2D tick spacing. With 800, the major step works out to
        /// 800/(800/100) = 100 samples.
        /// </summary>
        public int RangeXLimit = 800; // max larghezza asse x
        /// <summary>
        /// Base of the value tick spacing in both charts. 3100/(3100/100) gives a major step of
        /// 100.
        /// </summary>
        public int RangeYLimit = 3100; // max altezza asse y
        public double RatioX, RatioYMin, RatioYMax;
        public int RangeXMax, RangeYMin, RangeYMax; //@PUBLIC
        public string Title2D = string.Empty; //@PUBLIC
        /// <summary>
        /// Pixel rectangle of the 2D chart. Its width sets dx2D and its height sets dy2D on every
        /// Draw2DChart call.
        /// </summary>
        public Rectangle Bounds2D; //@PUBLIC
        public int RangeXMargin; //@PUBLIC
        public int MarginAxeX, MarginAxeY; //@PUBLIC
        /// <summary>
        /// Pixel column of an optional dashed vertical line across the 2D chart; -1 switches it
        /// off.
        /// </summary>
        public int MarkerX; //@PUBLIC
        /// <summary>
        /// Signed sample offset of the lowest V that Calc2DValues found for series 2 and 3; 0 is
        /// the center.
        /// </summary>
        public int MinIndex2D;
        public double dx2D, dy2D; //@PUBLIC
        private MainForm mf;
        private MainPicture pic;
        private Pen pen;
        private SolidBrush brush;
        private Font fontChart, fontTitle;
        private int fhChart, fhTitle;
        private Color colorWin, colorBack, colorAxes, colorGrid, colorGray, colorRange1, colorRange2;
        private TextFormatFlags tf, tf_lt, tf_ct, tf_rt, tf_cc;
        public string Title3D = string.Empty; //@PUBLIC
        public string Subtitle3D; //@PUBLIC
        public Rectangle Bounds3D; //@PUBLIC
        /// <summary>
        /// X and Y of the 3D box span -Scale3D..Scale3D in world units, and Z spans Min3D..Max3D.
        /// </summary>
        public float Min3D, Max3D, Scale3D; //@PUBLIC
        /// <summary>
        /// Grid offsets of the lowest ER node from Calc3DValues. They keep their old values when no
        /// node qualifies.
        /// </summary>
        public int MinIndex3D_X, MinIndex3D_Y;
        /// <summary>
        /// dx3D is the world distance between grid nodes. dy3D converts value units to world Z; it
        /// is set outside this class and must be set before Calc3DValues, which divides by it.
        /// </summary>
        public float dx3D, dy3D; //@PUBLIC
        private Element3D[,] elem;
        private SBGR[] val2;
        double[] val2err;
        /// <summary>
        /// Polyline buffers for Draw2DChart, sized by Resize2DArrays.
        /// </summary>
        PointF[] pt1, pt2, pt3;
        private SBGR[,] val3;
        /// <summary>
        /// Reused four-point buffer for the base square and for every mesh quad.
        /// </summary>
        PointF[] ptp = new PointF[4];
        /// <summary>
        /// Width of the box that each 3D label is centered in.
        /// </summary>
        public int ZTextW; //@PUBLIC
        public Camera3D Camera;
        private ConfigData cfg = UserConfig.Data;
        #endregion declarations
        #region constructor
        /// <summary>
        /// Sets colors, text flags and the default 3D box, and allocates the data arrays at their
        /// fixed sizes. Nothing that reads the picture, pen or fonts can run until Init supplies
        /// them.
        /// </summary>
        public ChartFrame() // @PUBLIC
        {
            colorWin = ColorTranslator.FromHtml(cfg.WindowColor);
            colorBack = ColorTranslator.FromHtml(cfg.BackColor);
            colorAxes = Tools.AdjustColor(colorBack, -Tools.Contrast * 4);
            colorGrid = Tools.AdjustColor(colorBack, -Tools.Contrast / 2);
            colorGray = Tools.AdjustColor(colorBack, -Tools.Contrast * 2);
            colorRange1 = Color.FromArgb(80, SystemColors.Highlight);
            colorRange2 = Color.FromArgb(240, SystemColors.Highlight);
            tf = TextFormatFlags.EndEllipsis | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
            tf_lt = tf; // top left
            tf_ct = tf | TextFormatFlags.HorizontalCenter; // top center
            tf_rt = tf | TextFormatFlags.Right; // top right
            tf_cc = tf | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter; // center
            RatioX = RatioYMax = 1;
            RatioYMin = 0;
            // -1 is the value Draw2DChart tests to skip the marker line.
            MarkerX = -1;
            // Box of ±100 in X/Y and Z from -50 to 50.
            Scale3D = 100;
            Min3D = -Scale3D / 2;
            Max3D = Scale3D / 2;
            // 100 / 40 = 2.5, so node ±40 lands on the box edge at ±100.
            dx3D = Scale3D / o3;
            val2 = new SBGR[o2 * 2 + 1];
            val2err = new double[o2 * 2 + 1];
            val3 = new SBGR[o3 * 2 + 1, o3 * 2 + 1];
            elem = new Element3D[o3 * 2 + 1, o3 * 2 + 1];
            // Camera starts 10000 units along -Z, with its rotation taken from the saved
            // configuration.
            Camera = new Camera3D(0, 0, -10000);
            Camera.LoadRotation(cfg.Results3DXRot, cfg.Results3DYRot, cfg.Results3DZRot);
            RangeYMin = 0;
            RangeYMax = 600;
        }
        /// <summary>
        /// Stores the shared drawing objects. Pen and brush are reference types held as given, so
        /// the draw methods change the Color, Width and DashStyle of the caller's own objects.
        /// </summary>
        public void Init(MainForm aMainForm, Pen aPen, SolidBrush aBrush, Font aFontChart, Font aFontTitle) { // @PUBLIC
            mf = aMainForm;
            pic = mf.Picture;
            pen = aPen;
            brush = aBrush;
            fontChart = aFontChart;
            fontTitle = aFontTitle;
            // Font heights are cached to size the label boxes.
            fhChart = fontChart.Height;
            fhTitle = fontTitle.Height;
        }
        /// <summary>
        /// Draw2DChart writes points 0..2*RangeXMax and DrawLines draws the whole array, so the
        /// length passed here has to be 2*RangeXMax+1 after each change of RangeXMax.
        /// </summary>
        public void Resize2DArrays(int aLength) { // @PUBLIC
            Tools.ArrResize(ref pt1, aLength);
            Tools.ArrResize(ref pt2, aLength);
            Tools.ArrResize(ref pt3, aLength);
        }
        /// <summary>
        /// The accessors take signed offsets from the center; for example, GetVal2D(-3) reads
        /// val2[897].
        /// </summary>
        public SBGR GetVal2D(int aIndex) { return val2[aIndex + o2]; } // @PUBLIC
        public double GetVal2DErr(int aIndex) { return val2err[aIndex + o2]; } // @PUBLIC
        public SBGR GetVal3D(int aIndex1, int aIndex2) { return val3[aIndex1 + o3, aIndex2 + o3]; } // @PUBLIC
        #endregion constructor
        #region calculations
        /// <summary>
        /// Samples the line through the mask center at Mask.Angle (plus 90 degrees when vertical),
        /// one sample per unit from -RangeXMax to RangeXMax. For series 2 and 3 it then replaces V
        /// with a value tracked outward from the center through Eval.Best and records the minimum.
        /// Series 4 mirrors R into G.
        /// </summary>
        public void Calc2DValues() { // @PUBLIC
            int X0 = pic.Mask.Center.X, Y0 = pic.Mask.Center.Y;
            // Degrees to radians.
            double angle = (pic.Mask.Angle + (cfg.Results2DVertical ? 90 : 0)) * Math.PI / 180;
            double cosA = Math.Cos(angle), sinA = Math.Sin(angle);
            SBGR zero = new SBGR();
            int x;
            double iX, iY;
            int mX, mY;
            for (x = -RangeXMax; x <= RangeXMax; x++) {
                // The fractional position is what gets sampled; the rounded one only decides
                // whether the point lies on the picture. Y is subtracted. At angle 90, x = 10
                // gives (X0, Y0 - 10).
                iX = X0 + x * cosA;
                iY = Y0 - x * sinA;
                mX = X0 + (int)Math.Round(x * cosA);
                mY = Y0 - (int)Math.Round(x * sinA);
                if (pic.Contains(mX, mY)) {
                    // Series 0 reads Singi; every other series reads Slabi.
                    val2[x + o2] = cfg.Results2DSerie == 0 ? pic.Singi(iX, iY) : pic.Slabi(iX, iY);
                }
                else {
                    // Points off the picture get an all-zero sample.
                    val2[x + o2] = zero;
                }
            }
            int i;
            double Asq, AA, AF, FA, P, PF, Pdif;
            switch (cfg.Results2DSerie) {
                case 0: // S
                case 1: // R
                    break;
                case 2: // E
                case 3: // ER
                    // The center search runs around Eval.Center within Eval.Range. P keeps this
                    // result to seed the positive side, while Asq is replaced by Eval.cen after
                    // Integrate to seed the negative side.
                    Asq = Eval.Best(Eval.Center, Eval.Range, val2[o2], pic.Mode);
                    P = Asq;
                    // The stored V may be corrected, but the tracking variables keep the
                    // uncorrected values.
                    val2[o2].V = cfg.EvalPressCorr ? Eval.Correct(Asq, 0, 0) : Asq;
                    Eval.Integrate();
                    Asq = Eval.cen;
                    AA = Asq;
                    PF = P;
                    // Error of the center taken from Eval.dif as Integrate leaves it.
                    val2err[o2] = Math.Sqrt(Eval.dif);
                    Eval.min = val2[o2].V;
                    MinIndex2D = 0;
                    // Walks both sides outward in step. Each side guesses its next start as the
                    // last value plus the last change, with the change capped above at
                    // Eval.Difference but not below, and then passes Eval.Difference as the search
                    // range. Previous values 500 then 510 with Difference 20 give a guess of 520;
                    // 500 then 540 give 560. At x = 1 the change is 0, so the guess is the center
                    // value.
                    for (x = 1; x <= RangeXMax; x++) {
                        AF = AA;
                        AA = Asq;
                        Pdif = AA - AF;
                        if (Pdif > Eval.Difference) Pdif = Eval.Difference;
                        Asq = Eval.Best((int)(Asq + Pdif), Eval.Difference, val2[-x + o2], pic.Mode);
                        // Negative results are clamped to 0 before they seed the next step.
                        if (Asq < 0) Asq = 0;
                        val2err[-x + o2] = Math.Sqrt(Eval.dif);
                        FA = PF;
                        PF = P;
                        Pdif = PF - FA;
                        if (Pdif > Eval.Difference) Pdif = Eval.Difference;
                        P = Eval.Best((int)(P + Pdif), Eval.Difference, val2[x + o2], pic.Mode);
                        if (P < 0) P = 0;
                        val2err[x + o2] = Math.Sqrt(Eval.dif);
                        // Correction uses the signed offset of the sample along the line.
                        val2[-x + o2].V = cfg.EvalPressCorr ? Eval.Correct(Asq, -x * cosA, -x * sinA) : Asq;
                        val2[x + o2].V = cfg.EvalPressCorr ? Eval.Correct(P, x * cosA, x * sinA) : P;
                        // Strict < keeps the first minimum found. At equal distance the negative
                        // side is checked first, so it wins a tie.
                        if (val2[-x + o2].V < Eval.min) {
                            Eval.min = val2[-x + o2].V;
                            MinIndex2D = -x;
                        }
                        if (val2[x + o2].V < Eval.min) {
                            Eval.min = val2[x + o2].V;
                            MinIndex2D = x;
                        }
                    }
                    // The minimum's offset is turned back into x/y along the angle and sent with
                    // its value rounded half away from zero, so 12.5 becomes 13.
                    double xx = MinIndex2D * Math.Cos(angle), yy = MinIndex2D * Math.Sin(angle);
                    var rr = Eval.min;
                    pic.Mask.SetMinMark(xx, yy, (int)Math.Round(rr, MidpointRounding.AwayFromZero));
                    break;
                case 4:// SUB
                    // Mirror: G at +i takes R from -i, for example G[+5] = R[-5]. R is never
                    // written, so the in-place loop only reads unchanged data. B and V are
                    // cleared, and Draw2DChart skips B for this series.
                    for (i = -RangeXMax; i <= RangeXMax; i++) {
                        val2[i + o2].G = val2[-i + o2].R;
                        val2[i + o2].B = val2[i + o2].V = 0;
                    }
                    break;
            }
        }
        /// <summary>
        /// Returns V of the neighbor one step closer to the center. The step is diagonal unless one
        /// coordinate exceeds 2.41 times the other; then it moves only along that axis. (5,1) reads
        /// (4,1), (3,2) reads (2,1) and (0,4) reads (0,3). A node on square ring r therefore reads
        /// a node on ring r-1, which the ring loop has already filled.
        /// </summary>
        private int Nearest(int X, int Y) {
            int cX = Math.Sign(X), cY = Math.Sign(Y);
            if (Math.Abs(X) > 2.41 * Math.Abs(Y)) cY = 0;
            if (Math.Abs(Y) > 2.41 * Math.Abs(X)) cX = 0;
            return (int)val3[X - cX + o3, Y - cY + o3].V;
        }
        /// <summary>
        /// Samples an 81 by 81 grid rotated with the mask, spaced R pixels apart so the outer nodes
        /// reach RangeXMax. Series 0-5 take V from one channel and give each node a color. Series 6
        /// computes V with Eval ring by ring from the center, shifts it for drawing, colors the
        /// mesh and marks the minimum.
        /// </summary>
        public void Calc3DValues() { // @PUBLIC
            int X0 = pic.Mask.Center.X, Y0 = pic.Mask.Center.Y;
            double angle = pic.Mask.Angle * Math.PI / 180;
            double cosA = Math.Cos(angle), sinA = Math.Sin(angle);
            // R is pixels between nodes; RangeXMax 400 gives 10. m is the Z span in value units;
            // it serves as the ceiling for ER values and as the Gamma divisor.
            double R = (double)RangeXMax / o3, m = (Max3D - Min3D) / dy3D;
            double iX, iY;
            int i, j;
            for (i = -o3; i <= o3; i++) {
                for (j = -o3; j <= o3; j++) {
                    // Node (j, i) is rotated about the center by the mask angle, with Y subtracted
                    // as in the 2D profile. val3 is indexed [j, i], so the first index is the
                    // horizontal grid offset.
                    iX = X0 + R * (cosA * j - sinA * i);
                    iY = Y0 - R * (cosA * i + sinA * j);
                    if (cfg.Results3DSerie < 3) // S, R, E
                        val3[j + o3, i + o3] = pic.Singi(iX, iY);
                    else
                        val3[j + o3, i + o3] = pic.Slabi(iX, iY);
                }
            }
            if (cfg.Results3DSerie < 6) {
                for (i = -o3; i <= o3; i++) {
                    for (j = -o3; j <= o3; j++) {
                        switch (cfg.Results3DSerie) {
                            case 0: // S
                            case 3: // SB
                                val3[j + o3, i + o3].V = val3[j + o3, i + o3].R;
                                break;
                            case 1: // R
                            case 4: // RB
                                val3[j + o3, i + o3].V = val3[j + o3, i + o3].G;
                                break;
                            case 2: // E
                            case 5: // EB
                                val3[j + o3, i + o3].V = val3[j + o3, i + o3].B;
                                break;
                        }
                        // Color and Gamma start from a fixed color per series. BW puts the low 8
                        // bits of V into the red channel, so V 300 gives red 44, with the outline
                        // adjusted by -16.
                        switch (cfg.Results3DMeshType) {
                            case 0: // Color
                            case 1: // Gamma
                                switch (cfg.Results3DSerie) {
                                    case 0: elem[j + o3, i + o3].Color = Color.FromArgb(255, 128, 128); break;
                                    case 1: elem[j + o3, i + o3].Color = Color.FromArgb(64, 224, 64); break;
                                    case 2: elem[j + o3, i + o3].Color = Color.FromArgb(128, 128, 255); break;
                                    case 3: elem[j + o3, i + o3].Color = Color.FromArgb(192, 192, 192); break;
                                    case 4: elem[j + o3, i + o3].Color = Color.FromArgb(208, 128, 208); break;
                                    case 5: elem[j + o3, i + o3].Color = Color.FromArgb(128, 208, 208); break;
                                }
                                // Color mode keeps the base color. Gamma scales the fill by V/m,
                                // for example 300/600 = 0.5, and the outline stays at the base
                                // color's pen.
                                if (cfg.Results3DMeshType == 0) continue; // Color
                                var f = val3[j + o3, i + o3].V / m;
                                var c = ColorTranslator.ToWin32(elem[j + o3, i + o3].Color);
                                elem[j + o3, i + o3].ColorBrush = ColorTranslator.FromWin32(Tools.Gamma(c, f));
                                continue;
                            case 2: // BW
                                elem[j + o3, i + o3].ColorBrush = Color.FromArgb((int)val3[j + o3, i + o3].V & 255, 0, 0);
                                elem[j + o3, i + o3].ColorPen = Tools.AdjustColor(elem[j + o3, i + o3].ColorBrush, -16);
                                continue;
                        }
                    }
                }
                // Radial clip replaces nodes outside the circle of radius o3 with a fixed SBGR
                // built from RangeYMin - 100. Node (30,30) gives 1800 > 1600 and is replaced;
                // (40,0) gives exactly 1600 and is kept.
                if (cfg.Results3DRadialClip) {
                    var clipped = new SBGR(0, 0, 0, RangeYMin - 100);
                    for (i = -o3; i <= o3; i++) {
                        for (j = -o3; j <= o3; j++) {
                            if (j * j + i * i > o3 * o3) val3[j + o3, i + o3] = clipped;
                        }
                    }
                }
            }
            switch (cfg.Results3DSerie) {
                case 6: // ER
                    // ER seeds the center with Eval.cen after Integrate. Eval.min starts at 10000,
                    // so if no node passes the filters below it stays there and MinIndex3D_X/Y
                    // keep their previous values.
                    Eval.Integrate();
                    val3[o3, o3].V = Eval.cen;
                    Eval.min = 10000;
                    // In .-col mode V is built directly from the channels: R 10, G 2, B 50 gives
                    // 10 + 512 + 5 = 527.
                    if ((pic.Mode & 1) > 0) // .-col
                        for (i = -o3; i <= o3; i++)
                            for (j = -o3; j <= o3; j++) {
                                var val = val3[j + o3, i + o3];
                                val3[j + o3, i + o3].V = val.R + val.G * 256 + val.B * 0.1;
                            }
                    else
                        for (int r = 1; r <= o3; r++)
                            for (int o = -r; o <= r - 1; o++) {
                                val3[o + o3, r + o3].V = Eval.Best(Nearest(o, r), Eval.Difference * 2, val3[o + o3, r + o3], pic.Mode);
                                val3[-o + o3, -r + o3].V = Eval.Best(Nearest(-o, -r), Eval.Difference * 2, val3[-o + o3, -r + o3], pic.Mode);
                                val3[r + o3, -o + o3].V = Eval.Best(Nearest(r, -o), Eval.Difference * 2, val3[r + o3, -o + o3], pic.Mode);
                                val3[-r + o3, o + o3].V = Eval.Best(Nearest(-r, o), Eval.Difference * 2, val3[-r + o3, o + o3], pic.Mode);
                            }
                    // yMin shifts V so that value RangeYMin - 100 maps to 0. dzml scales the BW
                    // shading; RangeXMax 400 gives 500.
                    double yMin = RangeYMin - 100;
                    double dzml = (double)RangeXMax / o3 * 50;
                    int col = ColorTranslator.ToWin32(Color.FromArgb(255, 255, 0));
                    for (i = -o3; i <= o3; i++)
                        for (j = -o3; j <= o3; j++) {
                            if (cfg.EvalPressCorr)
                                val3[j + o3, i + o3].V = Eval.Correct(val3[j + o3, i + o3].V, j * R, i * R);
                            // Nodes at or above m, with all three channels zero, or on or outside
                            // the circle when clipping is on are set to m, which Draw3DChart
                            // places at Min3D because Max3D - m*dy3D = Min3D. The minimum is only
                            // taken strictly inside the circle, whether clipping is on or not. It
                            // is taken before the yMin shift, so Eval.min stays in value units.
                            if (val3[j + o3, i + o3].V >= m || val3[j + o3, i + o3].R == 0 && val3[j + o3, i + o3].G == 0 && val3[j + o3, i + o3].B == 0 || (cfg.Results3DRadialClip && j * j + i * i >= o3 * o3))
                                val3[j + o3, i + o3].V = m;
                            else {
                                if (val3[j + o3, i + o3].V < Eval.min && j * j + i * i < o3 * o3) {
                                    Eval.min = val3[j + o3, i + o3].V;
                                    MinIndex3D_X = j;
                                    MinIndex3D_Y = i;
                                }
                                // Shift, then cap, so the ER surface stays inside the box.
                                val3[j + o3, i + o3].V -= yMin;
                                if (val3[j + o3, i + o3].V > m) val3[j + o3, i + o3].V = m;
                            }
                        }
                    // Loops stop at o3 - 1 because DrawElement takes color only from a quad's
                    // first corner, so the last row and column never need one.
                    switch (cfg.Results3DMeshType) {
                        case 0: // Color
                            for (int o = -o3; o < o3; o++)
                                for (int j2 = -o3; j2 < o3; j2++) {
                                    elem[j2 + o3, o + o3].Color = Color.FromArgb(255, 255, 0);
                                }
                            break;
                        case 1: // Gamma // .-col
                            for (int o = -o3; o < o3; o++) {
                                for (int j2 = -o3; j2 < o3; j2++) {
                                    var val = val3[j2 + o3, o + o3];
                                    // Fill derived from the three channels through Tools.LabToCol.
                                    elem[j2 + o3, o + o3].Color = ColorTranslator.FromWin32(Tools.LabToCol(val.R, val.G, val.B));
                                }
                            }
                            break;
                        case 2: // BW
                            for (int o = -o3; o < o3; o++)
                                for (int j2 = -o3; j2 < o3; j2++) {
                                    // Shades by slope: the drops toward the +1 neighbors in both
                                    // indices, each shifted by 15 and scaled by 2/dzml. On flat
                                    // ground with dzml 500 this gives v = 0.06 + 0.06 = 0.12, so
                                    // the factor on yellow is 0.82.
                                    double v = 2 * (val3[j2 + o3, o + o3].V - val3[j2 + o3 + 1, o + o3].V + 15) / dzml + 2 * (val3[j2 + o3, o + o3].V - val3[j2 + o3, o + o3 + 1].V + 15) / dzml;
                                    var c = Tools.Gamma(col, 0.7 + v);
                                    elem[j2 + o3, o + o3].ColorBrush = ColorTranslator.FromWin32(c);
                                    elem[j2 + o3, o + o3].ColorPen = Tools.AdjustColor(elem[j2 + o3, o + o3].ColorBrush, -16);
                                }
                            break;
                    }
                    // Minimum offset in pixels (grid offset times R) and its value rounded half
                    // away from zero go to the mask.
                    pic.Mask.SetMinMark(MinIndex3D_X * R, MinIndex3D_Y * R, (int)Math.Round(Eval.min, MidpointRounding.AwayFromZero));
                    break;
            }
        }
        /// <summary>
        /// Grows the box aMin..aMax so that the projected point sits at least 25 units inside it.
        /// The box only widens.
        /// </summary>
        private void Check3DLimit(double X, double Y, double Z, ref PointF aMin, ref PointF aMax) {
            float margin = 25f;
            PointF p = Camera.Get2D(X, Y, Z);
            if (p.X > aMax.X - margin) aMax.X = p.X + margin;
            if (p.X < aMin.X + margin) aMin.X = p.X - margin;
            if (p.Y > aMax.Y - margin) aMax.Y = p.Y + margin;
            if (p.Y < aMin.Y + margin) aMin.Y = p.Y - margin;
        }
        /// <summary>
        /// Projects the eight box corners at zoom 1 into a bounding box, where margin holds the
        /// minimum and center the maximum. Both start inverted at ±10000, so the first corner sets
        /// them. The zoom then fits this box into Bounds3D, by width when the box is relatively
        /// wider and by height otherwise. A box of 400 by 200 in bounds of 800 by 600 gives 2 &gt;
        /// 1.33, so the zoom is 800/400 = 2 and the fitted box is 800 by 400.
        /// </summary>
        public void Update3DZoom() { // @PUBLIC
            Camera.Zoom = 1;
            PointF margin = new PointF(10000, 10000);
            PointF center = new PointF(-10000, -10000);
            double S = Scale3D, Z = Min3D;
            Check3DLimit(-S, -S, Z, ref margin, ref center);
            Check3DLimit(S, -S, Z, ref margin, ref center);
            Check3DLimit(-S, S, Z, ref margin, ref center);
            Check3DLimit(S, S, Z, ref margin, ref center);
            Z = Max3D;
            Check3DLimit(-S, -S, Z, ref margin, ref center);
            Check3DLimit(S, -S, Z, ref margin, ref center);
            Check3DLimit(-S, S, Z, ref margin, ref center);
            Check3DLimit(S, S, Z, ref margin, ref center);
            float W = Bounds3D.Width, H = Bounds3D.Height;
            if ((center.X - margin.X) / (center.Y - margin.Y) > W / H)
                Camera.Zoom = W / (center.X - margin.X);
            else
                Camera.Zoom = H / (center.Y - margin.Y);
        }
        #endregion calculations
        #region drawing 2D
        /// <summary>
        /// Draws the left and bottom axes with ticks and labels, the optional grid, the R/G/B or V
        /// curves from val2, and the minimum marker. dy2D and dx2D are recomputed here from
        /// Bounds2D and the ranges.
        /// </summary>
        public void Draw2DChart(Graphics aGrph) { // @PUBLIC
            Rectangle b = Bounds2D;
            aGrph.SmoothingMode = SmoothingMode.None;
            aGrph.PixelOffsetMode = PixelOffsetMode.None;
            int x, y;
            int cX = b.Width / 2;
            int cH = b.Height;
            brush.Color = colorAxes;
            aGrph.FillRectangle(brush, b.Left, b.Top, 1, cH);
            int y1, y10, y50, y100;
            #region Vertical lines & labels
            int w = Math.Abs(RangeYMax - RangeYMin);
            // Pixels per value unit; a height of 301 over a range of 600 gives 0.5.
            dy2D = (double)(cH - 1) / w;
            // With rs 1 the tick steps are 3100/31 = 100, 3100/62 = 50 and 3100/310 = 10. Once a
            // unit is at least 1.5 pixels, rs 10 gives 10, 5 and 1.
            int rs = (dy2D < 1.5) ? 1 : 10;
            y100 = RangeYLimit / (RangeYLimit / 100 * rs);
            y50 = RangeYLimit / (RangeYLimit / 50 * rs);
            y10 = RangeYLimit / (RangeYLimit / 10 * rs);
            x = b.Left - 5;
            for (int i = RangeYMin; i <= RangeYMax; i++) {
                // Row of index i, counted up from the bottom edge.
                y = b.Bottom - 1 - (int)Math.Round((i - RangeYMin) * dy2D);
                brush.Color = colorAxes;
                if (i % y100 == 0) {
                    aGrph.FillRectangle(brush, x, y, 5, 1);
                    Rectangle r = new Rectangle(x - 100, y - fhChart / 2, 98, fhChart);
                    // Labels show i - 100, so index 100 is labeled 0. Each label is right-aligned
                    // in a 98-pixel box that ends just left of the tick.
                    TextRenderer.DrawText(aGrph, (i - 100).ToString(), fontChart, r, SystemColors.WindowText, Color.Transparent, tf_rt);
                }
                else if (i % y50 == 0)
                    aGrph.FillRectangle(brush, x + 2, y, 3, 1);
                else if (i % y10 == 0)
                    aGrph.FillRectangle(brush, x + 4, y, 1, 1);
                // A grid line is drawn at each major tick when the grid is on, and at the zero row
                // (i = 100) either way. i > 0 leaves out index 0.
                if (cfg.Results2DGrid || (i - 100) == 0) {
                    if (i % y100 == 0 && i > 0) {
                        brush.Color = colorGrid;
                        aGrph.FillRectangle(brush, x + 6, y, cX * 2 - 2, 1);
                    }
                }
            }
            #endregion 
            x = b.Left;
            y = b.Bottom - 1;
            // Center column, where profile offset 0 is drawn.
            int x1 = x + cX - 1;
            pen.Color = brush.Color = colorAxes;
            aGrph.DrawLine(pen, b.Left, b.Bottom - 1, b.Left + cX * 2 - 2, b.Bottom - 1);
            pen.Color = colorGrid;
            aGrph.DrawLine(pen, x1, b.Top, x1, y - 1);
            w = RangeXMax;
            // Pixels per sample on each half; a width of 801 with RangeXMax 400 gives cX 400 and
            // 399/400.
            dx2D = (double)(cX - 1) / w;
            // Same scheme as the vertical axis: 800 gives steps of 100, 50 and 10, or 10, 5 and 1
            // once a sample is 3 pixels wide.
            rs = (dx2D < 3) ? 1 : 10;
            y100 = RangeXLimit / (RangeXLimit / 100 * rs);
            y50 = RangeXLimit / (RangeXLimit / 50 * rs);
            y10 = RangeXLimit / (RangeXLimit / 10 * rs);
            #region Horizontal lines & labels
            y++;
            int i2;
            // Ticks are mirrored about x1. Negative labels are drawn only for i2 > 0, so 0 is
            // labeled once.
            for (i2 = 0; i2 <= RangeXMax; i2++) {
                x = (int)Math.Round(i2 * dx2D);
                brush.Color = colorAxes;
                if (i2 % y100 == 0) {
                    aGrph.FillRectangle(brush, x1 + x, y, 1, 5);
                    aGrph.FillRectangle(brush, x1 - x, y, 1, 5);
                    Rectangle r = new Rectangle(x1 + x - 49, y + 6, 100, fhChart);
                    TextRenderer.DrawText(aGrph, i2.ToString(), fontChart, r, SystemColors.WindowText, Color.Transparent, tf_ct);
                    if (i2 > 0) {
                        r.X = x1 - x - 51;
                        TextRenderer.DrawText(aGrph, (-i2).ToString(), fontChart, r, SystemColors.WindowText, Color.Transparent, tf_ct);
                    }
                    continue;
                }
                if (i2 % y50 == 0) {
                    aGrph.FillRectangle(brush, x1 + x, y, 1, 3);
                    aGrph.FillRectangle(brush, x1 - x, y, 1, 3);
                    continue;
                }
                if (i2 % y10 == 0) {
                    aGrph.FillRectangle(brush, x1 + x, y, 1, 1);
                    aGrph.FillRectangle(brush, x1 - x, y, 1, 1);
                    continue;
                }
            }
            #endregion
            // plot data
            if (!pic.IsEmpty) {
                aGrph.SetClip(b);
                aGrph.SmoothingMode = cfg.Antialiasing ? SmoothingMode.AntiAlias : SmoothingMode.None;
                bool bEvalRed = cfg.Results2DSerie == 3;
                // For series 3, the R/G/B curves, the V curve and the minimum marker are drawn at
                // alpha 64; only the error curve is drawn at full color.
                int colorDark = bEvalRed ? 64 : 255;
                // Row of value 0. A value v lands on the tick labeled v, because Y0 - v*dy2D is
                // the row of index v + 100. With RangeYMin 0, Y0 = b.Bottom - 1 - round(100*dy2D).
                int Y0 = y - (int)Math.Round(-(RangeYMin - 100) * dy2D) - 1;
                // For series above 1, an optional reference ellipse is drawn behind the curves. It
                // is centered on x1 and sized from RangeXMax, DefaultDPMM and User[6].
                if (cfg.Results2DUndeformed && cfg.Results2DSerie > 1) {
                    pen.Color = colorGrid;
                    float maskD = (int)Math.Round((RangeXMax + 1.255e+07 / pic.Values.DefaultDPMM) * dx2D);
                    float yOut = Y0 - (float)((pic.Values.User[6] + 2.51e+07) * dy2D);
                    float yMed = Y0 - (float)(pic.Values.User[6] * dy2D);
                    aGrph.DrawEllipse(pen, x1 - maskD, yOut, maskD * 2, yMed - yOut);
                }
                // Curve width comes from the configuration and is reset to 1 before the marker is
                // drawn.
                pen.Width = (float)cfg.ChartLineWidth;
                if (cfg.Results2DSerie != 2) {
                    // x is truncated rather than rounded, unlike the tick positions. The point
                    // index i2 + RangeXMax runs from 0 to 2*RangeXMax.
                    for (i2 = -RangeXMax; i2 <= RangeXMax; i2++) {
                        y1 = RangeXMax;
                        x = x1 + (int)(i2 * dx2D);
                        pt1[i2 + y1] = new PointF(x, Y0 - (float)(val2[i2 + o2].R * dy2D));
                        pt2[i2 + y1] = new PointF(x, Y0 - (float)(val2[i2 + o2].G * dy2D));
                        pt3[i2 + y1] = new PointF(x, Y0 - (float)(val2[i2 + o2].B * dy2D));
                    }
                    pen.Color = Color.FromArgb(colorDark, Tools.SerieColorR);
                    aGrph.DrawLines(pen, pt1);
                    pen.Color = Color.FromArgb(colorDark, Tools.SerieColorG);
                    aGrph.DrawLines(pen, pt2);
                    if (cfg.Results2DSerie != 4) {
                        pen.Color = Color.FromArgb(colorDark, Tools.SerieColorB);
                        aGrph.DrawLines(pen, pt3);
                    }
                }
                // V curve for series 2 and 3; series 3 also plots the error values from val2err.
                if (cfg.Results2DSerie == 2 || bEvalRed) {
                    for (i2 = -RangeXMax; i2 <= RangeXMax; i2++) {
                        y1 = RangeXMax;
                        x = x1 + (int)(i2 * dx2D);
                        pt1[i2 + y1] = new PointF(x, Y0 - (float)(val2[i2 + o2].V * dy2D));
                        pt2[i2 + y1] = new PointF(x, Y0 - (float)(val2err[i2 + o2] * dy2D));
                    }
                    pen.Color = Color.FromArgb(colorDark, Tools.SerieColorT);
                    aGrph.DrawLines(pen, pt1);
                    if (cfg.Results2DSerie == 3) {
                        pen.Color = Tools.SerieColorE;
                        aGrph.DrawLines(pen, pt2);
                    }
                }
                pen.Width = 1;
                if (cfg.Results2DSerie == 2 || bEvalRed) {
                    pen.Color = brush.Color = Color.FromArgb(colorDark, Tools.SerieColorM);
                    // The minimum point is joined to the bottom axis by a line and marked with a
                    // dot.
                    PointF pp = new PointF(x1 + (int)(MinIndex2D * dx2D), Y0 - (float)(val2[MinIndex2D + o2].V * dy2D));
                    aGrph.DrawLine(pen, pp.X, pp.Y, pp.X, y);
                    Tools.DrawDot(aGrph, pp, brush, 5, true);
                }
                aGrph.SmoothingMode = SmoothingMode.None;
                // The clip is removed so the marker line can cover the full height.
                aGrph.ResetClip();
            }
            // The dash style is restored afterwards because the pen is shared.
            if (MarkerX != -1) {
                pen.DashStyle = DashStyle.Dash;
                pen.Color = colorAxes;
                aGrph.DrawLine(pen, MarkerX, b.Top, MarkerX, b.Bottom - 1);
                pen.DashStyle = DashStyle.Solid;
            }
        }
        #endregion drawing 2D
        #region drawing 3D
        /// <summary>
        /// Centers a box of ZTextW by the font height on the projected point and draws the text in
        /// it.
        /// </summary>
        private void Draw3DLabel(Graphics aGrph, string aText, float X, float Y, float Z) {
            PointF p = Camera.Get2D(X, Y, Z);
            Rectangle r = new Rectangle((int)Math.Round((double)p.X) - ZTextW / 2, (int)Math.Round((double)p.Y) - fhChart / 2, ZTextW, fhChart);
            TextRenderer.DrawText(aGrph, aText, fontChart, r, SystemColors.WindowText, Color.Transparent, tf_ct);
        }
        /// <summary>
        /// Fills and outlines the quad between node (i, j) and its +1 neighbors in both array
        /// indices, using only the first node's colors, so i and j must lie in -o3..o3-1. The first
        /// argument selects the first array index, which the calc and draw loops fill from their j.
        /// </summary>
        private void DrawElement(Graphics aGrph, int i, int j) {
            ptp[0] = elem[i + o3, j + o3].Location;
            ptp[1] = elem[i + o3 + 1, j + o3].Location;
            ptp[2] = elem[i + o3 + 1, j + o3 + 1].Location;
            ptp[3] = elem[i + o3, j + o3 + 1].Location;
            brush.Color = elem[i + o3, j + o3].ColorBrush;
            aGrph.FillPolygon(brush, ptp);
            pen.Color = elem[i + o3, j + o3].ColorPen;
            aGrph.DrawPolygon(pen, ptp);
        }
        /// <summary>
        /// Draws the base square, X/Y ticks on two base edges, Z levels on two walls, the vertical
        /// corner edges and then the surface. Which edges and walls are used, and the order of the
        /// quads, depend on the quadrant of Camera.XRot.
        /// </summary>
        public void Draw3DChart(Graphics aGrph) { // @PUBLIC
            aGrph.SmoothingMode = cfg.Antialiasing ? SmoothingMode.AntiAlias : SmoothingMode.None;
            aGrph.PixelOffsetMode = PixelOffsetMode.None;
            int ax = 4; // AXIS mark
            int a = ax + 8; // AXIS text
            int c, d = 10; // CUBE mark
            int c1 = 70; // CUBE numbers
            float pS = Scale3D, p;
            bool bEvalRed = cfg.Results3DSerie == 6;
            ptp[0] = Camera.Get2D(-pS, pS, Min3D);
            ptp[1] = Camera.Get2D(pS, pS, Min3D);
            ptp[2] = Camera.Get2D(pS, -pS, Min3D);
            ptp[3] = Camera.Get2D(-pS, -pS, Min3D);
            pen.Color = colorAxes;
            aGrph.DrawPolygon(pen, ptp);
            // Nine X/Y ticks, every 10 nodes, at iS = i*10*dx3D; ±4 gives ±100 with the defaults.
            // Labels are pixel offsets i*RangeXMax/4, so 400 gives -400..400, with X=0 and Y=0 at
            // the center.
            int dx = o3 / 4;
            double dm = (RangeXMax / ((double)o3 / dx));
            p = Min3D;
            string t1, t2;
            for (int i = -o3 / dx; i <= o3 / dx; i++) {
                float iS = (float)(i * dx * dx3D);
                t1 = (i == 0) ? "X=0" : string.Format("{0:0}", i * dm);
                t2 = (i == 0) ? "Y=0" : string.Format("{0:0}", i * dm);
                // The tick edges change per XRot quadrant. Labels appear only when YRot is above
                // 10.
                if (Camera.XRot < 90) {
                    aGrph.DrawLine(pen, Camera.Get2D(iS, -pS, p), Camera.Get2D(iS, -pS - ax, p));
                    aGrph.DrawLine(pen, Camera.Get2D(-pS, iS, p), Camera.Get2D(-pS - ax, iS, p));
                    if (Camera.YRot > d) {
                        Draw3DLabel(aGrph, t1, iS, -pS - a, p);
                        Draw3DLabel(aGrph, t2, -pS - a, iS, p);
                    }
                    continue;
                }
                if (Camera.XRot < 180) {
                    aGrph.DrawLine(pen, Camera.Get2D(iS, pS, p), Camera.Get2D(iS, pS + ax, p));
                    aGrph.DrawLine(pen, Camera.Get2D(-pS, iS, p), Camera.Get2D(-pS - ax, iS, p));
                    if (Camera.YRot > d) {
                        Draw3DLabel(aGrph, t1, iS, pS + a, p);
                        Draw3DLabel(aGrph, t2, -pS - a, iS, p);
                    }
                    continue;
                }
                if (Camera.XRot < 270) {
                    aGrph.DrawLine(pen, Camera.Get2D(iS, pS, p), Camera.Get2D(iS, pS + ax, p));
                    aGrph.DrawLine(pen, Camera.Get2D(pS, iS, p), Camera.Get2D(pS + ax, iS, p));
                    if (Camera.YRot > d) {
                        Draw3DLabel(aGrph, t1, iS, pS + a, p);
                        Draw3DLabel(aGrph, t2, pS + a, iS, p);
                    }
                }
                else {
                    aGrph.DrawLine(pen, Camera.Get2D(iS, -pS, p), Camera.Get2D(iS, -pS - ax, p));
                    aGrph.DrawLine(pen, Camera.Get2D(pS, iS, p), Camera.Get2D(pS + ax, iS, p));
                    if (Camera.YRot > d) {
                        Draw3DLabel(aGrph, t1, iS, -pS - a, p);
                        Draw3DLabel(aGrph, t2, pS + a, iS, p);
                    }
                }
            }
            // Z levels every 100 indices: 3100/(3100/100) = 100.
            c = RangeYLimit / (RangeYLimit / 100);
            string s;
            for (int i = RangeYMin; i <= RangeYMax; i++) {
                if (i % c == 0) {
                    // ER inverts the scale so that higher indices sit lower, matching the surface
                    // height Max3D - V*dy3D. In both branches level i is labeled i - 100, and a
                    // raw value v sits on the level labeled v.
                    if (bEvalRed) {
                        p = (float)(Max3D - (i - RangeYMin) * dy3D);
                        s = (i - 100).ToString();
                        if (Camera.XRot < 90) {
                            // Grid lines are skipped at RangeYMax here, and at RangeYMin in the
                            // normal branch, where that level is Min3D and the base square is
                            // already drawn.
                            if (i < RangeYMax) {
                                pen.Color = colorGrid;
                                aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, p), Camera.Get2D(pS, pS, p));
                                aGrph.DrawLine(pen, Camera.Get2D(pS, pS, p), Camera.Get2D(pS, -pS, p));
                            }
                            pen.Color = colorAxes;
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, p), Camera.Get2D(-pS, pS + ax, p));
                            aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, p), Camera.Get2D(pS + ax, -pS, p));
                            // Z labels appear only while YRot is below 70.
                            if (Camera.YRot < c1) {
                                Draw3DLabel(aGrph, s, -pS - a / 2, pS + a, p);
                                Draw3DLabel(aGrph, s, pS + a, -pS - a / 2, p);
                            }
                            continue;
                        }
                        if (Camera.XRot < 180) {
                            if (i < RangeYMax) {
                                pen.Color = colorGrid;
                                aGrph.DrawLine(pen, Camera.Get2D(pS, pS, p), Camera.Get2D(pS, -pS, p));
                                aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, p), Camera.Get2D(-pS, -pS, p));
                            }
                            pen.Color = colorAxes;
                            aGrph.DrawLine(pen, Camera.Get2D(pS, pS, p), Camera.Get2D(pS + ax, pS, p));
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, p), Camera.Get2D(-pS, -pS - ax, p));
                            if (Camera.YRot < c1) {
                                Draw3DLabel(aGrph, s, pS + a, pS + a / 2, p);
                                Draw3DLabel(aGrph, s, -pS - a / 2, -pS - a, p);
                            }
                            continue;
                        }
                        if (Camera.XRot < 270) {
                            if (i < RangeYMax) {
                                pen.Color = colorGrid;
                                aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, p), Camera.Get2D(-pS, -pS, p));
                                aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, p), Camera.Get2D(-pS, pS, p));
                            }
                            pen.Color = colorAxes;
                            aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, p), Camera.Get2D(pS, -pS - ax, p));
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, p), Camera.Get2D(-pS - ax, pS, p));
                            if (Camera.YRot < c1) {
                                Draw3DLabel(aGrph, s, pS + a / 2, -pS - a, p);
                                Draw3DLabel(aGrph, s, -pS - a, pS + a / 2, p);
                            }
                        }
                        else {
                            if (i < RangeYMax) {
                                pen.Color = colorGrid;
                                aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, p), Camera.Get2D(-pS, pS, p));
                                aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, p), Camera.Get2D(pS, pS, p));
                            }
                            pen.Color = colorAxes;
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, p), Camera.Get2D(-pS - ax, -pS, p));
                            aGrph.DrawLine(pen, Camera.Get2D(pS, pS, p), Camera.Get2D(pS, pS + ax, p));
                            if (Camera.YRot < c1) {
                                Draw3DLabel(aGrph, s, -pS - a, -pS - a / 2, p);
                                Draw3DLabel(aGrph, s, pS + a / 2, pS + a, p);
                            }
                        }
                    }
                    else {
                        p = (float)(Min3D + (i - RangeYMin) * dy3D);
                        s = (i - 100).ToString();
                        if (Camera.XRot < 90) {
                            if (i > RangeYMin) {
                                pen.Color = colorGrid;
                                aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, p), Camera.Get2D(pS, pS, p));
                                aGrph.DrawLine(pen, Camera.Get2D(pS, pS, p), Camera.Get2D(pS, -pS, p));
                            }
                            pen.Color = colorAxes;
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, p), Camera.Get2D(-pS, pS + ax, p));
                            aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, p), Camera.Get2D(pS + ax, -pS, p));
                            if (Camera.YRot < c1) {
                                Draw3DLabel(aGrph, s, -pS - a / 2, pS + a, p);
                                Draw3DLabel(aGrph, s, pS + a, -pS - a / 2, p);
                            }
                            continue;
                        }
                        if (Camera.XRot < 180) {
                            if (i > RangeYMin) {
                                pen.Color = colorGrid;
                                aGrph.DrawLine(pen, Camera.Get2D(pS, pS, p), Camera.Get2D(pS, -pS, p));
                                aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, p), Camera.Get2D(-pS, -pS, p));
                            }
                            pen.Color = colorAxes;
                            aGrph.DrawLine(pen, Camera.Get2D(pS, pS, p), Camera.Get2D(pS + ax, pS, p));
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, p), Camera.Get2D(-pS, -pS - ax, p));
                            if (Camera.YRot < c1) {
                                Draw3DLabel(aGrph, s, pS + a, pS + a / 2, p);
                                Draw3DLabel(aGrph, s, -pS - a / 2, -pS - a, p);
                            }
                            continue;
                        }
                        if (Camera.XRot < 270) {
                            if (i > RangeYMin) {
                                pen.Color = colorGrid;
                                aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, p), Camera.Get2D(-pS, -pS, p));
                                aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, p), Camera.Get2D(-pS, pS, p));
                            }
                            pen.Color = colorAxes;
                            aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, p), Camera.Get2D(pS, -pS - ax, p));
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, p), Camera.Get2D(-pS - ax, pS, p));
                            if (Camera.YRot < c1) {
                                Draw3DLabel(aGrph, s, pS + a / 2, -pS - a, p);
                                Draw3DLabel(aGrph, s, -pS - a, pS + a / 2, p);
                            }
                            continue;
                        }
                        if (i > RangeYMin) {
                            pen.Color = colorGrid;
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, p), Camera.Get2D(-pS, pS, p));
                            aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, p), Camera.Get2D(pS, pS, p));
                        }
                        pen.Color = colorAxes;
                        aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, p), Camera.Get2D(-pS - ax, -pS, p));
                        aGrph.DrawLine(pen, Camera.Get2D(pS, pS, p), Camera.Get2D(pS, pS + ax, p));
                        if (Camera.YRot < c1) {
                            Draw3DLabel(aGrph, s, -pS - a, -pS - a / 2, p);
                            Draw3DLabel(aGrph, s, pS + a / 2, pS + a, p);
                        }
                    }
                }
            }
            // For XRot strictly inside a quadrant below 360, three of the four vertical edges are
            // drawn; at 90, 180 and 270 only two are.
            pen.Color = colorAxes;
            if (Camera.XRot > 90) aGrph.DrawLine(pen, Camera.Get2D(-pS, -pS, Min3D), Camera.Get2D(-pS, -pS, Max3D));
            if (Camera.XRot < 90 || Camera.XRot > 180) aGrph.DrawLine(pen, Camera.Get2D(-pS, pS, Min3D), Camera.Get2D(-pS, pS, Max3D));
            if (Camera.XRot < 180 || Camera.XRot > 270) aGrph.DrawLine(pen, Camera.Get2D(pS, pS, Min3D), Camera.Get2D(pS, pS, Max3D));
            if (Camera.XRot < 270) aGrph.DrawLine(pen, Camera.Get2D(pS, -pS, Min3D), Camera.Get2D(pS, -pS, Max3D));
            if (!pic.IsEmpty) {
                float iS = 0;
                int i, j;
                // Height of each node. The normal scale gives Min3D + (V - (RangeYMin -
                // 100))*dy3D, so the clip value sits on the base.
                for (i = -o3; i <= o3; i++)
                    for (j = -o3; j <= o3; j++) {
                        if (bEvalRed) {
                            iS = Max3D - (float)val3[j + o3, i + o3].V * dy3D;
                        }
                        else {
                            iS = Min3D + (float)val3[j + o3, i + o3].V * dy3D;
                            iS -= (RangeYMin - 100) * dy3D;
                        }
                        elem[j + o3, i + o3].Location = Camera.Get2D(j * dx3D, i * dx3D, iS);
                        if (cfg.Results3DMeshType == 0) {
                            // Color mode paints axis nodes red: even nodes on j = 0 and on i = 0,
                            // plus every node of i = 0 with j > 0. Setting Color also resets the
                            // outline. These colors stay in elem until Calc3DValues sets them
                            // again.
                            if ((j == 0 && i % 2 == 0) || (i == 0 && (j % 2 == 0 || j > 0))) elem[j + o3, i + o3].Color = Color.FromArgb(255, 0, 0);
                        }
                        // The ER minimum node is painted green.
                        if (bEvalRed && ((j == MinIndex3D_X) && (i == MinIndex3D_Y))) {
                            elem[j + o3, i + o3].Color = Color.FromArgb(0, 255, 0);
                        }
                    }
                // Quads drawn later cover earlier ones, so the traversal direction chosen for each
                // XRot quadrant decides which overlapping quads stay visible.
                if (Camera.XRot < 90) {
                    for (i = o3 - 1; i >= -o3; i--)
                        for (j = o3 - 1; j >= -o3; j--)
                            DrawElement(aGrph, i, j);
                }
                else if (Camera.XRot < 180) {
                    for (i = o3 - 1; i >= -o3; i--)
                        for (j = -o3; j < o3; j++)
                            DrawElement(aGrph, i, j);
                }
                else if (Camera.XRot < 270) {
                    for (i = -o3; i < o3; i++)
                        for (j = -o3; j < o3; j++)
                            DrawElement(aGrph, i, j);
                }
                else {
                    for (i = -o3; i < o3; i++)
                        for (j = o3 - 1; j >= -o3; j--)
                            DrawElement(aGrph, i, j);
                }
            }
        }
        #endregion drawing 3D
    }
}
