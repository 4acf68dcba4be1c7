/*
 * Converts each pixel's colour into a calibration index by finding the nearest reference colour,
 * then writes the result into the picture's long channel. Best does the search: a coarse pass over
 * celd with Dif, then a tenth-step pass over xceld with Dif2, leaving the winning distance in dif.
 * The Thick* methods run Best over the image in different ways: pixel by pixel, block medians
 * refined later, or square rings growing outward from the mask centre and seeded by Nearest.
 * Results go through SetCorr, which can apply Correct. Project and Picture (or Init) must be set
 * first, and bit 0 of pic.Mode marks an image as already converted.
 */
using System;

namespace Selsanix
{
public static class Eval
	{
	/// <summary>
	/// Default colour that Nearest reads in place of a neighbour outside the image.
	/// </summary>
	static SBGR s0;
	/// <summary>
	/// Read once, in the static constructor; it selects the distance model and the correction
	/// options.
	/// </summary>
	static ConfigData cfg;

	/// <summary>
	/// Center and Range are the default start index and search radius for Best. Difference is the
	/// narrow radius used by the pyramid passes and the cap margin in Nearest.
	/// </summary>
	public static int Center;
	public static int Range;
	public static int Difference;
	/// <summary>
	/// Overwritten by Correct with the contact radius in pixels.
	/// </summary>
	public static int Radius;

	/// <summary>
	/// celd is read at indexes 1..1499 by Dif and xceld at 1..14999 by Dif2, so xceld holds tenth
	/// steps. Row 1 of cell maps an index back to a colour in ThickSmartColorPyramid.
	/// </summary>
	public static int[,] cell;
	public static SBGR[] celd;
	public static SBGR[] xceld;
	public static SBGR[] celdif;
	public static SBGR[] xceldif;
	public static SBGR[] ctab;

	/// <summary>
	/// cen holds the centre value from Integrate, dif the last winning distance from Best, and medi
	/// is the scratch buffer that Median sorts.
	/// </summary>
	public static double cen;
	public static double min;
	public static double dif;
	public static double[] medi;

	static MainProject project;
	static MainPicture pic;

	public static MainProject Project {
		get { return project; }
		set { project = value; }
		}

	public static MainPicture Picture {
		get { return pic;	}
		set { pic = value;	}
		}

	static Eval()
	{
		Center = 241;
		Range = 240;
		Difference = 40;
		Radius = 150;
		s0 = new SBGR();
		cfg = UserConfig.Data;
		medi = new double[10001];
		cell = new int[6, 2049];
		celd = new SBGR[2049];
		celdif = new SBGR[2049];
		xceld = new SBGR[20481];
		xceldif = new SBGR[20481];
		ctab = new SBGR[1501];

		cen = 0d;
		min = 0d;
		dif = 0d;

		project = null;
		pic = null;
	}

	public static void Init(MainProject aProject, MainPicture aPicture)
	{ project = aProject;
		pic = aPicture; }

	/// <summary>
	/// Distance from x to reference colour celd[i]. An index outside 1..1499, or an unknown
	/// EvalModel, gives 1e9, so that candidate never wins in Best. Model 0 is squared RGB distance,
	/// model 1 uses the CIE94 weighting form and model 2 uses CMC-style SL/SC/SH factors, so values
	/// compare only within one model.
	/// </summary>
	static double Dif(int i, SBGR x)
	{
	double res = 1000000000;
	if (i<1 || i>1499)
		return res;

	switch (cfg.EvalModel)
	{
		case 0:
			res =
				(celd[i].R - x.R)*(celd[i].R - x.R) +
				(celd[i].G - x.G)*(celd[i].G - x.G) +
				(celd[i].B - x.B)*(celd[i].B - x.B);
		break;

		case 1:
			double c, c1, h, h1, dc, dh, dl, da, db, de;
			// R is treated as lightness and G,B as a chroma plane: c is the chroma radius and h
			// the angle from Atan2.
			c = Tools.Hypot(x.G, x.B);
			h = Math.Atan2(x.G, x.B);
			c1 = Tools.Hypot(celd[i].G, celd[i].B);
			h1 = Math.Atan2(celd[i].G, celd[i].B);
			dl = (x.R - celd[i].R);
			dc = (c - c1);
			// The hue term is a chord between the two angles. For c = c1 = 10 and a small angle
			// gap g, dh ≈ 10·g.
			dh = 2*Math.Sqrt(c*c1)*Math.Sin((h-h1)/2);
		double
			kl = 1,
			kC = 1 + 0.045*c1,
			kH = 1 + 0.015*c1;
			da = Math.Pow(dl/kl, 2);
			db = Math.Pow(dc/kC, 2);
			de = Math.Pow(dh/kH, 2);
		res = Math.Sqrt(da + db + de);
		break;

		case 2:
		double
			dL, Cab, Hab, C1ab, H1ab, dCab, dHab,
			SL, SC, SH, T, dRo, dTheta, de1;
		dL = Math.Sqrt(
				Math.Pow(x.R-celd[i].R, 2) +
				Math.Pow(x.G-celd[i].G, 2) +
				Math.Pow(x.B-celd[i].B, 2));
		Cab = Tools.Hypot(x.G, x.B);
		Hab = Math.Atan2(x.G, x.B) + 360;
		if (Hab>360) Hab -= 360;
		C1ab = Tools.Hypot(celd[i].G, celd[i].B);
		H1ab = Math.Atan2(celd[i].G, celd[i].B) + 360;
		if (H1ab>360) H1ab -= 360;
		dCab = Cab-C1ab;
		dHab = 2*Math.Sqrt(Cab*C1ab)*Math.Sin((Hab-H1ab)/2);
		// Below R = 16 the lightness weight is the constant 0.511.
		SL = (x.R>16) ? 0.040975*x.R/(1 + 0.01765*x.R) : 0.511;
		SC = 0.0638*Cab/(1 + 0.0131*Cab) + 0.638;

		// Cab now holds chroma to the fourth power, used only in T. For example, chroma 10 gives
		// 10000 and T = sqrt(10000/11900) ≈ 0.917.
		Cab = Math.Pow(Math.Pow(Cab, 2), 2);
		T = Math.Sqrt(Cab/(Cab + 1900));
		if (Hab<164 || Hab>345)
			SH = 0.36 + Math.Abs(0.4*Math.Cos((Hab+35)*Math.PI/180));
		else
			SH = 0.56 + Math.Abs(0.2*Math.Cos((Hab+168)*Math.PI/180));
		SH = SC*(T*SH + 1 - T);
		dRo = 1;
		dTheta = 1;

		de1 = Math.Pow(dL/(dRo*SL), 2) + Math.Pow(dCab/(dTheta*SC), 2) + Math.Pow(dHab/SH, 2);
		res = Math.Sqrt(de1);
		break;
		}
	return res;
	}

	/// <summary>
	/// Same distance as Dif, but at tenth resolution, with indexes 1..14999. Model 0 compares
	/// against xceld. Models 1 and 2 also read celd through j or k, which clamp i to celd's last
	/// index: i = 2500 reads celd[2048].
	/// </summary>
	static double Dif2(int i, SBGR x)
	{
	double res = 1000000000;
	if (i<1 || i>14999)
		return res;

	switch (cfg.EvalModel)
	{
		case 0:
			res =
				(xceld[i].R - x.R)*(xceld[i].R - x.R) +
				(xceld[i].G - x.G)*(xceld[i].G - x.G) +
				(xceld[i].B - x.B)*(xceld[i].B - x.B);
		break;

		case 1:
		int j = (i<celd.Length)? i: celd.Length-1;
		double c, c1, h, h1, dc, dh, dl, da, db, de;
		c = Tools.Hypot(x.G, x.B);
		h = Math.Atan2(x.G, x.B);
		c1 = Tools.Hypot(xceld[i].G, xceld[i].B);
		h1 = Math.Atan2(xceld[i].G, xceld[i].B);
		dl = (x.R - celd[j].R);
		dc = (c - c1);
		dh = 2*Math.Sqrt(c*c1)*Math.Sin((h-h1)/2);
	double
		kl = 1,
		kC = 1 + 0.045*c1,
		kH = 1 + 0.015*c1;
		da = Math.Pow(dl/kl, 2);
		db = Math.Pow(dc/kC, 2);
		de = Math.Pow(dh/kH, 2);
		res = Math.Sqrt(da + db + de);
		break;

		case 2:
		int k = (i<celd.Length)? i: celd.Length-1;
		double
			dL, Cab, Hab, C1ab, H1ab, dCab, dHab,
			SL, SC, SH, T, dRo, dTheta, de1;
		dL = Math.Sqrt(
				Math.Pow(x.R-celd[k].R, 2) +
				Math.Pow(x.G-celd[k].G, 2) +
				Math.Pow(x.B-celd[k].B, 2));
		Cab = Tools.Hypot(x.G, x.B);
		Hab = Math.Atan2(x.G, x.B) + 360;
		if (Hab>360) Hab -= 360;
		C1ab = Tools.Hypot(celd[k].G, celd[k].B);
		H1ab = Math.Atan2(celd[k].G, celd[k].B) + 360;
		if (H1ab>360) H1ab -= 360;
		dCab = Cab-C1ab;
		dHab = 2*Math.Sqrt(Cab*C1ab)*Math.Sin((Hab-H1ab)/2);
		SL = (x.R>16) ? 0.040975*x.R/(1 + 0.01765*x.R) : 0.511;
		SC = 0.0638*Cab/(1 + 0.0131*Cab) + 0.638;
		Cab = Math.Pow(Math.Pow(Cab, 2), 2);
		T = Math.Sqrt(Cab/(Cab + 1900));
		if (Hab<164 || Hab>345)
			SH = 0.36 + Math.Abs(0.4*Math.Cos((Hab+35)*Math.PI/180));
		else
			SH = 0.56 + Math.Abs(0.2*Math.Cos((Hab+168)*Math.PI/180));
		SH = SC*(T*SH + 1 - T);
		dRo = 1;
		dTheta = 1;
		de1 = Math.Pow(dL/(dRo*SL), 2) + Math.Pow(dCab/(dTheta*SC), 2) + Math.Pow(dHab/SH, 2);
		res = Math.Sqrt(de1);
		break;
		}
	return res;
	}

/// <summary>
/// Returns a calibration index with one decimal for colour X. If bit 0 of aMode is set, X.R is
/// returned unchanged because the pixel already holds a value. The start is clamped into [0,
/// N-aRadius], then indexes aCentral±d are tried. Index 0 is only ever tried as the start. Ties
/// keep the earlier candidate, so the centre wins ties. The winner is then refined in tenths: a
/// coarse 123 becomes ti = 1230, and Dif2 tries 1221..1239, so a win at 1227 returns 122.7.
/// </summary>
public static double Best(int aCentral, int aRadius, SBGR X, byte aMode)
	{
	double res = X.R;
	if ((aMode & 1) > 0) return res;

	dif = 0;

	int N = Calib.Length;
	if(aCentral > N-aRadius) aCentral = N - aRadius;
	if(aCentral < 0) aCentral = 0;

	double
	difm = Dif(aCentral, X), // best difference
	cur;
	res = aCentral;
	for(int d = 1; d<=aRadius; d++)
		{
		if(aCentral+d < N)
			{
			cur = Dif(aCentral+d, X);
			if(cur < difm)
				{ difm = cur; res = aCentral+d;}
			}
		if(aCentral-d > 0)
			{
			cur = Dif(aCentral-d, X);
			if(cur < difm)
				{ difm = cur; res = aCentral-d;}
			}
		}
	dif = difm;

	// The tenth pass must beat the coarse distance difm, so the coarse result holds unless Dif2
	// finds something closer.
	res *= 10;
	int ti = (int)(res);

	for(int d = 1; d<=9; d++)
		{
		cur = Dif2(ti+d, X);
		if(cur < difm)
			{ difm = cur; res = ti+d;}
		cur = Dif2(ti-d, X);
		if(cur < difm)
			{ difm = cur; res = ti-d;}
		}
	dif = difm;

	// A negative result is returned as 0.
	if(res>=0) return (res/10);
	return 0;
	}

/// <summary>
/// Bubble-sorts medi[0..aCount-1] in place and returns medi[aCount/2], the upper middle for an even
/// count. For aCount 5 it returns medi[2]. For aCount 0 or 1 nothing is sorted and medi[0] is
/// returned.
/// </summary>
public static double Median(int aCount)
	{
	bool fin;
	double x;
	do	{
		fin = true;
		for(int i=0; i<aCount-1; i++)
			if(medi[i] > medi[i+1])
				{
				x = medi[i+1];
				medi[i+1] = medi[i];
				medi[i] = x;
				fin = false;
				}
		}
	while(!fin);
	return medi[aCount >> 1];
	}

/// <summary>
/// Adjusts value H0 at offset (X,Y) from the mask centre. Pmax and the contact radius A come from
/// load P (29 when not positive), E and the ball radius, and Radius becomes A in pixels. Inside
/// that radius the local pressure sets kR, which scales the Lorentz-Lorenz term. The derived index
/// mb then gives H0·n/mb. Outside it H0 is kept. In both cases |Spacer| is subtracted.
/// </summary>
public static double Correct(double H0, double X, double Y)
	{
	double res = H0;
	double R = Tools.Hypot(X, Y);

	double
		P = (pic.Values.Load.Real > 0) ? pic.Values.Load.Real : 29,
		E = project.Axc.Elasticity*1000, // in GPa
		n = project.Axc.IndexX1000/1000d,
		R2 = pic.Values.Ball.Radius/1000d; // mm

	// A DefaultDPMM below 20 is replaced by 1000 and stored back into pic.Values.
	if(pic.Values.DefaultDPMM<20) pic.Values.DefaultDPMM = 1000;

	double
		Pmax = 0.578*Math.Pow(0.25*P*E*E/(R2*R2), 1.0/3), // Pmax
		kR = 1 + 0.0006*Pmax/(1 + 0.0017*Pmax); // reductor

	double
		A = 909*Math.Pow(2*R2*P/E, 1.0/3);
	Radius = (int)(A*1000/pic.Values.DefaultDPMM); // SPACER radius in pixels

	if(R < Radius)
	{
	double
		Pr;
		if(cfg.EvalPressOption==1 && cfg.EvalPressLoadActive)
			Pr = (pic.Singi(pic.Mask.Center.X+X, pic.Mask.Center.Y+Y)).R; else
			Pr = Pmax*Math.Sqrt(1 - Math.Pow(R/Radius, 2)); // Local Pressure

		// Negative pressure, for example from a sampled pixel, is clamped to 0.
		if(Pr<0) Pr = 0;
		kR = 1 + 0.0006*Pr/(1 + 0.0017*Pr); // reductor

	double
		w0 = kR * ((n*n-1)/(n*n+2)), // Lorentz-Lorenz
		mb = Math.Sqrt((1+2*w0)/(1-w0));
	res = H0 * n/mb; // Pressure
	}
	res -= Math.Abs(pic.Values.Spacer);
	return res;
	}

/// <summary>
/// Estimates the centre value cen. With EvalIntegrateCenter set and the image not yet converted, it
/// samples r pixels in each of four directions (r capped at 50, giving up to 201 samples). It takes
/// their median, rounded, as a new start, then averages fresh searches with radius 30 over the same
/// 4r+1 pixels. Otherwise cen is just the centre pixel's result.
/// </summary>
public static void Integrate()
	{
	int
		cx = pic.Mask.Center.X, // central X and Y
		cy = pic.Mask.Center.Y,
		r = pic.Mask.RadiusCenter;
	if (r>50) r = 50;
	byte mode = pic.Mode;

	int
		area = r*4 + 1;
	cen = medi[0] = Best(Center, Range, pic.Slab(cx, cy), mode);
	if (cfg.EvalIntegrateCenter) if ((pic.Mode&0x1)==0)
		{
		for(int ot=1;ot<=r;ot++)
			{
			medi[ot] = Best(Center, Range, pic.Slab(cx+ot, cy), mode);
			medi[ot+r] = Best(Center, Range, pic.Slab(cx-ot, cy), mode);
			medi[ot+r*2] = Best(Center, Range, pic.Slab(cx, cy+ot), mode);
			medi[ot+r*3] = Best(Center, Range, pic.Slab(cx, cy-ot), mode);
			}
		cen = Median(r*4 + 1);

		int
			stav = (int)(cen+0.5);
		double
			val = Best(stav, 30, pic.Slab(cx, cy), mode);
		for (int ot=1;ot<=r;ot++)
			{
			val += Best(stav, 30, pic.Slab(cx+ot, cy), mode);
			val += Best(stav, 30, pic.Slab(cx-ot, cy), mode);
			val += Best(stav, 30, pic.Slab(cx, cy+ot), mode);
			val += Best(stav, 30, pic.Slab(cx, cy-ot), mode);
			}
		cen = val/area;
		}
	}

	/// <summary>
	/// Writes aValue at (X,Y), passed through Correct with the offset from the mask centre when
	/// EvalThickCorr is set.
	/// </summary>
	static void SetCorr(int X, int Y, double aValue)
	{
	if(cfg.EvalThickCorr)
		{
		int cx, cy;
		cx = pic.Mask.Center.X;
		cy = pic.Mask.Center.Y;
		pic.SetLongA(X, Y, Correct(aValue, X-cx, Y-cy));
		}
	else pic.SetLongA(X, Y, aValue);
	}

	/// <summary>
	/// Predicts a start index for the pixel at offset (X,Y) from (CX,CY) by looking one and two
	/// steps back toward the centre. Those pixels belong to an earlier ring, so they are already
	/// written.
	/// </summary>
	static int Nearest(int CX, int CY, int X, int Y)
	{
	int
		l = 0,
		n = Math.Sign(X), // to get the normal vector
		m = Math.Sign(Y);
	SBGR si, spca;
	/* Find in normal coordinates */
		if(Math.Abs(X) > 2.41*Math.Abs(Y)) m = 0;
		if(Math.Abs(Y) > 2.41*Math.Abs(X)) n = 0;
		// Within 2 pixels of the centre, the inward neighbour's 16-bit value R + G·256 is used as
		// is, capped at 1500.
		if(Math.Abs(X)<3 && Math.Abs(Y)<3)
		{
		si = pic.Contains(CX + X -n, CY + Y -m) ? pic.Sing(CX + X -n, CY + Y -m) : s0;
		l = (int)si.R + (int)si.G*256;
		if(l<=1500) return l;
		return 1500;
		}
		spca = pic.Contains(CX + X -n, CY + Y -m) ? pic.Sing(CX + X -n, CY + Y -m) : s0;
		// An outside second neighbour falls back to the first, so the extrapolation 2a−b then
		// returns a. For a = 400 and b = 390 the result is 410, capped at 1500−Difference.
		si = pic.Contains(CX + X -2*n, CY + Y -2*m) ? pic.Sing(CX + X -2*n, CY + Y -2*m) : spca;
		l = (int)(2*(spca.R + spca.G*256d) - (si.R + si.G*256d));
		if(l<=1500 - Difference) return l;
		return 1500 - Difference;
	}

/// <summary>
/// Converts every pixel independently with the full Range, reading from the Undo copy so results
/// never feed back. On cancel it returns false with bit 0 still clear and the image partly written.
/// </summary>
public static bool ThickDirect()
	{
	if ((pic.Mode&1)>0) return true;
	pic.CreateUndo();

	byte mode = pic.Mode;
	project.InitProgress(pic.Height);
	for (int y=0;y<pic.Height;y++)
		{
		project.SetProgress(y);
		if(project.Worker.CancellationPending) return false;
		if (y%50==0)
			project.ProgressCommand(WorkerCommands.RedrawPicture);
		for (int x=0;x<pic.Width;x++)
			SetCorr(x, y, Best(Center, Range, pic.Undo.Slab(x, y), mode));
		}
	pic.Mode |= 0x1;
	return true;
	}

/// <summary>
/// Seeds blocks of tPXa×tPXa pixels with the median of Best, forced with mode 0, over each block.
/// It sets bit 0 and smooths the seeds with LowHighPass. Then it restores Undo's saved bytes and
/// mode and refines every pixel with radius 40 around its seed R value.
/// </summary>
public static bool ThickSmartSeeds()
	{
	pic.CreateUndo();
	byte mode = pic.Undo.Mode;

	byte[] data = new byte[pic.BmpData.Length];
	Buffer.BlockCopy(pic.Undo.BmpData, 0, data, 0, data.Length);

	int
		tPXa = Filter.resMedian*4,
		cnt;
	double cen;
	project.InitProgress(pic.Height/tPXa);
	// The bounds include the partial last block; pixels outside the image are skipped by Contains.
	for (int yy=0;yy<=pic.Height/tPXa;yy++)
		{
		project.SetProgress(yy);
		if(project.Worker.CancellationPending) return false;
		if (yy%(50/tPXa)==0)
			project.ProgressCommand(WorkerCommands.RedrawPicture);
		for (int xx=0;xx<=pic.Width/tPXa;xx++)
			{
			cnt = 0;
			for(int i=0; i<tPXa*tPXa; i++) medi[i] = 0;
			for (int y=0;y<tPXa;y++)
				{
				for (int x=0;x<tPXa;x++)
					if(pic.Undo.Contains(xx*tPXa+x, yy*tPXa+y))
						{
						medi[cnt] = Best(Center, Range, pic.Undo.Slab(xx*tPXa+x, yy*tPXa+y), 0);
						cnt ++;
						}
				}
			cen = Median(cnt);
			for (int y=0;y<tPXa;y++)
				for (int x=0;x<tPXa;x++)
					if(pic.Contains(xx*tPXa+x, yy*tPXa+y))
						pic.SetLongA(xx*tPXa+x, yy*tPXa+y, cen);
			}
		}
	pic.Mode |= 0x1;

	bool fin = Filter.LowHighPass();

	// Undo's pixel data and Mode are put back as they were before the seed pass and filter, so the
	// refinement reads the original colours.
	Buffer.BlockCopy(data, 0, pic.Undo.BmpData, 0, pic.Undo.BmpData.Length);
	pic.Undo.Mode = mode;
	if (!fin) return false;

	project.InitProgress(pic.Height);
	for (int y=0;y<pic.Height;y++)
		{
		project.SetProgress(y);
		if(project.Worker.CancellationPending) return false;
		if (y%50==0)
			project.ProgressCommand(WorkerCommands.RedrawPicture);
		for (int x=0;x<pic.Width;x++)
			SetCorr(x, y, Best((int)(pic.Sing(x, y).R), 40, pic.Undo.Slab(x, y), pic.Undo.Mode));
		}
	return true;
	}

/// <summary>
/// Writes cen (from Integrate) at the centre, then grows square rings i = 1..rl. Each ring's four
/// sides are produced by rotating x from −i to i−1, and each pixel is seeded by Nearest from the
/// previous ring and searched with radius Difference.
/// </summary>
public static bool ThickSmartPyramid()
	{
	if ((pic.Mode&0x1)>0) return true;
	pic.CreateUndo();

	int cx = pic.Mask.Center.X, cy = pic.Mask.Center.Y;
	if (pic.Contains(cx, cy)) pic.SetLongA(cx, cy, cen);
	int
		rl = cx;
	if (cy > rl) rl = cy;
	if (pic.Width - cx > rl) rl = pic.Width - cx;
	// rl is the largest distance from the centre to an edge, so rings reach every corner. For
	// centre (100,80) in a 300×200 image, rl = 200.
	if (pic.Height - cy > rl) rl = pic.Height - cy;

	project.InitProgress(rl);
	for (int i = 1; i <=rl; i++)
		{
		project.SetProgress(i);
		if(project.Worker.CancellationPending) return false;
		if (i%50==0)
			project.ProgressCommand(WorkerCommands.RedrawPicture);
		for (int x=-i;x<i;x++)
			{
			if (pic.Contains(cx+x, cy+i))
				SetCorr(cx+x, cy+i, Best(Nearest(cx, cy, x, i), Difference, pic.Slab(cx+x, cy+i), 0));
			if (pic.Contains(cx-x, cy-i))
				SetCorr(cx-x, cy-i, Best(Nearest(cx, cy, -x, -i), Difference, pic.Slab(cx-x, cy-i), 0));
			if (pic.Contains(cx+i, cy-x))
				SetCorr(cx+i, cy-x, Best(Nearest(cx, cy, i, -x), Difference, pic.Slab(cx+i, cy-x), 0));
			if (pic.Contains(cx-i, cy+x))
				SetCorr(cx-i, cy+x, Best(Nearest(cx, cy, -i, x), Difference, pic.Slab(cx-i, cy+x), 0));
			}
		}
	pic.Mode |= 0x1;

	return true;
	}

/// <summary>
/// Same ring pass, but the centre is searched directly. Afterwards each index p = G·256 + R in
/// 0..1499 is replaced by colour cell[1,p], and bit 0 is cleared so the image is back to colours.
/// </summary>
public static bool ThickSmartColorPyramid()
	{
	if ((pic.Mode&0x1)>0) return true;
	pic.CreateUndo();

	int cx = pic.Mask.Center.X, cy = pic.Mask.Center.Y;
	if (pic.Contains(cx, cy)) SetCorr(cx, cy, Best(Center, Range, pic.Slab(cx, cy), pic.Mode));
	int
		rl = cx;
	if (cy > rl) rl = cy;
	if (pic.Width - cx > rl) rl = pic.Width - cx;
	if (pic.Height - cy > rl) rl = pic.Height - cy;

	project.InitProgress(rl);
	for (int i = 1; i <=rl; i++)
		{
		project.SetProgress(i);
		if(project.Worker.CancellationPending) return false;
		if (i%50==0)
			project.ProgressCommand(WorkerCommands.RedrawPicture);
		for (int x=-i;x<i;x++)
			{
			if (pic.Contains(cx+x, cy+i))
				SetCorr(cx+x, cy+i, Best(Nearest(cx, cy, x, i), Difference, pic.Slab(cx+x, cy+i), 0));
			if (pic.Contains(cx-x, cy-i))
				SetCorr(cx-x, cy-i, Best(Nearest(cx, cy, -x, -i), Difference, pic.Slab(cx-x, cy-i), 0));
			if (pic.Contains(cx+i, cy-x))
				SetCorr(cx+i, cy-x, Best(Nearest(cx, cy, i, -x), Difference, pic.Slab(cx+i, cy-x), 0));
			if (pic.Contains(cx-i, cy+x))
				SetCorr(cx-i, cy+x, Best(Nearest(cx, cy, -i, x), Difference, pic.Slab(cx-i, cy+x), 0));
			}
		}

	project.ProgressCommand(WorkerCommands.RedrawPicture);

	pic.Mode |= 0x1;
	for(int y=0; y<pic.Height; y++) for(int x=0; x<pic.Width; x++)
		{
		LBGR pix = pic.GetLong(x, y);
		int p = pix.G*256 + pix.R;
		if(p<1500 && p>=0)
			pic.SetLong(x, y, cell[1, p]);
		}
	pic.Mode &= 0xfe;
	return true;
	}

/// <summary>
/// Ensures the image is converted (running the pyramid and taking a fresh undo if needed), then
/// applies Correct to every pixel's V regardless of EvalThickCorr.
/// </summary>
public static bool ApplyPressureCorrection()
	{
	if ((pic.Mode&1)==0)
		{
		if(!ThickSmartPyramid()) return false;
		pic.CreateUndo();
		}
	int cx = pic.Mask.Center.X, cy = pic.Mask.Center.Y;

	for(int y=0; y<pic.Height; y++) for(int x=0; x<pic.Width; x++)
		pic.SetLongA(x, y, Correct(pic.Sing(x, y).V, x-cx, y-cy));

	return true;
	}

	/// <summary>
	/// Extends the boundary value radially. It samples rc where the ray to (x,y) crosses radius lr,
	/// then returns (rc+p)·(r/lr)²−p. At r = lr this is rc. For rc = 500, p = 100 and r = 2·lr it
	/// gives 2300.
	/// </summary>
	static int Nearest1(int cx, int cy, int lr, double p, double x, double y)
	{
	double
		r, dr, rc;

	r = Tools.Hypot(x, y);
	dr = r/lr;
	rc = pic.Singi(cx+x/dr, cy+y/dr).R;
	return (int)((rc+p)*(r*r)/(lr*lr)-p);
	}

	/// <summary>
	/// Extends the boundary value sampled from Undo as rc·(lr/r)^1.2. At r = 2·lr this is about
	/// 0.435·rc, and r ≤ 0 returns rc.
	/// </summary>
	static double Nearest2(int cx, int cy, int lr, double x, double y)
	{
	double
		r, dr, rc, pc;

	r = Tools.Hypot(x, y);
	dr = r/lr;
	rc = pic.Undo.Singi(cx+x/dr, cy+y/dr).R;
	pc = rc*Math.Pow(lr, 1.2);
	if(r<=0) return rc;
	return pc/Math.Pow(r, 1.2);
	}

/// <summary>
/// Alters pixels outside radius rl around the mask centre. EndChange runs in finally on every exit,
/// including the gradient cases that break before StartChange.
/// </summary>
public static void SelectMask(MaskSelections aType)
	{
	int
		cx = pic.Mask.Center.X,
		cy = pic.Mask.Center.Y,
		rl = pic.Mask.RadiusLimit;
	try
		{
		switch (aType)
			{
			case MaskSelections.RectangularBlack: // black rectangles at edges
				pic.StartChange();
				TBGR
					tb = new TBGR();
				for(int y = 0; y<pic.Height; y++) for(int x = 0; x<pic.Width; x++)
					{
					if(Math.Abs(x-cx) > rl || Math.Abs(y-cy) > rl)
						pic.SetBGR(x, y, tb);
					}
				break;

			case MaskSelections.CircularBlack: // black circle out of limits
				pic.StartChange();
				TBGR
					tc = new TBGR();
				for(int y = 0; y<pic.Height; y++) for(int x = 0; x<pic.Width; x++)
					{
					if((x-cx)*(x-cx)+(y-cy)*(y-cy) > rl*rl)
					pic.SetBGR(x, y, tc);
					}
				break;

			case MaskSelections.ParabolicGradient: // parabolic gradients
				if ((pic.Mode & 0x1)==0) break;
				pic.StartChange();
				double
					maxR = rl-1,
					p = pic.Values.User[5],
					r = Tools.Hypot(cx, cy);
				// maxR grows to the farthest corner distance, so the square rings cover the whole
				// image.
				if (r>maxR) maxR = r;
				r = Tools.Hypot(pic.Width - cx, cy);
				if (r>maxR) maxR = r;
				r = Tools.Hypot(cx, pic.Height - cy);
				if (r>maxR) maxR = r;
				r = Tools.Hypot(pic.Width - cx, pic.Height - cy);
				if (r>maxR) maxR = r;
				for (int ot=(int)(rl*0.7); ot<=maxR; ot++)
					for(int x = -ot; x<ot; x++)
						{
						// Pixels inside radius rl−1 keep their measured values; only the band
						// beyond is filled.
						if (x*x+ot*ot<=(rl-1)*(rl-1)) continue;
						if(pic.Contains(cx+x, cy+ot))
							pic.SetLong(cx+x, cy+ot, Nearest1(cx, cy, rl, p, x, ot));
						if(pic.Contains(cx-x, cy-ot))
							pic.SetLong(cx-x, cy-ot, Nearest1(cx, cy, rl, p, -x, -ot));
						if(pic.Contains(cx+ot, cy-x))
							pic.SetLong(cx+ot, cy-x, Nearest1(cx, cy, rl, p, +ot, -x));
						if(pic.Contains(cx-ot, cy+x))
							pic.SetLong(cx-ot, cy+x, Nearest1(cx, cy, rl, p, -ot, x));
						}
				break;

			case MaskSelections.HyperbolicGradient: // hyperbolic gradients
				if ((pic.Mode & 0x1)==0) break;
				pic.StartChange();
				double
					maxRh = rl-1,
					rh = Tools.Hypot(cx, cy);
				if (rh>maxRh) maxRh = rh;
				rh = Tools.Hypot(pic.Width - cx, cy);
				if (rh>maxRh) maxRh = rh;
				rh = Tools.Hypot(cx, pic.Height - cy);
				if (rh>maxRh) maxRh = rh;
				rh = Tools.Hypot(pic.Width - cx, pic.Height - cy);
				if (rh>maxRh) maxRh = rh;
				for (int ot=(int)(rl*0.7); ot<=maxRh; ot++)
					for(int x = -ot; x<ot; x++)
						{
						if (x*x+ot*ot<=(rl-1)*(rl-1)) continue;
						if(pic.Contains(cx+x, cy+ot))
							pic.SetLongA(cx+x, cy+ot, Nearest2(cx, cy, rl, x, ot));
						if(pic.Contains(cx-x, cy-ot))
							pic.SetLongA(cx-x, cy-ot, Nearest2(cx, cy, rl, -x, -ot));
						if(pic.Contains(cx+ot, cy-x))
							pic.SetLongA(cx+ot, cy-x, Nearest2(cx, cy, rl, +ot, -x));
						if(pic.Contains(cx-ot, cy+x))
							pic.SetLongA(cx-ot, cy+x, Nearest2(cx, cy, rl, -ot, x));
						}
				break;
				}
		}
	finally
		{
		pic.EndChange();
		}
	}
}
}
