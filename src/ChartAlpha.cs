/*
 * Turns the rows of mf.Project.Axf into a scatter chart of a chosen x quantity against one of two
 * per-row measurements. It also fits a regression line and an alpha value, then paints the axes,
 * grid, points and a legend. Init must run first to hand over the form, the shared pen and brush,
 * and the fonts. CalcValues then fills 1-based point arrays, axis ranges, fitted values and legend
 * texts in fields, loading the Regress object pair by pair. DrawChart and the legend helpers read
 * only those cached fields, so a drawing shows whatever the last CalcValues produced.
 */
using System;
using Math = System.Math;
using Drawing = System.Drawing;
using Forms = System.Windows.Forms;
using Drawing2D = System.Drawing.Drawing2D;

namespace Selsanix
{
  public class ChartAlpha
  {
    private const int chartMargin = 8;
    /// <summary>
    /// Legend spacing in pixels: the box's gap above the bottom edge, extra box height, and the
    /// strip left of each label where the color swatch goes.
    /// </summary>
    private const int lgdSpc = 16;

    private MainForm mf;
    private MainPicture pic;
    private Drawing.Pen pen;
    private Drawing.SolidBrush brush;
    private Drawing.Rectangle bounds;
    private string titleX, titleY;
    private Drawing.Font fontChart, fontTitle;
    private int fhChart, fhTitle;
    /// <summary>
    /// CalcValues starts these at +10000 and −10000, so a minX still at +10000 tells DrawChart that
    /// no row passed the filter.
    /// </summary>
    private double minX, maxX, minY, maxY;
    /// <summary>
    /// Pixels per data unit, recomputed by DrawChart from the bounds size and the padded range.
    /// </summary>
    private double dx, dy;  // scaling multipliers
    private double[] px, py, pd;  // original points data
    private bool[] pc;  // point checked (highlighted)
    private double alpha;
    /// <summary>
    /// After CalcValues acx and acy hold the centroid of the fitted points. k2 ends as the
    /// fixed-slope line's y at x = 1, which DrawChart's lime line uses.
    /// </summary>
    private double acx, acy, k2;  // suggested HD coordinates and temperature
    /// <summary>
    /// Regression estimates at the first accepted point and at lastValid; the blue line joins them.
    /// </summary>
    private double estFirst, estLast;
    /// <summary>
    /// lastValid is the 1-based index of the point with the largest x, and validCount is the number
    /// of accepted points; both bound the loops over px, py, pd and pc.
    /// </summary>
    private int lastValid, validCount;
    /// <summary>
    /// Set by each DrawChart call; false when there is no data or the range is too narrow to plot.
    /// </summary>
    private bool isValid;
    /// <summary>
    /// One legend line; an empty label makes DrawLgdRow draw a separator instead of text.
    /// </summary>
    private struct LgdRow { public string Label, Value; public LgdRow(string aLabel, string aValue) { Label = aLabel; Value = aValue; } }
    /// <summary>
    /// Built at the end of CalcValues and read only by DrawLegend, so a CalcValues that returns
    /// early leaves the previous texts in place.
    /// </summary>
    LgdRow lgdHDSuggest, lgdHDPreset, lgdRegress, lgdCorr, lgdDev, lgdAlpha, lgdK2;

    private Drawing.Color colorWin, colorBack, colorAxes, colorGrid, colorGray;
    /// <summary>
    /// Shared base flags plus left, horizontally centered, right-aligned and fully centered
    /// variants.
    /// </summary>
    private Forms.TextFormatFlags tf, tf_lt, tf_ct, tf_rt, tf_cc;

    /// <summary>
    /// Read once when the chart object is created; every setting used below comes from this
    /// ConfigData.
    /// </summary>
    ConfigData cfg = UserConfig.Data;

    public Drawing.Rectangle Bounds
    {
      set{ bounds = value; }
      get{ return bounds; }
    }

    public string TitleX
    {
      set{ titleX = value; }
      get{ return titleX; }
    }

    public string TitleY
    {
      set{ titleY = value; }
      get{ return titleY; }
    }

    /// <summary>
    /// Holds the preset value scaled by 1e-9 unless the fit block in CalcValues ran. In that case
    /// it holds the fitted value in legend units, or 0 when no point had both coordinates positive.
    /// </summary>
    public double Alpha
    {
      get{ return alpha; }
    }

    /// <summary>
    /// Reflects the latest DrawChart call, not CalcValues.
    /// </summary>
    public bool IsValid
    {
      get{ return isValid; }
    }

    public ChartAlpha()
    {
      tf = Forms.TextFormatFlags.EndEllipsis | Forms.TextFormatFlags.NoClipping | Forms.TextFormatFlags.NoPrefix | Forms.TextFormatFlags.NoPadding;
      tf_lt = tf;
      tf_ct = tf | Forms.TextFormatFlags.HorizontalCenter;
      tf_rt = tf | Forms.TextFormatFlags.Right;
      tf_cc = tf | Forms.TextFormatFlags.HorizontalCenter | Forms.TextFormatFlags.VerticalCenter;

      colorWin = Drawing.ColorTranslator.FromHtml(cfg.WindowColor);
      colorBack = Drawing.ColorTranslator.FromHtml(cfg.BackColor);
      // Axes, gray and grid colors are the configured back color darkened by 4×, 2× and ½×
      // Tools.Contrast, so axes come out darkest.
      colorAxes = Tools.AdjustColor(colorBack, -Tools.Contrast * 4);
      colorGrid = Tools.AdjustColor(colorBack, -Tools.Contrast / 2);
      colorGray = Tools.AdjustColor(colorBack, -Tools.Contrast * 2);

      titleX = titleY = "(unknown)";
    }

    /// <summary>
    /// Must precede CalcValues, which returns at once while mf is null. The cached font heights
    /// serve as legend row height and as the height of the invalid-data message.
    /// </summary>
    public void Init(MainForm aMainForm, Drawing.Pen aPen, Drawing.SolidBrush aBrush, Drawing.Font aFontChart, Drawing.Font aFontTitle)
    {
      mf = aMainForm;
      pic = mf.Picture;
      pen = aPen;
      brush = aBrush;
      fontChart = aFontChart;
      fontTitle = aFontTitle;
      fhChart = fontChart.Height;
      fhTitle = fontTitle.Height;
    }

    /// <summary>
    /// Rebuilds every cached chart value: filters rows, maps them to plot coordinates, feeds
    /// Regress, fits alpha, pads the ranges and formats the legend.
    /// </summary>
    public void CalcValues()
    {
      if(mf == null) return;

      // Arrays are 1-based: np + 1 slots so indexes 1..np fit and slot 0 stays unused.
      int np = mf.Project.Axf.Count;
      Tools.ArrResize(ref px, np + 1);
      Tools.ArrResize(ref py, np + 1);
      Tools.ArrResize(ref pd, np + 1);
      Tools.ArrResize(ref pc, np + 1);

      minX = minY = +10000;
      maxX = maxY = -10000;
      lastValid = np;

      double elast = mf.Project.Axc.Elasticity;
      // A zero elasticity would make Pow(elast * 1e9, negative exponent) infinite, so it is
      // replaced by 1e-3.
      if(elast == 0) elast = 1e-3;
      double viscosity = mf.Project.Axc.EtaX1000 / 1e+6;
      // The preset is scaled by 1e-9 here; the fitted value is later multiplied back by 1e9.
      alpha = mf.Project.Axc.AlphaX100 / 100.0 / 1e+9;

      double rad = pic.Values.Ball.Radius / 1e+6;
      double ell = pic.Values.Ball.Ellipticity / 100.0;
      double hd_main, mrA = 0, rtheo = 0;
      int mparm;
      // Y mode 0 uses a prefactor with an ellipticity term, and any other mode uses the second
      // formula. mparm picks which Params entry must be positive for a row to count.
      if(cfg.ResultsAlphaY == 0) {
        hd_main = (1 - 0.61 * Math.Exp(-0.73 * ell)) * 2.69 * Math.Pow(rad, 0.464)
                * Math.Pow(elast * 1e9, -0.073) * 1e+9;
        mparm = 6;  // central HD temp We*1000
      }
      else {
        hd_main = 1.35 * Math.Pow(rad, 0.466) * Math.Pow(elast * 1e9, -0.116) * 1e+9;
        mparm = 7;  // min HD film thickness Hmin*1000
      }

      int valid = 0;

      for(int i = 1; i <= np; i++) {
        AxfData data = mf.Project.Axf[i-1];
        // A row is skipped when the speed sum or load is not positive, when the Params entry
        // chosen above is not positive, or when bit 0 of Valid is set.
        if(data.prmBallSpd + data.prmDiscSpd <= 0 || data.prmLoad <= 0 || data.Params[mparm] <= 0 || (data.Valid & 1) != 0) continue;

        double L = data.prmLoad;
        double Tc = data.prmCentralT;
        double dThk = data.prmMinT;

        valid ++;
        // Regress.Number follows the pair count, so Regress sees exactly the pairs stored so far.
        Regress.Number = valid;

        // Flags the row equal to the picture's current frame; DrawChart draws it as a larger red
        // dot.
        pc[valid] = pic.Frame == data;

        switch(cfg.ResultsAlphaX) {
        case 0:
          px[valid] = i;  // point number
          break;
        case 1:
          px[valid] = data.prmBallSpd;  // ball speed
          break;
        case 2: 
          px[valid] = data.prmDiscSpd;   // disc speed
          break;
        case 3: 
          px[valid] = L;  // load
          break;
        case 4: 
          px[valid] = data.prmTemp1;     // MT1 temp
          break;
        }
        // Taken before the log step: a ball speed of 2000 gives strain 2 even when x is plotted as
        // log10(2000) ≈ 3.3.
        double strain = px[valid] / 1e+3;

        // Values of zero or below stay linear because log10 is undefined for them.
        if(cfg.ResultsAlphaLogX && px[valid] > 0)
          px[valid] = Math.Log10(px[valid]);

        // Strict > keeps the first of equal maxima; mrA remembers that point's load for the fit
        // below.
        if(px[valid] > maxX) {
          maxX = px[valid];
          lastValid = valid;
          mrA = L;  // last valid point load for discarding
        }

        if(px[valid] < minX) minX = px[valid];

        // pd is the predicted value for the same point; 1 remains when ResultsAlphaY matches
        // neither case.
        pd[valid] = 1;
        switch(cfg.ResultsAlphaY) {
        case 0:
          py[valid] = Tc;

          // The prediction needs all four inputs positive; otherwise pd copies the measurement, so
          // that point's olive deviation stroke has zero length.
          if(viscosity > 0 && alpha > 0 && strain > 0 && L > 0)
            pd[valid] = hd_main * Math.Pow(viscosity, 0.67) * Math.Pow(alpha, 0.53)
              * Math.Pow(L, -0.067)
              * Math.Pow(strain, 0.67);
          else pd[valid] = Tc;

          break;
        case 1:
          py[valid] = dThk;

          if(viscosity > 0 && alpha > 0 && strain > 0 && L > 0)
            pd[valid] = hd_main * Math.Pow(viscosity, 0.68) * Math.Pow(alpha, 0.49)
              * Math.Pow(L, -0.073) // should be 1/14 as suggested in [7] but doesn't match results
              * Math.Pow(strain, 0.68);
          else pd[valid] = dThk;

          break;
        }

        // Measured and predicted values switch to log10 together; py ≤ 0 keeps both linear.
        if(cfg.ResultsAlphaLogY && py[valid] > 0) {
          py[valid] = Math.Log10(py[valid]);
          pd[valid] = Math.Log10(pd[valid]);
        }
        if(py[valid] > maxY) maxY = py[valid];
        if(py[valid] < minY) minY = py[valid];
        // Only in mode 0 does the predicted value widen the y range.
        if(cfg.ResultsAlphaY == 0) {
          if(pd[valid] > maxY) maxY = pd[valid];
          if(pd[valid] < minY) minY = pd[valid];
        }

        // Pairs hold the plotted coordinates, so with both log flags on the regression is a
        // straight-line fit in log–log space.
        Regress.Pairs[valid] = new PointD(px[valid], py[valid]);
      }

      validCount = valid;
      if(valid < 1) return;
      // With a single point the try block is skipped: no regression, no alpha fit, and estFirst
      // and estLast keep earlier values.
      if(valid > 1)
      try {
        Regress.Analyze(1);

        if(cfg.ResultsAlphaY == 0 && mrA > 0) {  // mrA isn't cleared when moving rows up so that we still can get last mrA here
          mparm = 0;
          // Preset prediction at load mrA without the strain factor, i.e. at strain 1.
          rtheo = hd_main * Math.Pow(viscosity, 0.67) * Math.Pow(alpha, 0.53) * Math.Pow(mrA, -0.067);

          // alpha is reset so it stays 0 when no point has both coordinates positive, which also
          // skips the power step below.
          acx = acy = alpha = 0;
          k2 = rtheo;

          // The clamp keeps Log10(rtheo) in the legend at 0 or above; k2 already holds the
          // unclamped value.
          if(rtheo < 1) rtheo = 1;
          // Only points with positive px and py count, and x is shifted down by 3 decades before
          // averaging.
          for(int i = 1; i <= valid; i++)
          if(px[i] > 0 && py[i] > 0) {
            mparm ++;
            acx += cfg.ResultsAlphaLogX ? px[i] - 3 : Math.Log10(px[i]) - 3;  // px0 - px3 gives the THICKNESS
            acy += cfg.ResultsAlphaLogY ?      py[i] : Math.Log10(py[i]);
          }
          if(mparm > 0) {
            acx /= mparm;
            acy /= mparm;
            // Intercept of a slope-0.67 line through the centroid: acx 0.5 and acy 1.0 give k2 =
            // 1.0 − 0.335 = 0.665.
            k2 = acy - 0.67 * acx;
            // Solves 10^k2 = hd_main · viscosity^0.67 · a · mrA^−0.067 for a, the alpha^0.53
            // factor; zero viscosity gives a fixed 1e5.
            alpha = viscosity == 0 ? 1e5 : Math.Pow(10, k2) * Math.Pow(mrA, 0.067)
              / (hd_main * Math.Pow(viscosity, 0.67));
          }
          // Raising to 100/53 undoes the 0.53 exponent, and 1e9 undoes the earlier 1e-9 scaling.
          if(alpha > 0) alpha = Math.Pow(alpha, 100.0/53.0) * 1e9;
        }
        // Same fit for the second y mode, with exponents 0.68, 0.49 and 0.073; 100/49 later
        // inverts the 0.49.
        if(cfg.ResultsAlphaY == 1 && mrA > 0) {
          mparm = 0;
          rtheo = hd_main * Math.Pow(viscosity, 0.68) * Math.Pow(alpha, 0.49) * Math.Pow(mrA, -0.073);

          acx = acy = alpha = 0;
          k2 = rtheo;

          if(rtheo < 1) rtheo = 1;
          for(int i = 1; i <= valid; i++)
          if(px[i] > 0 && py[i] > 0) {
            mparm ++;
            acx = cfg.ResultsAlphaLogX ? acx + px[i] - 3 : acx + Math.Log10(px[i]) - 3;  // px0 - px3 gives the THICKNESS
            acy = cfg.ResultsAlphaLogY ? acy +      py[i] : acy + Math.Log10(py[i]);
          }
          if(mparm > 0) {
            acx /= mparm;
            acy /= mparm;
            k2 = acy - 0.68 * acx;
            alpha = viscosity == 0 ? 1e5 : Math.Pow(10, k2) * Math.Pow(mrA, 0.073)
              / (hd_main * Math.Pow(viscosity, 0.68));
          }
          if(alpha > 0) alpha = Math.Pow(alpha, 100.0/49.0) * 1e9;
        }
        // The line runs from the first accepted point, not necessarily the smallest x, to
        // lastValid, the largest x.
        estFirst = Regress.Estimated(px[1]);
        estLast = Regress.Estimated(px[lastValid]);
        if(estLast > maxY) maxY = estLast;
        if(estLast < minY) minY = estLast;
        if(!cfg.ResultsAlphaLogY && minY < 100 && minY > 0) minY = 0;  // queeze the chart against the left edge maybe

      } catch(Exception ex) {
        // Regression or fit failures are reported and end CalcValues before the margins and legend
        // texts are updated.
        Tools.AddMsg(MsgTypes.Error, ex.Message);
        return;
      }

      // Equal bounds stay equal here: minX = maxX = 5 becomes −5 to 15 only through the linear
      // margins below.
      if(minX >= maxX || minY >= maxY) {  // avoid division by zero
        minX = Math.Min(minX, maxX);
        maxX = Math.Max(minX, maxX);
        minY = Math.Min(minY, maxY);
        maxY = Math.Max(minY, maxY);
      }

      if(cfg.ResultsAlphaLogX) {  // log scales need less margins (e.g. on page edges)
        minX -= 0.325;
        maxX += 0.4;
      } else {
        minX -= 10;  // safe margins so that graph points don't fall into the edge
        maxX += 10;
      }

      if(cfg.ResultsAlphaLogY) {
        // minY 1.25 → (int)3.75 = 3 → 1.0 + 0.9 = 1.9, and maxY 2.1 → (int)7.3 = 7 → 2.333 + 1.1 =
        // 3.433. Since points are drawn at maxY − v − 1, the visible values span 0.9 to 2.433,
        // which is third-decade bounds widened by 0.1.
        minY = (int)(minY * 3.0) / 3.0 + 0.9; // in [log ULong] to exceed tiny power of 10 a bit
        maxY = (int)(maxY * 3.0 + 1) / 3.0 + 1.1;
      } else {
        minY -= 10;
        maxY += 10;
      }

      if((maxX - minX) * (maxY - minY) == 0) return;  // avoid division by zero

      // The fixed slope of the H-D fit line, matching the exponents used in the fit above.
      double sx = (cfg.ResultsAlphaY == 0 ? 0.67 : 0.68);

      lgdHDSuggest = new LgdRow("Suggested:",
        string.Format("log y` = {0:0.00} log x + {1:0.0000}", sx, k2));
      lgdHDPreset = new LgdRow("Preset H-D:",
        string.Format("log y~ = {0:0.00} log x + {1:0.0000}", sx, Math.Log10(rtheo)));
      lgdRegress = new LgdRow("Regression:",
        string.Format("{0} = {1:0.0000} {2} {3} {4:0.0000}",
          cfg.ResultsAlphaLogY ? "log y" : "y", Regress.Coeff[1],
          cfg.ResultsAlphaLogX ? "log x" : "x", Regress.Coeff[0] >= 0 ? "+" : "-", Math.Abs(Regress.Coeff[0])));
      // Correlate runs before the correlation and deviation rows read its results.
      Regress.Correlate();
      lgdCorr = new LgdRow("Correlation:", string.Format("{0:0.0000}", Regress.Correlation));
      lgdDev = new LgdRow("Deviation:", string.Format("{0:0.0000}", Regress.Deviation));
      lgdAlpha = new LgdRow("Alpha (1/GPa):",
        string.Format("{0:0.0000} against {1:0.0000} theoretical", alpha, mf.Project.Axc.AlphaX100 / 100.0));
      lgdK2 = new LgdRow("Calculated k2:",
        string.Format("{0:0.0000} against {1:0.0000} theoretical", k2, Math.Log10(rtheo)));
      // acx += 3 restores the decade shift, and k2 becomes the fixed-slope line's y at x = 1. For
      // example, acx 3.5 and acy 1.0 give k2 = 1.0 − 0.67 · 2.5 = −0.675.
      acx += 3; k2 = acy - sx * (acx - 1);  // coordinates in [um] of [GPa] (px3 e+3 to um)
      // With linear axes the centroid and k2 are turned back into plain values.
      if(!cfg.ResultsAlphaLogX) acx = Math.Pow(10, acx);
      if(!cfg.ResultsAlphaLogY) { acy = Math.Pow(10, acy); k2 = Math.Pow(10, k2); }

    }  // CalcValues()

    /// <summary>
    /// Measures a row with no size limit and the 0x8000 flag bit cleared; the label gets an 8 px
    /// gap. Column maxima are updated through ref, and the row's own total is returned so the
    /// caller can keep the widest single row.
    /// </summary>
    private int LgdRowWidth(Drawing.Graphics aGrph, LgdRow aRow, ref int aWidthL, ref int aWidthV)
    {
      Forms.TextFormatFlags tfl = tf_lt & (Forms.TextFormatFlags)(-0x8001);
      int wl, wv;
      Drawing.Size sz = Forms.TextRenderer.MeasureText(aGrph, aRow.Label, fontChart, Drawing.Size.Empty, tfl);
      wl = sz.Width + 8;
      aWidthL = Math.Max(aWidthL, wl);
      wv = Forms.TextRenderer.MeasureText(aGrph, aRow.Value, fontChart, Drawing.Size.Empty, tfl).Width;
      aWidthV = Math.Max(aWidthV, wv);
      return wl + wv;
    }

    /// <summary>
    /// Draws one row, then moves both rects down one font height via ref, so successive calls stack
    /// rows. A non-transparent color adds a short diagonal swatch in the strip left of the label;
    /// an empty label draws a gray mid-height separator across both columns instead.
    /// </summary>
    private void DrawLgdRow(Drawing.Graphics aGrph, LgdRow aRow, ref Drawing.Rectangle aRectL, ref Drawing.Rectangle aRectV, Drawing.Color aColor)
    {
      int y = aRectL.Top + aRectL.Height / 2 + 1;
      if(!string.IsNullOrEmpty(aRow.Label)) {
        Forms.TextRenderer.DrawText(aGrph, aRow.Label, fontChart, aRectL, Drawing.SystemColors.WindowText, Drawing.Color.Transparent, tf_lt);
        Forms.TextRenderer.DrawText(aGrph, aRow.Value, fontChart, aRectV, Drawing.SystemColors.WindowText, Drawing.Color.Transparent, tf_lt);
        if(aColor != Drawing.Color.Transparent) {
          aGrph.SmoothingMode = cfg.Antialiasing ? Drawing2D.SmoothingMode.AntiAlias : Drawing2D.SmoothingMode.HighQuality;
          pen.Color = aColor;
          aGrph.DrawLine(pen, aRectL.Left - lgdSpc, aRectL.Bottom - 1, aRectL.Left - 8, aRectL.Top);
        }
      }
      else {
        // The separator is axis-aligned, so smoothing is switched off for it.
        aGrph.SmoothingMode = Drawing2D.SmoothingMode.None;
        pen.Color = colorGray;
        aGrph.DrawLine(pen, aRectL.Left - lgdSpc, y, aRectV.Right, y);
      }
      aRectL.Offset(0, fhChart);
      aRectV.Offset(0, fhChart);
    }  // DrawLgdRow()

    /// <summary>
    /// H-D rows are drawn only with both log axes and ResultsAlphaHD on; nothing is drawn when
    /// neither H-D nor regression rows would show.
    /// </summary>
    private void DrawLegend(Drawing.Graphics aGrph)
    {
      bool hd = cfg.ResultsAlphaHD && cfg.ResultsAlphaLogX && cfg.ResultsAlphaLogY;
      if(!hd && !cfg.ResultsAlphaRegression) return;
      int ch = 0, cw = 0, cwL = 0, cwV = 0;
      if(hd) {
        ch += fhChart * 2;
        cw = Math.Max(cw, LgdRowWidth(aGrph, lgdHDSuggest, ref cwL, ref cwV));
        cw = Math.Max(cw, LgdRowWidth(aGrph, lgdHDPreset,  ref cwL, ref cwV));
      }
      if(cfg.ResultsAlphaRegression) {
        // Six row heights: five regression rows plus the blank separator row.
        ch += fhChart * 6;
        cw = Math.Max(cw, LgdRowWidth(aGrph, lgdRegress, ref cwL, ref cwV));
        cw = Math.Max(cw, LgdRowWidth(aGrph, lgdCorr,    ref cwL, ref cwV));
        cw = Math.Max(cw, LgdRowWidth(aGrph, lgdDev,     ref cwL, ref cwV));
        cw = Math.Max(cw, LgdRowWidth(aGrph, lgdAlpha,   ref cwL, ref cwV));
        cw = Math.Max(cw, LgdRowWidth(aGrph, lgdK2,      ref cwL, ref cwV));
      }
      // 32 px covers the 8 px left inset, the 16 px swatch strip and 8 px on the right; lgdSpc
      // adds vertical padding.
      cw += 32;
      ch += lgdSpc;
      // The box is anchored 8 px from the right and lgdSpc from the bottom of bounds.
      Drawing.Rectangle rectBox = new Drawing.Rectangle(bounds.Right - 1 - cw - 8, bounds.Bottom - 1 - ch - lgdSpc, cw, ch);
      // A translucent darker copy offset by 3 px acts as a drop shadow; the box is then filled
      // over it at the original place.
      brush.Color = Drawing.Color.FromArgb(0x40, Tools.AdjustColor(colorBack, -96));
      rectBox.Offset(3, 3);
      aGrph.FillRectangle(brush, rectBox);
      rectBox.Offset(-3, -3);
      brush.Color = colorWin;
      aGrph.FillRectangle(brush, rectBox);
      pen.Color = colorAxes;
      aGrph.DrawRectangle(pen, rectBox);
      // The label column starts after the inset and swatch strip; the value column follows the
      // widest label.
      Drawing.Rectangle rectL = new Drawing.Rectangle(rectBox.Left + 8 + lgdSpc, rectBox.Top + 8, cwL, fhChart);
      Drawing.Rectangle rectV = new Drawing.Rectangle(rectL.Right, rectL.Top, cwV, fhChart);
      if(hd) {
        DrawLgdRow(aGrph, lgdHDSuggest, ref rectL, ref rectV, Drawing.Color.Lime);
        DrawLgdRow(aGrph, lgdHDPreset,  ref rectL, ref rectV, Drawing.Color.Red);
      }
      if(cfg.ResultsAlphaRegression) {
        DrawLgdRow(aGrph, lgdRegress, ref rectL, ref rectV, Drawing.Color.Blue);
        DrawLgdRow(aGrph, new LgdRow("", ""), ref rectL, ref rectV, Drawing.Color.Transparent);
        DrawLgdRow(aGrph, lgdCorr,    ref rectL, ref rectV, Drawing.Color.Transparent);
        DrawLgdRow(aGrph, lgdDev,     ref rectL, ref rectV, Drawing.Color.Transparent);
        DrawLgdRow(aGrph, lgdAlpha,   ref rectL, ref rectV, Drawing.Color.Transparent);
        DrawLgdRow(aGrph, lgdK2,      ref rectL, ref rectV, Drawing.Color.Transparent);
      }
    }

    /// <summary>
    /// Needs Init and a prior CalcValues; mf.Project is read without a null check. Everything
    /// except the invalid-data placeholder sits inside nested else branches.
    /// </summary>
    public void DrawChart(Drawing.Graphics aGrph)
    {
      Drawing.Rectangle rect = bounds;

      aGrph.SmoothingMode = Drawing2D.SmoothingMode.None;
      aGrph.PixelOffsetMode = Drawing2D.PixelOffsetMode.None;

      isValid = true;
      // px is still null when CalcValues never sized the arrays.
      if(mf.Project.Axf.Count == 0 || minX == +10000 || px == null) isValid = false;
      else {

      if(minX < 0 && cfg.ResultsAlphaLogX) minX = 0; // log X
      if(minY < 0 && cfg.ResultsAlphaLogY) minY = 0;

      if(minX >= maxX) maxX = minX + 1; // drawing on a fine page even
      if(minY >= maxY) maxY = minY + 1; // when the event log is filled

      double widthX = Math.Abs(maxX - minX);
      double widthY = Math.Abs(maxY - minY);

      if(widthX < 1e-4 || widthY < 1e-4) isValid = false; else {  // avoid division by zero, drawing 2.719E-14 widths chart

      int width = rect.Width,   height = rect.Height;
      int x, y, yp, txt, v, xp;
      double n;
      int n10;

      brush.Color = colorAxes;  // left axis
      aGrph.FillRectangle(brush, rect.Left, rect.Top, 1, height);  // axis line

      // yp puts position minY on the bottom edge, so position t is drawn at yp − t·dy.
      dy = (height-1) / widthY;  // alter spacing between axis ticks and lines (up/down)
      yp = rect.Top + height + (int)(minY * dy);
      x  = rect.Left - 4;  // position of major tickmarks 5 pix long
      if(cfg.ResultsAlphaLogY) {
        // Ticks come every third of a decade: y = 4 gives label 10^0 · 2 = 2 at 4/3 − 0.0323 ≈
        // 1.301. That is one decade above log10 2, matching points drawn at maxY − v − 1.
        for(y = (int)(minY * 3); y <= (int)(maxY * 3); y++) {
          v = (int)Math.Pow(10, y / 3 - 1);
          n = 0;
          if(y % 3 == 1) {
            v *= 2;
            n = -0.0323;
          }
          if(y % 3 == 2) {
            v *= 5;
            n = +0.0323;
          }
          n10 = yp - (int)((y / 3.0 + n) * dy);
          brush.Color = colorGrid;
          aGrph.FillRectangle(brush, x+5, n10, width-1, 1);  // gridline
          brush.Color = colorAxes;
          aGrph.FillRectangle(brush, x, n10, 5, 1);  // tickmark

          txt = n10 - fhChart / 2;
          Drawing.Rectangle rectText1 = new Drawing.Rectangle(x-100, txt, 100 - 2, fhChart);
          Forms.TextRenderer.DrawText(aGrph, v.ToString(), fontChart, rectText1, Drawing.SystemColors.WindowText, Drawing.Color.Transparent, tf_rt);
        }
      } else {
        // Ticks come every 10 units: y = 3 gives v = 2 and a 3 px tick; y = 5 gives v = 0, a 5 px
        // tick, a gridline and label 50. Only ticks above the bottom edge are drawn.
        for(y = (int)(minY / 10); y <= (int)(maxY / 10); y++) {
          n10 = yp - (int)(10 * y * dy);
          if(n10 < rect.Top + height) {
            v = 2 * Math.Sign(Math.Abs(y) % 5);
            brush.Color = colorAxes;
            aGrph.FillRectangle(brush, x+v, n10, 5-v, 1);  // tickmark
            if(Math.Abs(y) % 5 == 0) {
              brush.Color = colorGrid;
              aGrph.FillRectangle(brush, x+5, n10, width-1, 1);  // gridline

              txt = n10 - fhChart / 2;
              Drawing.Rectangle rectText1 = new Drawing.Rectangle(x-100, txt, 100 - 2, fhChart);
              Forms.TextRenderer.DrawText(aGrph, (y * 10).ToString(), fontChart, rectText1, Drawing.SystemColors.WindowText, Drawing.Color.Transparent, tf_rt);
            }
          }
        }
      }

      brush.Color = colorAxes;  // bottom axis
      aGrph.FillRectangle(brush, rect.Left, rect.Bottom-1, width, 1);  // axis line

      dx = (width-1) / widthX;  // alter spacing between axis ticks and lines (left/right)
      x  = rect.Left;  // position of major tickmarks 6 pix long
      y  = rect.Bottom;
      if(cfg.ResultsAlphaLogX) {
        // Unlike Y there is no −1 shift: l = 4 gives 20 at 1.301 ≈ log10 20. Every step gets a
        // gridline, with 5 px ticks on decades and 2 px otherwise; the loop runs one step past
        // each end.
        for(int l = (int)(minX * 3 - 1); l <= (int)(maxX * 3 + 1); l++) {
          v = (int)Math.Pow(10, l / 3);
          n = 0;
          if(l % 3 == 1) {
            v *= 2;
            n = -0.0323;
          }
          if(l % 3 == 2) {
            v *= 5;
            n = +0.0323;  // remainder 2
          }
          xp = x + (int)((l / 3.0 + n - minX) * dx);
          int xl = 5 - 3 * Math.Sign(Math.Abs(l) % 3);
          brush.Color = colorGrid;
          aGrph.FillRectangle(brush, xp, rect.Top, 1, height-1);  // gridline
          brush.Color = colorAxes;
          aGrph.FillRectangle(brush, xp, y, 1, xl);  // tickmark
          txt = xp - 100/2 + 1;
          Drawing.Rectangle rectText = new Drawing.Rectangle(txt, y+6, 100, fhChart);
          Forms.TextRenderer.DrawText(aGrph, v.ToString(), fontChart, rectText, Drawing.SystemColors.WindowText, Drawing.Color.Transparent, tf_ct);
        }
      } else {
        // Steps of 10, drawn only inside rect: l = 7 gives a 2 px tick; l = 10 gives a 5 px tick,
        // a gridline and label 100.
        for(int l = (int)(minX / 10); l <= (int)(maxX / 10 + 10); l++) {
          xp = x + (int)((10 * l - minX) * dx);
          if(xp >= rect.Left && xp <= rect.Left + width) {
            int xl = 5 - 3 * Math.Sign(Math.Abs(l) % 5);
            brush.Color = colorAxes;
            aGrph.FillRectangle(brush, xp, y, 1, xl);  // tickmark
            if(Math.Abs(l) % 5 == 0) {
              brush.Color = colorGrid;
              aGrph.FillRectangle(brush, xp, rect.Top, 1, height-1);  // gridline
              txt = xp - 100/2 + 1;
              Drawing.Rectangle rectText = new Drawing.Rectangle(txt, y+6, 100, fhChart);
              Forms.TextRenderer.DrawText(aGrph, (l * 10).ToString(), fontChart, rectText, Drawing.SystemColors.WindowText, Drawing.Color.Transparent, tf_ct);
            }
          }
        }
      }

      aGrph.SetClip(rect);  // points and trails won't draw out of the chart bounds
      aGrph.SmoothingMode = cfg.Antialiasing ? Drawing2D.SmoothingMode.AntiAlias : Drawing2D.SmoothingMode.HighQuality;

      // Every plotted item maps through x = left + (v − minX)·dx and y = top + (maxY − v − 1)·dy,
      // so value maxY − 1 sits on the top edge.
      x = rect.Left;
      y = rect.Top;
      pen.Width = cfg.ChartLineWidth;
      // The H-D overlays are drawn only when both axes are log.
      if(cfg.ResultsAlphaLogX && cfg.ResultsAlphaLogY && cfg.ResultsAlphaHD) {
        pen.Color = Drawing.Color.Lime;  // don't replace with channel.Po/So bcs we decide here what to use (cfg.ResultsAlphaY reset)
        // The suggested centroid is marked with a small circle. The line through it follows the
        // legend slope sx (0.67, or 0.68 for thickness) toward x = 1.
        aGrph.DrawEllipse(pen, x-2 + (int)((acx - minX) * dx), y-2 + (int)((maxY - acy - 1) * dy), 4, 4);
        // The segment runs from x = 1 at height k2 to its mirror 2·acx − 1 about the centroid, so
        // the circle sits at its middle.
        aGrph.DrawLine(pen, x + (int)((acx + (acx - 1) - minX) * dx), y + (int)((maxY - (acy + (acy - k2)) - 1) * dy), x + (int)((1 - minX) * dx) - 2, y + (int)((maxY - k2 - 1) * dy) - 2);
        pen.Color = Drawing.Color.Red;
        // Joins the predicted values pd at the first accepted point and at lastValid.
        aGrph.DrawLine(pen, x + (int)((px[1] - minX) * dx), y + (int)((maxY - pd[1] - 1) * dy), x + (int)((px[lastValid] - minX) * dx), y + (int)((maxY - pd[lastValid] - 1) * dy));
      }
      if(cfg.ResultsAlphaRegression) {
        pen.Color = Drawing.Color.Blue;
        aGrph.DrawLine(pen, x + (int)((px[1] - minX) * dx), y + (int)((maxY - estFirst - 1) * dy), x + (int)((px[lastValid] - minX) * dx), y + (int)((maxY - estLast - 1) * dy));
      }
      pen.Width = 1;

      if(cfg.ResultsAlphaLogX && cfg.ResultsAlphaLogY && cfg.ResultsAlphaHD) {
        pen.Width = 2;
        pen.Color = Drawing.Color.FromArgb(0xA0, Drawing.Color.Olive);
        // One olive vertical stroke per point, from measured py to predicted pd.
        for(int i = 1; i <= validCount; i ++)
          aGrph.DrawLine(pen, x + (int)((px[i] - minX) * dx), y + (int)((maxY - py[i] - 1) * dy), x + (int)((px[i] - minX) * dx), y + (int)((maxY - pd[i] - 1) * dy));
        pen.Width = 1;
      }

      if(cfg.ResultsAlphaSelected) {
        // Ordinary points share a translucent maroon fill and outline; the current-frame point
        // gets a larger solid red dot.
        pen.Color = brush.Color = Drawing.Color.FromArgb(0xA0, Drawing.Color.Maroon);
        for(int i = 1; i <= validCount; i ++)
        {
          int xx = x + (int)((px[i] - minX) * dx);
          int yy = y + (int)((maxY - py[i] - 1) * dy);
          if(pc[i]) {
            brush.Color = Drawing.Color.Red;
            Tools.DrawDot(aGrph, new Drawing.PointF(xx, yy), brush, 6, true);
          }
          else {
            brush.Color = pen.Color;
            aGrph.FillEllipse(brush, xx-2, yy-2, 4, 4);
            aGrph.DrawEllipse(pen, xx-2, yy-2, 4, 4);
          }
        }
      }

      if(cfg.ResultsAlphaLegend) DrawLegend(aGrph);

      }  // ewnd_if no division by zero

      } // ends_else if valid data

      // Drawn when either validity check failed: bare axes plus a centered gray message.
      if(!IsValid) {
        brush.Color = colorAxes;
        aGrph.FillRectangle(brush, rect.Left, rect.Top, 1, rect.Height);  // left axis
        aGrph.FillRectangle(brush, rect.Left, rect.Bottom - 1, rect.Width, 1);  // bottom axis
        Drawing.Rectangle rectText = new Drawing.Rectangle(rect.Left, rect.Top + (rect.Height - fhTitle) / 2, rect.Width, fhTitle);
        Forms.TextRenderer.DrawText(aGrph, "(invalid project data)", fontTitle, rectText, colorGray, Drawing.Color.Transparent, tf_ct);
      }

    }  // DrawChart()

  }  // Class ChartAlpha
}
