/*
 * Applies convolution, median and range-mapping filters to a shared picture. Before any filter
 * runs, the caller sets the static parameter fields and supplies the picture and project through
 * Init or the properties. CustomMatrix, CCD, LeastSquares and LowHighPass fill either the
 * separable tables convh/convv or the full table conv, set the radii resh/resv, and then hand off
 * to Convolute or Convolute2. Filters that change pixels first snapshot the picture with
 * CreateUndo and report progress through the project. They return false when cancelled and true
 * otherwise, including when there is nothing to do. GetRange measures one channel's min and max
 * into rngMin/rngMax, and SetRange stretches that range onto rngMinNew..rngMaxNew.
 */
using System;


namespace Selsanix {
  public static class Filter {
    static ConfigData cfg = UserConfig.Data;

    static MainProject project = null;
    static MainPicture pic = null;

    /// <summary>
    /// Caller-set parameters: resLeastSquares, resLowPass, resHighPass and resMedian are radii in
    /// pixels, the mul fields are weights, and the rng fields pick a channel type 0..7 and hold the
    /// measured and target ranges.
    /// </summary>
    public static int resLeastSquares = 5, resLowPass = 10, mulLowPass = 1;
    public static int resHighPass = 10, mulHighPass = 0, resGaussian = 5, resMedian = 5;
    public static int rngType = 0, rngMin = 0, rngMax = 0, rngMinNew = 0, rngMaxNew = 0;
    /// <summary>
    /// matrixDivH divides the horizontal table and the full 2D kernel, and matrixDivV divides the
    /// vertical table. matrix is indexed [X+10, Y+10], with X horizontal and Y counting upwards.
    /// </summary>
    public static double matrixDivH, matrixDivV;
    public static double[,] matrix = new double[21,21];

    /// <summary>
    /// Working state passed from the kernel builders to the convolvers: the radii, 41-tap separable
    /// tables centred at index 20, and a 21x21 kernel centred at [10,10].
    /// </summary>
    static int resh = 0, resv = 0;
    static double[] convh = new double[41], convv = new double[41];
    static double[,] conv = new double[21,21];

    public static MainProject Project {
      get {return project;}
      set {project = value;}
    }

    public static MainPicture Picture {
      get {return pic;}
      set {pic = value;}
    }

    public static void Init(MainProject aProject, MainPicture aPicture) {
      project = aProject;
      pic = aPicture;
    }

    /// <summary>
    /// A nonzero entry with both offsets nonzero makes the kernel non-separable, so the whole
    /// matrix goes to Convolute2. Otherwise only the centre row and centre column are used, as two
    /// 1D passes.
    /// </summary>
    public static bool CustomMatrix() {
      resh = resv = 0;
      int i, j;
      for (i=-10; i<=10; i++)
        for (j=-10; j<=10; j++)
          if (matrix[j+10,i+10] != 0.0000 && (j*i)!=0) // dac X && diag
            // diagonal matrix need full convo w/o rest
          {
            int X, Y;
            for (Y=-10; Y<=10; Y++)
              for (X=-10; X<=10; X++)
              {
                conv[X+10,Y+10] = matrix[X+10,Y+10] / matrixDivH;
                // The radii grow to the farthest nonzero entry; for example, entries reaching X=±2
                // and Y=±1 give resh 2 and resv 1, so Convolute2 sums a 5x3 window.
                if (conv[X+10,Y+10] != 0)
                {
                  if (Math.Abs(X) > resh) resh = Math.Abs(X);
                  if (Math.Abs(Y) > resv) resv = Math.Abs(Y);
                }
              }
            return Convolute2();
          }

      // The separable tables are 41 wide with the centre at index 20, as Convolute reads them; the
      // clear keeps leftovers from CCD or LeastSquares out of the unused slots.
      for (i=0; i<convh.Length; i++) convh[i] = convv[i] = 0.0;
      for (j=-10; j<=10; j++)
      {
        // The centre entry matrix[10,10] lands in both tables, so it is applied once in each pass.
        convh[j+20] = matrix[j+10,10] / matrixDivH;
        convv[j+20] = matrix[10,j+10] / matrixDivV;
        if (convh[j+20] != 0 && Math.Abs(j) > resh) resh = Math.Abs(j);
        if (convv[j+20] != 0 && Math.Abs(j) > resv) resv = Math.Abs(j);
      }
      // An all-zero or centre-only matrix leaves both radii at 0, and the picture is left
      // untouched.
      if (resh+resv <= 0) return true;
      return Convolute();
    }

    public static bool CCD()
    {
      if (pic.IsEmpty) return true;
      // Only the column pass runs, because resh 0 skips the row loop in Convolute. Taps within
      // radius 5 are DefCal.Tabb values divided by the -1 entry.
      resv=5; resh=0;
      for (int i=-20; i<=20; i++)
        if (Math.Abs(i) <= resv)
          convh[i+20] = convv[i+20] = DefCal.Tabb(resv, Math.Abs(i))/DefCal.Tabb(resv,-1);
        else convh[i+20] = convv[i+20] = 0.0;
      return Convolute();
    }

    public static bool LeastSquares()
    {
      // A radius below 2 makes the filter a no-op.
      if (pic.IsEmpty || resLeastSquares < 2) return true;
      resv = resh = resLeastSquares;
      for (int i=-20; i<=20; i++)
        if (Math.Abs(i) <= resv)
          convh[i+20] = convv[i+20] = DefCal.Tabb(resv, Math.Abs(i))/DefCal.Tabb(resv,-1);
        else convh[i+20] = convv[i+20] = 0.0;
      return Convolute();
    }

    public static bool LowHighPass()
    {
      if (pic.IsEmpty) return true;
      int lo = resLowPass, hi = resHighPass;
      resv = (lo > hi ? lo : hi);
      if (resv < 1) return true;
      double tlo = (lo*2.0+1), thi = (hi*2.0);
      double vlo = mulLowPass, vhi = mulHighPass;
      double vsum = vlo + vhi;
      if (vsum == 0) return true;
      for (int i=-20; i<=20; i++)
      {
        // vsum restarts for each tap, so a tap is divided only by the weights of the parts that
        // reach it. Taps outside both radii become 0.
        double v = 0; vsum=0;
        if (Math.Abs(i) <= Math.Abs(lo)) { v += vlo/tlo; vsum += vlo; }
        if (Math.Abs(i) <= Math.Abs(hi)) { v -= vhi/thi; vsum += vhi; }
        // The centre tap adds the whole high-pass weight. For example, with lo 1, hi 2 and both
        // weights 1: the centre is (1/3+1)/2 = 0.667, taps ±1 are (1/3-1/4)/2 = 0.042, and taps ±2
        // are -0.25/1 = -0.25.
        if (i == 0)
          { v = vlo/tlo + vhi; vsum = vlo + vhi; }
        convh[i+20] = convv[i+20] = (vsum == 0 ? 0 : v / vsum);
      }
      resh = resv;
      return Convolute();
    }

    /// <summary>
    /// Runs a row pass, then a column pass. Each line is copied into buf before it is written, so
    /// taps read the line as it was before that pass. The column pass therefore sees the row pass's
    /// output. Pixels within the radius of an edge keep their values.
    /// </summary>
    static bool Convolute()
    {
      if (pic.IsEmpty) return true;

      pic.CreateUndo();

      SBGR v = new SBGR();
      // buf must hold one full row or column.
      SBGR[] buf = new SBGR[Math.Max(3001, Math.Max(pic.Width, pic.Height))];
      int x, y;
      if (resh > 0) // row first
      {
        int width = pic.Width-1;
        project.InitProgress(pic.Height);
        for (y=0; y<pic.Height; y++)
        {
          project.SetProgress(y);
          // Cancelling returns false and leaves the picture partly filtered.
          if (project.Worker.CancellationPending) return false;
          // Every 100 lines the worker is asked to redraw the partly filtered picture.
          if ((y%100)==0) project.ProgressCommand(WorkerCommands.RedrawPicture);
          for (int px=0; px<=width; px++)
            buf[px] = pic.Sing(px, y);
          for (int x1=resh; x1<=width-resh; x1++)
          {
            v.R = convh[20] * buf[x1].R;
            for (int i=1; i<=resh; i++)
              v.R += convh[-i+20] * buf[x1-i].R + convh[i+20] * buf[x1+i].R;
            // Negative sums clip to 0. There is no upper clip here, unlike the colour path of
            // Convolute2.
            if (v.R < 0) v.R = 0;
            // With mode bit 0 set, only R is filtered and stored through SetLongA. Otherwise all
            // three channels are stored through SetSBGR.
            if ((pic.Mode & 0x1) == 0)
            {
              v.G = convh[20] * buf[x1].G;
              v.B = convh[20] * buf[x1].B;
              for (int i=1; i<=resh; i++)
              {
                v.G += convh[-i+20] * buf[x1-i].G + convh[i+20] * buf[x1+i].G;
                v.B += convh[-i+20] * buf[x1-i].B + convh[i+20] * buf[x1+i].B;
              }
              if (v.G < 0) v.G = 0;
              if (v.B < 0) v.B = 0;
              pic.SetSBGR(x1, y, v);
            }
            else pic.SetLongA(x1, y, v.R);
          }
        }
      }
      if (resv > 0) // column 2nd
      {
        int height = pic.Height-1;
        project.InitProgress(pic.Width);
        for (x=0; x<pic.Width; x++)
        {
          project.SetProgress(x);
          if (project.Worker.CancellationPending) return false;
          if ((x%100)==0) project.ProgressCommand(WorkerCommands.RedrawPicture);
          for (int py=0; py<=height; py++)
            buf[py] = pic.Sing(x, py);
          for (int y1=resv; y1<=height-resv; y1++)
          {
            // Positive table indexes weigh the pixels above (y1-i), which matches CustomMatrix,
            // where Y counts upwards.
            v.R = convv[20] * buf[y1].R;
            for (int i=1; i<=resv; i++)
              v.R += convv[i+20] * buf[y1-i].R + convv[-i+20] * buf[y1+i].R;
            if (v.R < 0) v.R = 0;
            if ((pic.Mode & 0x1) == 0)
            {
              v.G = convv[20] * buf[y1].G;
              v.B = convv[20] * buf[y1].B;
              for (int i=1; i<=resv; i++)
              {
                v.G += convv[i+20] * buf[y1-i].G + convv[-i+20] * buf[y1+i].G;
                v.B += convv[i+20] * buf[y1-i].B + convv[-i+20] * buf[y1+i].B;
              }
              if (v.G < 0) v.G = 0;
              if (v.B < 0) v.B = 0;
              pic.SetSBGR(x, y1, v);
            }
            else pic.SetLongA(x, y1, v.R);
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Every tap is read from the Undo snapshot's raw bytes, so all sums use the original pixels
    /// while results are written in place. Pixels within resh/resv of the border stay unchanged.
    /// </summary>
    static bool Convolute2()
    {
      if (pic.IsEmpty) return true;

      pic.CreateUndo();

      SBGR v = new SBGR();
      project.InitProgress(pic.Height - resv);
      for (int y=resv; y<pic.Height-resv; y++)
      {
        project.SetProgress(y);
        if (project.Worker.CancellationPending) return false;
        if ((y%100)==0) project.ProgressCommand(WorkerCommands.RedrawPicture);
        for (int x=resh; x<pic.Width-resh; x++)
        {
          v.R = 0;
          for (int j=-resv; j<=resv; j++)
            for (int i=-resh; i<=resh; i++)
            {
              // Byte offsets 2, 1 and 0 of a pixel feed R, G and B. With mode bit 0 set, the three
              // bytes combine into one value as b2 + 256*b1 + 0.1*b0.
              int ii = (y+j)*pic.Undo.Scan+(x+i)*pic.Undo.Bpp;
              if ((pic.Mode & 0x1) > 0)
                v.R += conv[i+10,-j+10] * (pic.Undo.BmpData[ii+2] + 
					  256*pic.Undo.BmpData[ii+1] + 
					  0.1*pic.Undo.BmpData[ii]);
              else v.R += conv[i+10,-j+10] * pic.Undo.BmpData[ii+2];
            }
          if (v.R < 0) v.R = 0;
          if ((pic.Mode & 0x1) == 0)
          {
            // Colour results clip to 0..255, while single-value results only clip below.
            if (v.R > 255) v.R = 255;
            v.G = 0; v.B = 0;
            for (int j=-resv; j<=resv; j++)
              for (int i=-resh; i<=resh; i++)
              {
                int ii = (y+j)*pic.Undo.Scan+(x+i)*pic.Undo.Bpp;
                v.G += conv[i+10,-j+10] * pic.Undo.BmpData[ii+1];
                v.B += conv[i+10,-j+10] * pic.Undo.BmpData[ii+0];
              }
            if (v.G < 0) v.G = 0; if (v.G > 255) v.G = 255;
            if (v.B < 0) v.B = 0; if (v.B > 255) v.B = 255;
            pic.SetSBGR(x, y, v);
          }
          else pic.SetLongA(x, y, v.R);
        }
      }
      return true;
    }

    /// <summary>
    /// For each interior pixel, gathers the R values of a (2*res+1)² window from the Undo snapshot
    /// into Eval.medi and stores Eval.Median(t) as a single value. For example, res 5 gives 121
    /// samples.
    /// </summary>
    public static bool Median()
    {
      if (pic.IsEmpty) return true;

      pic.CreateUndo();
      int res = resMedian;
      // Rows and columns within res of the border are left unfiltered.
      project.InitProgress(pic.Height-res);
      for (int ly=res; ly<pic.Height-res; ly++)
      {
        project.SetProgress(ly);
        if (project.Worker.CancellationPending) return false;
        if ((ly%50)==0) project.ProgressCommand(WorkerCommands.RedrawPicture);
        for (int lx=res; lx<pic.Width-res; lx++)
        {
          int t = 0;
          int size = (res*2+1)*(res*2+1);
          for (int j=0; j<size; j++) Eval.medi[j]=0;
          for (int y=-res; y<=res; y++)
          {
            for (int x=-res; x<=res; x++)
            {
              Eval.medi[t] = pic.Undo.Sing(lx+x, ly+y).R;
              t++;
            }
          }
          pic.SetLongA(lx, ly, Eval.Median(t));
        }
      }
      // Setting mode bit 0 sends later filters down their single-value path, matching the SetLongA
      // writes above.
      pic.Mode |= 0x1;
      return true;
    }

    /// <summary>
    /// Scanning starts at x=1, y=1, so row 0 and column 0 are not measured. Types 0-3 read Sing2
    /// (mean, R, G, B) and types 4-7 read Slab (R, sqrt(G²+B²), G, B). Any other type leaves v at
    /// 0. Cancelling keeps the old rngMin/rngMax.
    /// </summary>
    public static void GetRange()
    {
      if (pic.IsEmpty) return;

      double min = 1000, max = -1000, v = 0;

      project.InitProgress(pic.Height);
      for (int y=1; y<pic.Height; y++)
      {
        project.SetProgress(y);
        if (project.Worker.CancellationPending) return;
        for (int x=1; x<pic.Width; x++)
        {
          if (rngType > 3)
          {
            SBGR l = pic.Slab(x, y);
            switch (rngType) {
              case 4:
                v = l.R;
                break;
              case 5:
                v = Math.Sqrt(l.G*l.G + l.B*l.B);
                break;
              case 6:
                v = l.G;
                break;
              case 7:
                v = l.B;
                break;
            }
          }
          else
          {
            SBGR c = pic.Sing2(x, y);
            switch (rngType) {
              case 0:
                v = (c.R+c.G+c.B)/3.0;
                break;
              case 1:
                v = c.R;
                break;
              case 2:
                v = c.G;
                break;
              case 3:
                v = c.B;
                break;
            }
          }
          if (v < min) min = v;
          if (v > max) max = v;
        }
      }
      // The double min and max are truncated to int.
      rngMin = (int)min;
      rngMax = (int)max;
    }

    public static bool SetRange()
    {
      if (pic.IsEmpty) return true;
      pic.CreateUndo();
      // A flat or reversed measured range gives rm 0, so every value maps to rngMinNew.
      double rm = (rngMin < rngMax) ? (double)(rngMaxNew - rngMinNew)/(double)(rngMax - rngMin) : 0;
      // Maps v to rm*v + ra with ra = rngMinNew - rm*rngMin; e.g. min 20, max 220, new 0..255 gives
      // rm 1.275 and ra -25.5.
      var ra = rngMinNew - rm*rngMin;
      pic.CreateUndo();

      project.InitProgress(pic.Height);
      for (int y=1; y<pic.Height; y++)
      {
        project.SetProgress(y);
        if (project.Worker.CancellationPending) return false;
        if ((y%50)==0) project.ProgressCommand(WorkerCommands.RedrawPicture);
        for (int x=1; x<pic.Width; x++)
        {
          if (rngType > 3) { // to work on L*a*b* conversion
            SBGR c = pic.Slab(x, y);
            switch (rngType) {
              case 4:
                // Slab channels are clamped to -16..100 for R and to -60..160 for G and B before
                // Tools.LabToSBGR converts them back.
                c.R = rm*c.R + ra; if (c.R < -16) c.R = -16; if (c.R > 100) c.R = 100;
                break;
              case 5:
                // When rm+ra is 0, G and B are both zeroed instead of being mapped.
                if (rm + ra == 0) c.G = c.B = 0;
                else
                {
                  c.G = rm*c.G + ra; if (c.G < -60) c.G = -60; if (c.G > 160) c.G = 160;
                  c.B = rm*c.B + ra; if (c.B < -60) c.B = -60; if (c.B > 160) c.B = 160;
                }
                break;
              case 6:
                c.G = rm*c.G + ra; if (c.G < -60) c.G = -60; if (c.G > 160) c.G = 160;
                break;
              case 7:
                c.B = rm*c.B + ra; if (c.B < -60) c.B = -60; if (c.B > 160) c.B = 160;
                break;
            }
            pic.SetSBGR(x, y, Tools.LabToSBGR(c.R, c.G, c.B));
          }
          else // RGB conversion
          {
            TBGR c = pic.GetBGR(x, y);
            double d;
            switch (rngType) {
              case 0:
                // Each RGB channel is rounded, clipped to 0..255 and then cast to byte. Type 0
                // maps all three channels with the same rm and ra.
                d = Math.Round(rm*c.R + ra); if (d < 0) d = 0; if (d > 255) d = 255;
                c.R = (byte)d;
                d = Math.Round(rm*c.G + ra); if (d < 0) d = 0; if (d > 255) d = 255;
                c.G = (byte)d;
                d = Math.Round(rm*c.B + ra); if (d < 0) d = 0; if (d > 255) d = 255;
                c.B = (byte)d;
                break;
              case 1:
                d = Math.Round(rm*c.R + ra); if (d < 0) d = 0; if (d > 255) d = 255;
                c.R = (byte)d;
                break;
              case 2:
                d = Math.Round(rm*c.G + ra); if (d < 0) d = 0; if (d > 255) d = 255;
                c.G = (byte)d;
                break;
              case 3:
                d = Math.Round(rm*c.B + ra); if (d < 0) d = 0; if (d > 255) d = 255;
                c.B = (byte)d;
                break;
            }
            pic.SetBGR(x, y, c);
          }
        }
      }
      // Re-measures so that rngMin/rngMax describe the result. This step is skipped when the run
      // is cancelled.
      GetRange();
      return true;
    }

  }
}
