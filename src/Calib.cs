using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;

namespace Selsanix
{
		public static class Calib
		{
				public static string DataSource = "(default)";
				public static int    Length     = 900; 
				public static int    Count      = 20;
				public static int    CalibRes   = 4095;

				public static int    maxcnt     = 0;
				private static Color colMax     = Color.Fuchsia;
				private static Color colMin     = Color.Aqua;

				private static ConfigData cfg = UserConfig.Data;
				private static MainProject project;
				private static MainPicture pic = null;
				private static Bitmap bmpExt;
				private static Pen          pen;
				private static SolidBrush   brush;

				private static double[] sx = new double[30];
				private static double[] sy = new double[30];
				private static double[] sh = new double[30];
				private static double[] sm = new double[30];

				public static SBGR[,]  kalibr = new SBGR[2003,15];
				public static double[,] minpos = new double[15,31];
				public static double[,] maxpos = new double[15,31];
				public static double[,] stab = new double[1501,13];

				public static MainProject Project
				{
						get { return project; }
						set { project = value; }
				} // MainWin Project

				public static MainPicture Picture
				{
						get { return pic; }
						set { pic = value; }
				} // MainPicture Picture

				public static Bitmap ImgExtremes
				{
						get { return bmpExt; }
				} // Bitmap ImgExtremes

				static Calib()
				{
						DataSource = "(default)";
						Length     = 900; 
						Count      = 20;
						CalibRes   = 4095;

						bmpExt     = new Bitmap( 1500, 12, PixelFormat.Format32bppPArgb );
						using( Graphics g = Graphics.FromImage( bmpExt ) ) 
						{ g.Clear( Color.Black ); } // using, grafika
						pen        = new Pen( Color.Black );
						brush      = new SolidBrush( pen.Color );

				} // static Calib

				// 1. Priradi spolecne objekty (Project,Picture) statickym promennym
				// (nutno, protoze jeste neexistuji instance GridCalib)
				public static void Init( MainProject aProject, MainPicture aPicture )
				{
						project = aProject;
						pic     = aPicture;
				} // Init, 1.

				// 14. Uvolni svoje objekty
				public static void Release()
				{
						// Static fields still point to the disposed objects after this, so the
						// class must not draw again.
						if( bmpExt != null ) bmpExt.Dispose();
						if( pen != null )    pen.Dispose();
						if( brush != null )  brush.Dispose();
				} // Release, 14.

				// 2. spocita hodnotu Fourierovy rady v bode r
				private static double GetFourier( double[] ka, double[] kb, int m, double r )
				{
						double f = 0.5 * ka[0];
						// Period m: r is mapped onto one full turn, so r = m/2 gives h = pi.
						double h = 2 * Math.PI * r / m;

						for( int i=1; i<=Count; i++ )
								f += ka[i] * Math.Cos( i * h ) + kb[i] * Math.Sin( i * h );
						return f;
				} // GetFourier, 2.

				// 1. nacte kanaly a spocita jejich FFT, hodnoty v poli kalibr nahradi vyhlazenymi
				// (nema vyzaduje inicializaci Init() )
				private static void Fourier( int rez, int delka, ref double[] ka, ref double[] kb )
				{
						// vypocet soucinitelu fouriera
						ka[0] = 0;
						// ka[0] is twice the mean, matching the 0.5 * ka[0] term in GetFourier.
						for( int i=1; i<=delka; i++ ) ka[0] += 2.0 / delka * kalibr[i,rez].V;

						for( int j=1; j<=Count; j++ )
						{
								// prvni kanal (jas)
								ka[j] = 0;
								for( int i=1; i<=delka; i++ )
										ka[j] += 2.0 / delka * kalibr[i,rez].V * Math.Cos( j * 2 * Math.PI * i / delka );

								kb[j] = 0;
								for( int i=1; i<=delka; i++ )
										kb[j] += 2.0 / delka * kalibr[i,rez].V * Math.Sin( j * 2 * Math.PI * i / delka );
						} // for j
						// Replaces the profile with its truncated Fourier series of Count
						// harmonics, which smooths it.
						for( int k=0; k<=delka; k++ ) kalibr[k,rez].V = GetFourier( ka, kb, delka, k );
				} // Fourier, 1.

				// 3. !! dokonci nacteni sinusovky - soudobne vytvori soubor extremu
				// (pouzito pri kalbraci - po vytvoreni z snimku, nema se volat ke zmene z Picture)
				private static void GetExtremes()
				{
						int    n = pic.Mask.RadiusLimit;
						int    b = 0;
						// Profiles shorter than 20 samples are too short for extreme detection and
						// are left as they are.
						if( n < 20 ) return;
						int    ff= 5; // v kalibr mohou byt 0,1,2, ale treba je zahazovat
						maxcnt = 0;

						double[] ka = new double[101];
						double[] kb = new double[101];

						for( int s=0; s<=11; s++ )
						if( (CalibRes & (1<<s))>0 ) // pokud je kanal kalibracni
						{
								int i;
								// nastavit kontrastni zvyraznovani
								for( i=0; i<=10; i++ )
								{
										minpos[s,i] = 150 + i * 50;
										maxpos[s,i] = 175 + i * 50;
								} // for i

								double[] org = new double[n+1];
								for( int l=0; l<=n; l++ ) org[l] = kalibr[l,s].V;
								if( cfg.EvalPixelItp )
								for( int l=ff; l<=n-ff; l++ )
								{
										// Symmetric smoothing with weights from DefCal.Tabb,
										// normalised by the Tabb(...,-1) entry; ff samples at each
										// end are left unsmoothed.
										double k = DefCal.Tabb( ff,0 ) * org[l];
										for( i=1; i<=ff; i++ )
												k += DefCal.Tabb( ff,i ) * (org[l-i] + org[l+i]);
										kalibr[l,s].V = k / DefCal.Tabb( ff,-1 );
								} // for l, if

								Fourier( s, n, ref ka, ref kb );

								int za = pic.Mask.RadiusCenter + 1;
								double  hmin = 2000;
								double  hmax = 0;
								double  hd   = 0;
								for( int k=za; k<n; k++ )
								{
										if( kalibr[k,s].V < 0 ) kalibr[k,s].V = 0;
										// The k+2 test reads two samples past the loop end, so the
										// profile must hold data beyond n.
										if( (kalibr[k,s].V > hmax) && 
												(kalibr[k,s].V > kalibr[k-1,s].V) && (kalibr[k,s].V >= kalibr[k+1,s].V) && (kalibr[k,s].V > kalibr[k+2,s].V) 
										) hmax = kalibr[k,s].V;
										if( (kalibr[k,s].V < hmin) && 
												(kalibr[k,s].V < kalibr[k-1,s].V) && (kalibr[k,s].V <= kalibr[k+1,s].V) && (kalibr[k,s].V < kalibr[k+2,s].V) 
										) hmin = kalibr[k,s].V;
								} // for k
								hd = Math.Abs( hmax - hmin );

								int cnt = 0;
								hmin = 1000;
								hmax = 0;
								minpos[s,0] = 0;
								maxpos[s,0] = za - 8;
								do
								{
										// 3.1 hledej prvni maximum polohy -> (bod / jas)
										cnt++;
										hmin = hmax = -1;
										minpos[s,cnt] = za - 3;
										maxpos[s,cnt] = za + 2;
										for( i=za; i<=n; i++ )
										{
												if( (hmax == -1) &&
														(kalibr[i,s].V < kalibr[i-1,s].V) && (kalibr[i,s].V <= kalibr[i+1,s].V) && (kalibr[i,s].V < kalibr[i+2,s].V)
												) hmin = kalibr[i,s].V;

												// A maximum is accepted only after a minimum, and
												// the first one must rise more than half the
												// brightness span hd above it; later ones need only
												// be a local peak.
												if( (hmax == -1) && (hmin > -1) && 
														( (kalibr[i,s].V - hmin > 0.50 * hd) || (cnt>1) ) &&
														(kalibr[i,s].V > kalibr[i-1,s].V) && (kalibr[i,s].V >= kalibr[i+1,s].V) && (kalibr[i,s].V > kalibr[i+2,s].V)
												) 
												{ 
														hmax = kalibr[i,s].V;
														maxpos[s,cnt] = i;
														b = i;
												}
										} // for i

										// 3.2 hledej dalsi minimum polohy
										hmax = 1;
										// The next search starts 7 samples past this maximum; if
										// none was found, b keeps its old value.
										za = b + 7;
										// Default minimum is the midpoint of two maxima, replaced
										// by the last local minimum or zero sample found between
										// them.
										minpos[s,cnt] = (maxpos[s,cnt] + maxpos[s,cnt-1]) / 2;
										for( i=(int)maxpos[s,cnt-1]+3; i<=(int)maxpos[s,cnt]-3; i++ )
										{
												if( (kalibr[i,s].V==0) || 
													((kalibr[i,s].V < kalibr[i-1,s].V) && (kalibr[i,s].V <= kalibr[i+1,s].V) && (kalibr[i,s].V < kalibr[i+2,s].V))
												) minpos[s,cnt] = i;
										}
								} while( (za <= n) && (cnt <= 8) ); // do
								minpos[s,0] = -5;
								maxpos[s,0] = 0;
								maxcnt      = 12;

								// Spacing of the last two found maxima, clamped to 12..80, is used
								// to extrapolate the missing maxima up to index 12, shrinking by
								// 1.05 each step.
								double hi = (cnt > 1) ? (maxpos[s,cnt-1] - maxpos[s,cnt-2]) : 0;
								if( hi < 12 ) hi = 12;
								if( hi > 80 ) hi = 80;
								if( cnt > 1 ) 
										for( int k=1; k<=13-cnt; k++ )
										{
												maxpos[s, k+cnt-1] = maxpos[s, k+cnt-2] + hi;
												minpos[s, k+cnt-1] = (maxpos[s, k+cnt-2] + maxpos[s, k+cnt-1]) / 2;
												hi /= 1.05;
										} // for k
						} // if, for s

						// Flags in the unused row 1001 that the brightness profiles were just
						// read.
						kalibr[1001,0].V = 1; // aby se vedelo, ze se jedna o nove nactene sinusovky
						for( int s=0; s<=11; s++ )
						for( int i=2; i<=20; i++ )
						{
								// Keeps each extreme at least 6 samples after the previous one, so
								// minima and maxima stay in strict alternation.
								if( minpos[s,i] - 6 < maxpos[s,i-1] ) minpos[s,i] = maxpos[s,i-1] + 6;
								if( maxpos[s,i] - 6 < minpos[s,i]   ) maxpos[s,i] = minpos[s,i]   + 6;
						} // for i
				} // GetExtremes, 3.

				// 4. !! nakresli extrema podle minpos-maxpos
				// (pouzito pri kalbraci - po vytvoreni z snimku, nema se volat ke zmene z Picture)
				private static void DrawExtremes()
				{
						if( maxcnt == 0 ) return;

						using( Graphics g = Graphics.FromImage( bmpExt ) )
						{
								ArrayList pal = new ArrayList();
								List<Point> points = null;
								// Index 0 is drawn in yellow instead of the maximum colour, so the
								// reference position stands out.
								for( int k=0; k<=maxcnt; k++ ) // min aka (k==0) je jinak vyvedene nez max
								{
										// 4.1 nakresli limitujici vrstrevnice
										pal.Clear();
										points = new List<Point>();
										pen.Color = brush.Color = colMin;
										for( int i=0; i<=11; i++ )
										if( (CalibRes & (1<<i))>0 )
										{
												Point p = new Point( (int)minpos[i,k], i );
												g.FillRectangle( brush, p.X, p.Y, 1, 1 );
												points.Add( p );
										}
										else
										{
												// Channels left out of CalibRes break the polyline,
												// so only runs of neighbouring active channels are
												// joined.
												if( points.Count > 1 ) pal.Add( points );
												if( points.Count > 0 ) points = new List<Point>();
										} // else
										if( points.Count > 1 ) pal.Add( points );
										foreach( List<Point> pts in pal ) g.DrawLines( pen, pts.ToArray() );

								pal.Clear();
								points = new List<Point>();
								pen.Color = brush.Color = (k==0) ? Color.Yellow : colMax;
								for( int i=0; i<=11; i++ )
								if( (CalibRes & (1<<i))>0 )
								{
										Point p = new Point( (int)maxpos[i,k], i );
										g.FillRectangle( brush, p.X, p.Y, 1, 1 );
										points.Add( p );
								}
								else
								{
										if( points.Count > 1 ) pal.Add( points );
										if( points.Count > 0 ) points = new List<Point>();
								} // else
								if( points.Count > 1 ) pal.Add( points );
								foreach( List<Point> pts in pal ) g.DrawLines( pen, pts.ToArray() );
								} // for k
						} // using, grafika
				} // DrawExtremes, 4.

				// 5. !! nacte kanaly hodnotami 0..1000, sinusovku uklada do pole Sin
				// (pouzit buď po SetPoint, nebo po nactenim sinusovky)
				public static void GetMonochromatic()
				{
						DataSource = null;
						int    w = bmpExt.Width;
						int    ax = pic.Mask.Center.X;
						int    ay = pic.Mask.Center.Y;
						SBGR   ne = new SBGR();
						using( Graphics g = Graphics.FromImage( bmpExt ) )
						{
								g.Clear( Color.Black );
								for( int s=0; s<=11; s++ )
								if( (CalibRes & (1<<s))>0 )
								{
										// The 12 channels are rays at 30-degree steps from the
										// mask angle, sampled outwards from the centre one pixel
										// at a time.
										double p = (pic.Mask.Angle + s * 30) * Math.PI / 180.0;
										double ka = Math.Cos( p );
										double kb = Math.Sin( p );
										for( int i=0; i<=w; i++ )
										{
												int    xi = ax + (int)(i * ka);
												// Image y grows downwards, so sin is subtracted to
												// keep the angle counter-clockwise.
												int    yi = ay - (int)(i * kb);
												double xr = ax + i * ka;
												double yr = ay - i * kb;

												if( !pic.Contains(xi,yi) )
												{
														kalibr[i,s] = ne;
														// Samples outside the picture are set to a flat
														// level of 30.
														kalibr[i,s].R = kalibr[i,s].V = 30;
														brush.Color = Color.Black;
												}
												else
												{
														SBGR c = pic.Slabi( xr, yr );
														kalibr[i,s].V = c.R;
														kalibr[i,s].R = kalibr[i,s].V;
														brush.Color = ColorTranslator.FromWin32( (int)(kalibr[i,s].V * 2 + 30) );
												}
												g.FillRectangle( brush, i, s, 1, 1 );
										} // for i
								} // if, for s
						} // using
						GetExtremes();
						DrawExtremes();
				} // GetMonochromatic, 5.

				// 6. !! nacte kanaly hodnotami 0..1000 (pockej az je inicializuje MainPicture)
				// (pouzit buď po SetPoint, nebo po nactenim sinusovky)
				public static void GetChromatic()
				{
						DataSource = null;
						int    w = bmpExt.Width;
						int    ax = pic.Mask.Center.X;
						int    ay = pic.Mask.Center.Y;
						SBGR   c;
						SBGR   ne = new SBGR();
						using( Graphics g = Graphics.FromImage( bmpExt ) )
						{
								g.Clear( Color.Black );
								for( int s=0; s<=11; s++ )
								if( (CalibRes & (1<<s))>0 )
								{
										double p = (pic.Mask.Angle + s * 30) * Math.PI / 180.0;
										double ka = Math.Cos( p );
										double kb = Math.Sin( p );
										for( int i=0; i<=w; i++ )
										{
												// Keeps the brightness profile V from the
												// monochromatic pass; only R, G and B are re-read.
												double h = kalibr[i,s].V;
												int    xi = ax + (int)(i * ka);
												int    yi = ay - (int)(i * kb);
												double xr = ax + i * ka;
												double yr = ay - i * kb;

												if( !pic.Contains(xi,yi) )
												{
														c = ne;
														brush.Color = Color.Black;
												}
												else
												{
														c = pic.Slabi( xr, yr );
														brush.Color = ColorTranslator.FromWin32( (int)pic.Color( xi, yi ) );
												}
												g.FillRectangle( brush, i, s, 1, 1 );
												kalibr[i,s].R = c.R;
												kalibr[i,s].G = c.G;
												kalibr[i,s].B = c.B;
												kalibr[i,s].V = h;
										} // for i

								// vyhlazeni kanalu, pokud je cist s interpolaci
								if( cfg.EvalPixelItp )
								{
										SBGR[] org = new SBGR[w+1];
										for( int i=0; i<=w; i++ ) org[i] = kalibr[i,s];
										// kanal R
										for( int i=4; i<=w-4; i++ )
										{
												int m = 4;
												double k = DefCal.Tabb( m,0 ) * org[i].R;
												for( int j=1; j<=m; j++ )
														k += DefCal.Tabb( m,j ) * (org[i-j].R + org[i+j].R);
												kalibr[i,s].R = k / DefCal.Tabb( m,-1 );
										} // for i
										// kanal G
										for( int i=4; i<=w-4; i++ )
										{
												int m = 4;
												double k = DefCal.Tabb( m,0 ) * org[i].G;
												for( int j=1; j<=m; j++ )
														k += DefCal.Tabb( m,j ) * (org[i-j].G + org[i+j].G);
												kalibr[i,s].G = k / DefCal.Tabb( m,-1 );
										} // for i
										// kanal B
										for( int i=4; i<=w-4; i++ )
										{
												int m = 4;
												double k = DefCal.Tabb( m,0 ) * org[i].B;
												for( int j=1; j<=m; j++ )
														k += DefCal.Tabb( m,j ) * (org[i-j].B + org[i+j].B);
												kalibr[i,s].B = k / DefCal.Tabb( m,-1 );
										} // for i
								} // if cfg.EvalPixelItp
								} // if, for s
						} // using
						// Flags in row 1001 that colour profiles were just read.
						kalibr[1001,0].R = 1; // aby se vedelo, ze se jedna o nove nactene sinusovky
						DrawExtremes();
				} // GetChromatic, 6.

				// 8. !! interpoluje dovnitr dvou &1000 krivek kalibr (podle 0..1)
				private static SBGR Inter( int i, int j, double x )
				{
						int celli_1  = i;
						int[,] cell  = Eval.cell;
						SBGR celli   = new SBGR( cell[4,celli_1], cell[3,celli_1], cell[2,celli_1] );

						int cellj_1  = j;
						// The second cell is divided by its sample count, because later cells
						// still hold raw sums when step 3 reaches them; a zero count here would
						// throw.
						SBGR cellj   = new SBGR( cell[4,cellj_1] / cell[1,cellj_1], cell[3,cellj_1] / cell[1,cellj_1], cell[2,cellj_1] / cell[1,cellj_1] );

						// Outside the open interval 0..1 the inverse weights would divide by zero,
						// so the first cell is returned unchanged.
						if( x <= 0 || x >= 1 ) return celli;
						double pr = x;
						double pb = 1-x;
						// The weights are inverses of x and 1-x, so the result leans towards celli
						// for small x and towards cellj for large x; for x = 0.25, celli gets
						// weight 0.75.
						pr = 1 / pr;
						pb = 1 / pb;
						double ps = 1 / (pr + pb);
						return new SBGR( (celli.B * pr + cellj.B * pb)*ps, (celli.G * pr + cellj.G * pb)*ps, (celli.R * pr + cellj.R * pb)*ps );
				} // Inter, 8.

				// 9. interpolace kubickym splinem
				private static double Splint( double xx )
				{
						int klo     = maxcnt;
						for( int i=1; i<=maxcnt; i++ )
								if( xx < sx[i] && xx >= sx[i-1] ) klo = i;
						double kxx  = sx[klo] - xx;
						double xxk  = xx - sx[klo-1];
						if( kxx == 0 ) return sy[klo];
						if( xxk == 0 ) return sy[klo-1];
						// Steps below 1 give no usable segment, so 0 is returned.
						if( sh[klo] < 1 ) return 0;
						double yy   = (sm[klo-1] * kxx*kxx*kxx + sm[klo] * xxk*xxk*xxk) / sh[klo] / 6;
						yy   += (sy[klo-1] / sh[klo] - sm[klo-1] * sh[klo] / 6.0) * kxx;
						yy   += (sy[klo]   / sh[klo] - sm[klo]   * sh[klo] / 6.0) * xxk;
						return yy;
				} // Splint, 9.

				// 7. !! Sinusovka -> Cell
				// (pouzita interni fce Cell2Four)
				private static void Cell2Four()
				{
						AxcData axc = project.Axc;
						SBGR[] celi = Eval.celd;
						axc.A[0] = new SBGR();
						for( int j=0; j<=Length; j++ )
						{
								// Constant term is twice the mean over Length+1 samples, matching
								// the series form used by GetFourier.
								axc.A[0].R = axc.A[0].R + 2.0 / Length * celi[j].R;
								axc.A[0].G = axc.A[0].G + 2.0 / Length * celi[j].G;
								axc.A[0].B = axc.A[0].B + 2.0 / Length * celi[j].B;
						} // for j

						for( int i=1; i<=Count; i++ ) 
						{
								axc.A[i] = new SBGR();
								axc.B[i] = new SBGR();
								for( int j=0; j<=Length; j++ )
								{
										double k = i * 2 * Math.PI * j / Length;
										double kcos = Math.Cos( k );
										double ksin = Math.Sin( k );

										axc.A[i].R = axc.A[i].R + 2.0 / Length * celi[j].R * kcos;
										axc.B[i].R = axc.B[i].R + 2.0 / Length * celi[j].R * ksin;
										axc.A[i].G = axc.A[i].G + 2.0 / Length * celi[j].G * kcos;
										axc.B[i].G = axc.B[i].G + 2.0 / Length * celi[j].G * ksin;
										axc.A[i].B = axc.A[i].B + 2.0 / Length * celi[j].B * kcos;
										axc.B[i].B = axc.B[i].B + 2.0 / Length * celi[j].B * ksin;
								} // for j
						} // for i
				} // Cell2Four, 7.

				// 9.// 13. je volan po pozadavku aktualizovat pracovni AX-data z pole kalibr
				// spocita AX-data, ulozi je jako pracovni a aktualizuje Cell (Rqst)
				public static void Process( bool aPolynomic )
				{
						int [,] cell = Eval.cell;
						PointD[,] span = new PointD[15,61];
						SBGR[] ctab = Eval.ctab;
						SBGR[] celdif = Eval.celdif;
						SBGR[] celd   = Eval.celd;

						SBGR[] xceld = Eval.xceld;
						SBGR[] xceldif = Eval.xceldif;
						double index = project.Axc.WaveLength;
						double index1000 = project.Axc.IndexX1000 / 1000.0;
						double phase100 = project.Axc.PhaseX100 / 100.0;

						SBGR ne = new SBGR();
						for( int i=0; i<=2000; i++ )
						{
								if( i <= 1500 ) ctab[i] = ne;
								for( int j=0; j<=5; j++ ) cell[j,i] = 0;
						} // for ij

						// 1. vyplnit pole 12 krivek a spocitat jejich hodnoty rozliseni, sirky pruhu 
						int ah;
						for( ah=0; ah<=11; ah++ )
						if( (CalibRes & (1<<ah))>0 )
						{
								for( int i=0; i<=12; i++ ) // pro kontrolu - kazde druhe ma byt (-pi) az (+pi)
								{
										// Minima sit at odd multiples of pi and maxima at even
										// multiples, shifted by the phase and scaled by wavelength
										// / (4 pi index) to give the path difference.
										span[ah,2*i  ] = new PointD( minpos[ah,i], ((2*i-1) * Math.PI - phase100) * index / (4 * Math.PI * index1000) );
										span[ah,2*i+1] = new PointD( maxpos[ah,i], (2*i * Math.PI - phase100) * index / (4 * Math.PI * index1000) );
								} // for i
								// Forces the first two knots negative, so the spline starts below
								// zero before the first maximum.
								span[ah,0].Y = span[ah,1].Y = -30; // aby to pro prvni maximum slo
						} // if s, for s

						// 2. spocitat regresi a nakreslit nove vlnovky 
						// 2.1 pokud se bude neco kreslit, pak se pripravit ke kladeni pixelu
						using( Graphics g = Graphics.FromImage( bmpExt ) )
						{
								for( ah=0; ah<=11; ah++ )
								if( (CalibRes & (1<<ah))>0 )
								{
										// probehni prvnim pruchodem
										for( int i=0; i<=10; i++ )
										{
												Regress.Pairs[i].X = span[ah,i+1].X;
												// Values are raised to 2/3 before the fit, so the
												// parabola fits better; non-positive values are set
												// to 0 to avoid NaN.
												Regress.Pairs[i].Y = (span[ah,i+1].Y > 0) ? Math.Pow( span[ah,i+1].Y, 2.0/3.0 ) : 0;
										} // for i
										// Only the first 8 of the 11 filled pairs go into the
										// regression.
										Regress.Number = 8;
										Regress.Analyze( 1 ); // parabolou

										// 2.2 interpoluj krivky - test
										for( int i=0; i<=20; i++ )
										{
												sh[i] = (i > 0) ? (span[ah,i].X - span[ah,i-1].X) : 1;
												sm[i] = 0;
												sx[i] = span[ah,i].X;
												sy[i] = span[ah,i].Y;
												// Steps are clamped to at least 1 before they are
												// used, so Splint and the relaxation never divide by
												// zero.
												if( sh[i+1] < 1 ) sh[i+1] = 1;
										} // for i
										// Repeated relaxation passes over the tridiagonal spline
										// system, in place of a direct solve; 25 passes over 19
										// interior knots.
										for( int m=1; m<=25; m++ ) //390 je pro 20x19, 25 je pro 20x20
										for( int i=1; i<=19; i++ )
										if( sh[i] != -sh[i+1] && sh[i] != 0 && sh[i+1] != 0 )
										{
												sm[i]  = 6 * (sy[i-1] / sh[i] - sy[i] * (1 / sh[i] + 1 / sh[i+1]) + sy[i+1] / sh[i+1]);
												sm[i]  = (sm[i] - sh[i] * sm[i-1] - sh[i+1] * sm[i+1]) / (2 * (sh[i] + sh[i+1]));
										} // for

										// zacni kreslit
										double hdoln = -500;
										for( int i2=0; i2<=bmpExt.Width; i2++ )
										{
												// pokud se bude kreslit s parabolou, pak 
												double k0 = Regress.Estimated( i2 );
												// Undoes the 2/3 power applied before the fit, so
												// the parabola is fitted on OPD^(2/3) and mapped
												// back with power 1.5.
												k0 = (k0 > 0) ? Math.Pow( k0, 1.5 ) : 0;
												if( i2 < 2000 ) stab[i2,ah] = k0;

												if( aPolynomic ) 
														k0 = (int)Splint( i2 );
												else
												if( i2 < 2000 ) stab[i2,ah] = (int)Splint( i2 );

												// Beyond the last span knot, or after falling below
												// the running value once past the second knot, the
												// curve is held at the last accepted value, so it
												// never decreases.
												if( (i2 > span[ah,22].X) || ((k0 < hdoln) && (i2 > span[ah,2].X)) ) k0 = hdoln;
												else hdoln = k0;
												if( i2 < 2000 ) kalibr[i2,ah].V = k0;
												if( k0 < 0 ) k0 = 0;
												// 2.3 posledni - kresli pixel tlustostenny (== Rqst)
												if( k0 > 1 && k0 < 2000 && i2 < pic.Mask.RadiusLimit ) 
												{
														int si = (int)k0;
														cell[1,si] = cell[1,si] + 1;
														cell[2,si] = cell[2,si] + (int)(kalibr[i2,ah].R+0.5);
														// Per-cell sums are rounded to int here; the later
														// divisions by cell[1,si] in step 3 are integer
														// divisions, so averages are truncated.
														cell[3,si] = cell[3,si] + (int)(kalibr[i2,ah].G+0.5);
														cell[4,si] = cell[4,si] + (int)(kalibr[i2,ah].B+0.5);
												} // if

												// 2.5 kresli na obrazovku (== Intf)
												if( k0 >= 0 ) 
												{
														brush.Color = ColorTranslator.FromWin32( (int)k0 );
														g.FillRectangle( brush, i2, ah, 1, 1 );
												} // if k0
										} // for i2
								} // if, for ah
						} // using grafika - if,for // 2.1

						// 3. prepocitat prumery ze vsech dostupnych kanalu - hodi do Cell[1..4], pokud je ctverec 0
						for( int i3=1; i3<=2000; i3++ )
						if( cell[1,i3] > 0 ) { for( int j=2; j<=4; j++ ) cell[j,i3] = cell[j,i3] / cell[1,i3]; }
						else
						{
								int is1 = 0;
								// is1 is the distance to the nearest later cell that received
								// samples; it stays 0 when none exists up to index 2000.
								for( int ss=i3+1; ss<2001; ss++ )
								if( is1 == 0 && cell[1,ss] > 0 ) is1 = ss-i3; // hleda vzdalenost nejblizsi hodnoty

								// No populated cell lies ahead, so the rest of the table repeats
								// the previous cell's colour.
								if( is1 == 0 ) for( int j=2; j<=4; j++ ) cell[j,i3] = cell[j,i3-1]; // hledej byla daleko - poslednimi ctvery...
								else // hleda reseni dvou hodnot min(i3)..i(3)..min(i3+iz)
								{
										// Gap filling: the weight 1/(is1+1) places this cell one
										// step past i3-1 on the way to i3+is1; for a gap of 3, x =
										// 0.25.
										SBGR pst = Inter( i3-1, i3+is1, 1.0 / (is1+1.0) );
										cell[2,i3] = (int)pst.R;
										cell[3,i3] = (int)pst.G;
										cell[4,i3] = (int)pst.B;
								} // if
						} // for id // 3.

						// 4. v poli Cell vyprumerovat souradnice a spocitat cellovou krivku
						int cw = 10; // aneb 9
						for( int m=1+cw; m<=2000-cw; m++ )
						{
								double hr = DefCal.Tabb( cw,0 ) * cell[2,m];
								for( int k=1; k<=cw; k++ ) hr += DefCal.Tabb( cw,k ) * (cell[2,m-k] + cell[2,m+k]);
								cell[2,m] = (int)Math.Round( hr / DefCal.Tabb( cw,-1 ) );
								celd[m].R = hr / DefCal.Tabb( cw,-1 );

								hr = DefCal.Tabb( cw,0 ) * cell[3,m];
								for( int k=1; k<=cw; k++ ) hr += DefCal.Tabb( cw,k ) * (cell[3,m-k] + cell[3,m+k]);
								cell[3,m] = (int)Math.Round( hr / DefCal.Tabb( cw,-1 ) );
								celd[m].G = hr / DefCal.Tabb( cw,-1 );

								hr = DefCal.Tabb( cw,0 ) * cell[4,m];
								for( int k=1; k<=cw; k++ ) hr += DefCal.Tabb( cw,k ) * (cell[4,m-k] + cell[4,m+k]);
								cell[4,m] = (int)Math.Round( hr / DefCal.Tabb( cw,-1 ) );
								celd[m].B = hr / DefCal.Tabb( cw,-1 );
						} // for m

						// doplneni zacatku pole celd
						for( int k=cw; k>=0; k-- ) celd[k] = celd[k+1];

						// 5. prepocitat pole Cell na int, krajni hodnoty celd nastavit z Cell
						for( int i5=1; i5<=2000; i5++ )
						{
								if( i5 < cw+1 || i5 > 2000-cw )
								{
										celd[i5].R = cell[2,i5];
										celd[i5].G = cell[3,i5];
										celd[i5].B = cell[4,i5];
								} // if 
								// Packs the averaged R, G, B into one int as R + (G<<8) + (B<<16),
								// so each channel must fit in 0..255 or it spills into the next
								// byte.
								cell[1,i5] = cell[2,i5] + (cell[3,i5] << 8) + (cell[4,i5] << 16);
						} // for i5

						// 6. aktualizace AX-dat
						Cell2Four(); // Axc.A[n,2000], Axc.B[n,2000]

						for( int i=0; i<=2000; i++ )
						{
								// spocitat pole Celi[]
								project.GetFourAndDif( Count, Length, i, out celd[i], out celdif[i] );
								cell[1,i] = Tools.LabToCol( celd[i].R, celd[i].G, celd[i].B );
						} // for i

						// Finer table: 10 steps per celd index, up to 19998.
						for( int i=0; i<=2000*10-2; i++ )
						{
								// spocitat pole xCeli[] - pul nanometru krok, dvakrat tsi
								project.GetFourAndDif( Count, Length, i / 10.0, out xceld[i], out xceldif[i] );
						} // for i
				} // Process, 7.

		} // end of class Calib
} // end of namespace
