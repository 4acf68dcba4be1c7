/*
 * The picture being analysed. Pixels live in BmpData, a managed top-down buffer of B,G,R bytes at
 * y*Scan + x*Bpp (Bpp is 3 bytes, Scan the 4-byte aligned row), so the worker thread can read and
 * write them freely; the GDI bitmap shown on screen is rebuilt from it by WriteBuffer on the UI
 * thread. Bit 0 of Mode marks a "long" value image (thickness): value = R + 256*G + B/10, with the
 * tenths in B; Mode>>1 is the FrameFormats index used when the picture is stored in a frame.
 * Every transform first takes an undo snapshot (a second MainPicture) through StartChange.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Selsanix
{
	/// <summary>
	/// Picture holding, showing, transforming and sampling the image.
	/// </summary>
	public class MainPicture
	{
		private static ConfigData cfg = UserConfig.Data;

		private readonly object sync = new object();
		private byte[] data;
		private int width, height, scan;
		private Bitmap display;
		private bool stale;
		private bool started, changingBefore;
		private string fileName;
		private AxfData frame;
		private MainPicture undo;
		private PictureMask mask;
		private PictureValues values;
		// last grabber header and the pixel packet that followed it
		private PipeComm.DataInfo grabInfo;
		private byte[] grabData;
		private bool grabWaiting;

		public byte Mode { get; set; }
		public float Zoom { get; set; }
		public bool Changing { get; set; }
		public bool Hovered { get; set; }

		public byte[] BmpData { get { return data; } }
		public int Width { get { return width; } }
		public int Height { get { return height; } }
		public int Scan { get { return scan; } }
		public int Bpp { get { return 3; } }
		public bool IsEmpty { get { return data == null || width == 0 || height == 0; } }
		public Rectangle ZoomRect { get { return new Rectangle(0, 0, (int)(width * Zoom), (int)(height * Zoom)); } }
		public PictureMask Mask { get { return mask; } }
		public PictureValues Values { get { return values; } }
		public MainPicture Undo { get { return undo; } }
		public string FileName { get { return fileName; } }
		public AxfData Frame { get { return frame; } }

		public MainPicture()
		{
			mask = new PictureMask(this);
			values = new PictureValues();
			Zoom = 1f;
		}

		/// <summary>
		/// Undo snapshot: a deep copy of the pixels, geometry and mode, without mask or display.
		/// </summary>
		private MainPicture(MainPicture aSource)
		{
			data = (byte[])aSource.data.Clone();
			width = aSource.width;
			height = aSource.height;
			scan = aSource.scan;
			Mode = aSource.Mode;
			fileName = aSource.fileName;
			frame = aSource.frame;
			values = aSource.values;
		}

		public void Release()
		{
			mask.Release();
			if (display != null) display.Dispose();
			display = null;
			undo = null;
		}

		#region Pixel buffer

		/// <summary>
		/// Replaces buffer and geometry at once (a null buffer is allocated black).
		/// </summary>
		private void SetImage(byte[] aData, int aWidth, int aHeight)
		{
			int s = (aWidth * 3 + 3) & ~3;
			lock (sync)
			{
				data = aData ?? new byte[s * aHeight];
				width = aWidth;
				height = aHeight;
				scan = s;
				stale = true;
			}
		}

		private void FromBitmap(Bitmap aBmp)
		{
			SetImage(null, aBmp.Width, aBmp.Height);
			Rectangle r = new Rectangle(0, 0, width, height);
			using (Bitmap b24 = aBmp.Clone(r, PixelFormat.Format24bppRgb))
			{
				BitmapData bd = b24.LockBits(r, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				for (int y = 0; y < height; y++)
					Marshal.Copy(bd.Scan0 + y * bd.Stride, data, y * scan, width * 3);
				b24.UnlockBits(bd);
			}
		}

		/// <summary>
		/// A new 24-bit bitmap with the current pixels.
		/// </summary>
		private Bitmap ToBitmap()
		{
			Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			for (int y = 0; y < height; y++)
				Marshal.Copy(data, y * scan, bd.Scan0 + y * bd.Stride, width * 3);
			bmp.UnlockBits(bd);
			return bmp;
		}

		/// <summary>
		/// Copies BmpData to the display bitmap (UI thread).
		/// </summary>
		public void WriteBuffer()
		{
			lock (sync)
			{
				if (IsEmpty) return;
				if (display == null || display.Width != width || display.Height != height)
				{
					if (display != null) display.Dispose();
					display = new Bitmap(width, height, PixelFormat.Format24bppRgb);
				}
				BitmapData bd = display.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
				for (int y = 0; y < height; y++)
					Marshal.Copy(data, y * scan, bd.Scan0 + y * bd.Stride, width * 3);
				display.UnlockBits(bd);
				stale = false;
			}
		}

		/// <summary>
		/// Draws the image into ZoomRect, then the overburn markers, then the mask.
		/// </summary>
		public void Paint(Graphics aGraphics)
		{
			if (stale || display == null) WriteBuffer();
			if (display == null) return;
			aGraphics.InterpolationMode = Zoom < 1 ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
			aGraphics.PixelOffsetMode = PixelOffsetMode.Half;
			aGraphics.DrawImage(display, ZoomRect);
			if (mask.Overburns != null) aGraphics.DrawImage(mask.Overburns, ZoomRect);
			aGraphics.PixelOffsetMode = PixelOffsetMode.Default;
			mask.Paint(aGraphics);
		}

		public bool Contains(int aX, int aY)
		{
			return aX >= 0 && aY >= 0 && aX < width && aY < height;
		}

		#endregion

		#region Samplers and writers

		/// <summary>
		/// Colour mode: raw B,G,R. Long mode: R = V = value. Zero off the picture.
		/// </summary>
		public SBGR Sing(int aX, int aY)
		{
			if (!Contains(aX, aY)) return new SBGR();
			int i = aY * scan + aX * 3;
			if ((Mode & 1) == 0) return new SBGR(data[i], data[i + 1], data[i + 2]);
			double v = data[i + 2] + 256 * data[i + 1] + 0.1 * data[i];
			return new SBGR(0, 0, v, v);
		}

		/// <summary>
		/// Raw B,G,R in either mode.
		/// </summary>
		public SBGR Sing2(int aX, int aY)
		{
			if (!Contains(aX, aY)) return new SBGR();
			int i = aY * scan + aX * 3;
			return new SBGR(data[i], data[i + 1], data[i + 2]);
		}

		/// <summary>
		/// Colour mode: L*a*b* as R=L, G=a, B=b. Long mode: as Sing. Zero off the picture.
		/// </summary>
		public SBGR Slab(int aX, int aY)
		{
			return Contains(aX, aY) ? ToLab(Sing(aX, aY)) : new SBGR();
		}

		public SBGR Singi(double aX, double aY)
		{
			int ix = (int)Math.Floor(aX + 0.5), iy = (int)Math.Floor(aY + 0.5);
			if (!Contains(ix, iy)) return new SBGR();
			if (!cfg.EvalPixelItp) return Sing(ix, iy);
			// bilinear between the four neighbours, clamped to the picture edge
			int x0 = (int)Math.Floor(aX), y0 = (int)Math.Floor(aY);
			double fx = aX - x0, fy = aY - y0;
			SBGR a = Edge(x0, y0), b = Edge(x0 + 1, y0), c = Edge(x0, y0 + 1), d = Edge(x0 + 1, y0 + 1);
			return new SBGR(Lerp(a.B, b.B, c.B, d.B, fx, fy), Lerp(a.G, b.G, c.G, d.G, fx, fy),
				Lerp(a.R, b.R, c.R, d.R, fx, fy), Lerp(a.V, b.V, c.V, d.V, fx, fy));
		}

		private static double Lerp(double aP, double aQ, double aR, double aS, double aFx, double aFy)
		{
			return (aP * (1 - aFx) + aQ * aFx) * (1 - aFy) + (aR * (1 - aFx) + aS * aFx) * aFy;
		}

		public SBGR Slabi(double aX, double aY)
		{
			int ix = (int)Math.Floor(aX + 0.5), iy = (int)Math.Floor(aY + 0.5);
			return Contains(ix, iy) ? ToLab(Singi(aX, aY)) : new SBGR();
		}

		private SBGR Edge(int aX, int aY)
		{
			return Sing(Math.Max(0, Math.Min(width - 1, aX)), Math.Max(0, Math.Min(height - 1, aY)));
		}

		private SBGR ToLab(SBGR aColor)
		{
			if ((Mode & 1) != 0) return aColor;
			double l, a, b;
			Tools.RGBToLab(aColor.R, aColor.G, aColor.B, out l, out a, out b);
			return new SBGR(b, a, l);
		}

		public LBGR GetLong(int aX, int aY)
		{
			int i = aY * scan + aX * 3;
			return new LBGR(data[i], data[i + 1], data[i + 2]);
		}

		/// <summary>
		/// Packed int: R = bits 0-7, G = bits 8-15, B = bits 16-23.
		/// </summary>
		public void SetLong(int aX, int aY, int aValue)
		{
			int i = aY * scan + aX * 3;
			data[i + 2] = (byte)(aValue & 255);
			data[i + 1] = (byte)((aValue >> 8) & 255);
			data[i] = (byte)((aValue >> 16) & 255);
		}

		/// <summary>
		/// Long value 0..65535.9: R = low byte, G = high byte, B = tenths.
		/// </summary>
		public void SetLongA(int aX, int aY, double aValue)
		{
			int t = (int)Math.Round(Math.Max(0, Math.Min(655359, aValue * 10)));
			int i = aY * scan + aX * 3;
			data[i + 2] = (byte)((t / 10) & 255);
			data[i + 1] = (byte)(t / 2560);
			data[i] = (byte)(t % 10);
		}

		public TBGR GetBGR(int aX, int aY)
		{
			int i = aY * scan + aX * 3;
			return new TBGR(data[i], data[i + 1], data[i + 2]);
		}

		public void SetBGR(int aX, int aY, TBGR aColor)
		{
			int i = aY * scan + aX * 3;
			data[i] = aColor.B;
			data[i + 1] = aColor.G;
			data[i + 2] = aColor.R;
		}

		/// <summary>
		/// Writes B,G,R rounded and clamped to 0..255.
		/// </summary>
		public void SetSBGR(int aX, int aY, SBGR aColor)
		{
			int i = aY * scan + aX * 3;
			data[i] = Clamp8(aColor.B);
			data[i + 1] = Clamp8(aColor.G);
			data[i + 2] = Clamp8(aColor.R);
		}

		private static byte Clamp8(double aValue)
		{
			return (byte)Math.Round(Math.Max(0, Math.Min(255, aValue)));
		}

		/// <summary>
		/// Pixel as a Win32 colour (R | G&lt;&lt;8 | B&lt;&lt;16).
		/// </summary>
		public int Color(int aX, int aY)
		{
			if (!Contains(aX, aY)) return 0;
			int i = aY * scan + aX * 3;
			return data[i + 2] | (data[i + 1] << 8) | (data[i] << 16);
		}

		#endregion

		#region Undo and change

		public void CreateUndo()
		{
			if (!IsEmpty) undo = new MainPicture(this);
		}

		/// <summary>
		/// Restores the snapshot (pixels, geometry, mode, source) and refreshes the display.
		/// </summary>
		public void ApplyUndo()
		{
			if (undo == null) return;
			MainPicture u = undo;
			undo = null;
			SetImage(u.data, u.width, u.height);
			Mode = u.Mode;
			fileName = u.fileName;
			frame = u.frame;
			WriteBuffer();
		}

		public void DiscardUndo()
		{
			undo = null;
		}

		/// <summary>
		/// Takes the undo snapshot and holds Changing until EndChange.
		/// </summary>
		public void StartChange()
		{
			CreateUndo();
			if (!started) changingBefore = Changing;
			started = true;
			Changing = true;
		}

		/// <summary>
		/// Ends a StartChange bracket; does nothing without one.
		/// </summary>
		public void EndChange()
		{
			if (!started) return;
			started = false;
			Changing = changingBefore;
		}

		private void Change(Action aWork)
		{
			if (IsEmpty) return;
			StartChange();
			try
			{
				aWork();
			}
			finally
			{
				EndChange();
			}
		}

		#endregion

		#region Transforms

		/// <summary>
		/// Fills a new aWidth x aHeight image; each pixel samples the undo copy at aMap(x, y).
		/// </summary>
		private void Remap(int aWidth, int aHeight, Func<int, int, PointD> aMap)
		{
			MainPicture src = undo;
			SetImage(null, aWidth, aHeight);
			for (int y = 0; y < aHeight; y++)
				for (int x = 0; x < aWidth; x++)
				{
					PointD p = aMap(x, y);
					SBGR c = src.Singi(p.X, p.Y);
					if ((Mode & 1) == 0) SetSBGR(x, y, c);
					else SetLongA(x, y, c.V);
				}
		}

		private void MoveMask(double aX, double aY, double aAngle)
		{
			mask.Center = new Point((int)Math.Round(aX), (int)Math.Round(aY));
			mask.Angle = aAngle;
		}

		/// <summary>
		/// Rotates counter-clockwise by aAngle degrees: multiples of 90 turn the whole image (the
		/// size swaps for odd ones), other angles turn it about its centre within the same size.
		/// </summary>
		public void Rotate(double aAngle)
		{
			Change(() =>
			{
				int w = width, h = height;
				double cx = mask.Center.X, cy = mask.Center.Y;
				double q = Math.Round(aAngle / 90);
				if (Math.Abs(aAngle - q * 90) > 1e-9)
				{
					RotateAbout(aAngle, (w - 1) / 2.0, (h - 1) / 2.0);
					return;
				}
				switch (((int)q % 4 + 4) % 4)
				{
					case 0: return;
					case 1:
						Remap(h, w, (x, y) => new PointD(w - 1 - y, x));
						MoveMask(cy, w - 1 - cx, mask.Angle + 90);
						break;
					case 2:
						Remap(w, h, (x, y) => new PointD(w - 1 - x, h - 1 - y));
						MoveMask(w - 1 - cx, h - 1 - cy, mask.Angle + 180);
						break;
					case 3:
						Remap(h, w, (x, y) => new PointD(y, h - 1 - x));
						MoveMask(h - 1 - cy, cx, mask.Angle - 90);
						break;
				}
			});
		}

		private void RotateAbout(double aAngle, double aPx, double aPy)
		{
			double a = aAngle * Math.PI / 180, sin = Math.Sin(a), cos = Math.Cos(a);
			Remap(width, height, (x, y) => new PointD(
				aPx + (x - aPx) * cos - (y - aPy) * sin,
				aPy + (x - aPx) * sin + (y - aPy) * cos));
			double dx = mask.Center.X - aPx, dy = mask.Center.Y - aPy;
			MoveMask(aPx + dx * cos + dy * sin, aPy - dx * sin + dy * cos, mask.Angle + aAngle);
		}

		/// <summary>
		/// Levels the mask axis (the contact line): turns the image about the mask centre by the
		/// smallest angle that makes the axis horizontal.
		/// </summary>
		public void Straighten()
		{
			double a = mask.Angle - 180 * Math.Round(mask.Angle / 180);
			if (a == 0) return;
			Change(() => RotateAbout(-a, mask.Center.X, mask.Center.Y));
		}

		/// <summary>
		/// Horizontal swaps left and right, Vertical swaps top and bottom.
		/// </summary>
		public void Mirror(MirrorTypes aType)
		{
			Change(() =>
			{
				int w = width, h = height;
				Point c = mask.Center;
				if (aType == MirrorTypes.Horizontal)
				{
					Remap(w, h, (x, y) => new PointD(w - 1 - x, y));
					MoveMask(w - 1 - c.X, c.Y, 180 - mask.Angle);
				}
				else
				{
					Remap(w, h, (x, y) => new PointD(x, h - 1 - y));
					MoveMask(c.X, h - 1 - c.Y, -mask.Angle);
				}
			});
		}

		/// <summary>
		/// Crops to the square of the mask limit radius around its centre, within the picture.
		/// </summary>
		public void ResizeToMask()
		{
			Change(() =>
			{
				Point c = mask.Center;
				int r = mask.RadiusLimit;
				int x0 = Math.Max(0, c.X - r), y0 = Math.Max(0, c.Y - r);
				int x1 = Math.Min(width, c.X + r + 1), y1 = Math.Min(height, c.Y + r + 1);
				if (x1 <= x0 || y1 <= y0) return;
				Remap(x1 - x0, y1 - y0, (x, y) => new PointD(x + x0, y + y0));
				MoveMask(c.X - x0, c.Y - y0, mask.Angle);
			});
		}

		/// <summary>
		/// Dimensions: resample to Width x Height. Both: resample to Ratio times the size.
		/// WorkArea: the canvas becomes Ratio times the size, pixels unscaled and centred.
		/// ImagePixels: the pixels are scaled by Ratio about the centre, the canvas keeps its size.
		/// </summary>
		public void CustomResize(ResizeInfo aInfo)
		{
			int w = width, h = height, nw = aInfo.Width, nh = aInfo.Height;
			double r = aInfo.Ratio;
			if (aInfo.Type == ResizeTypes.ImagePixels) { nw = w; nh = h; }
			else if (aInfo.Type != ResizeTypes.Dimensions) { nw = (int)(w * r); nh = (int)(h * r); }
			if (nw < 1 || nh < 1 || (aInfo.Type != ResizeTypes.Dimensions && r <= 0)) return;
			Change(() =>
			{
				Point c = mask.Center;
				if (aInfo.Type == ResizeTypes.WorkArea)
				{
					int ox = (nw - w) / 2, oy = (nh - h) / 2;
					Remap(nw, nh, (x, y) => new PointD(x - ox, y - oy));
					MoveMask(c.X + ox, c.Y + oy, mask.Angle);
				}
				else if (aInfo.Type == ResizeTypes.ImagePixels)
				{
					double mx = (w - 1) / 2.0, my = (h - 1) / 2.0;
					Remap(w, h, (x, y) => new PointD(mx + (x - mx) / r, my + (y - my) / r));
					MoveMask(mx + (c.X - mx) * r, my + (c.Y - my) * r, mask.Angle);
				}
				else
				{
					double sx = (double)w / nw, sy = (double)h / nh;
					Remap(nw, nh, (x, y) => new PointD((x + 0.5) * sx - 0.5, (y + 0.5) * sy - 0.5));
					MoveMask((c.X + 0.5) / sx - 0.5, (c.Y + 0.5) / sy - 0.5, mask.Angle);
				}
			});
		}

		/// <summary>
		/// 8bit R/G/B/Grey: the chosen channel (or luminance) into all three bytes, a colour image.
		/// 16+3bit Value: the luminance with tenths as a long value image (bit 0 of Mode set).
		/// </summary>
		public void ExtractChannel(ExtractTypes aType)
		{
			if (aType == ExtractTypes.bpp16_plus3 && (Mode & 1) != 0) return;
			Change(() =>
			{
				for (int y = 0; y < height; y++)
					for (int x = 0; x < width; x++)
					{
						TBGR c = GetBGR(x, y);
						double grey = 0.299 * c.R + 0.587 * c.G + 0.114 * c.B;
						switch (aType)
						{
							case ExtractTypes.bpp8_R: c = new TBGR(c.R, c.R, c.R); break;
							case ExtractTypes.bpp8_G: c = new TBGR(c.G, c.G, c.G); break;
							case ExtractTypes.bpp8_B: c = new TBGR(c.B, c.B, c.B); break;
							case ExtractTypes.bpp8_Grey: c = new TBGR(Clamp8(grey), Clamp8(grey), Clamp8(grey)); break;
							default: SetLongA(x, y, grey); continue;
						}
						SetBGR(x, y, c);
					}
				if (aType == ExtractTypes.bpp16_plus3) Mode |= 1;
				else Mode &= 0xFE;
			});
		}

		/// <summary>
		/// Fills the inside of the mask limit circle with black (the complement of Circular Black).
		/// </summary>
		public void FillInsideMask()
		{
			Change(() =>
			{
				Point c = mask.Center;
				int r = mask.RadiusLimit;
				for (int y = 0; y < height; y++)
					for (int x = 0; x < width; x++)
						if ((x - c.X) * (x - c.X) + (y - c.Y) * (y - c.Y) <= r * r) SetBGR(x, y, new TBGR());
			});
		}

		/// <summary>
		/// Marks overburnt pixels (a byte at 255) in red on a transparent bitmap in Mask.Overburns,
		/// or leaves it null when there are none. The pixels are not changed.
		/// </summary>
		public void GetExtremes()
		{
			if (IsEmpty) return;
			int[] marks = null;
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					int i = y * scan + x * 3;
					if (data[i] < 255 && data[i + 1] < 255 && data[i + 2] < 255) continue;
					if (marks == null) marks = new int[width * height];
					marks[y * width + x] = System.Drawing.Color.Red.ToArgb();
				}
			Bitmap bmp = null;
			if (marks != null)
			{
				bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
				BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
				Marshal.Copy(marks, 0, bd.Scan0, marks.Length);
				bmp.UnlockBits(bd);
			}
			mask.ResetExtremes();
			mask.Overburns = bmp;
		}

		#endregion

		#region Load and save

		/// <summary>
		/// Loads a bmp, png, jpg or tif file; the mode becomes the default frame format.
		/// </summary>
		public bool LoadFromFile(string aFileName)
		{
			try
			{
				using (Bitmap bmp = new Bitmap(aFileName))
					FromBitmap(bmp);
			}
			catch (Exception ex)
			{
				Tools.AddMsg(MsgTypes.Error, string.Format("{0}: {1}", Path.GetFileName(aFileName), ex.Message));
				return false;
			}
			Mode = (byte)(Math.Max(0, Math.Min(4, cfg.DefaultFormat)) * 2);
			fileName = aFileName;
			frame = null;
			undo = null;
			mask.Reset();
			return true;
		}

		/// <summary>
		/// Saves by extension: .bmp, .png (optimized if set), .jpg/.jpeg (JpegQuality), .tif/.tiff.
		/// </summary>
		public bool SaveToFile(string aFileName)
		{
			string ext = Path.GetExtension(aFileName).ToLower();
			try
			{
				using (Bitmap bmp = ToBitmap())
				{
					if (ext == ".jpg" || ext == ".jpeg") SaveJpeg(bmp, aFileName);
					else bmp.Save(aFileName, ext == ".png" ? ImageFormat.Png : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ImageFormat.Bmp);
				}
			}
			catch (Exception ex)
			{
				Tools.AddMsg(MsgTypes.Error, string.Format("{0}: {1}", Path.GetFileName(aFileName), ex.Message));
				return false;
			}
			if (ext == ".png" && cfg.PngOptimize) Tools.OptimizePng(aFileName);
			return true;
		}

		private static void SaveJpeg(Bitmap aBmp, object aTarget)
		{
			ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
			using (EncoderParameters p = new EncoderParameters(1))
			{
				p.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(25, Math.Min(100, cfg.JpegQuality)));
				if (aTarget is Stream) aBmp.Save((Stream)aTarget, codec, p);
				else aBmp.Save((string)aTarget, codec, p);
			}
		}

		public void SaveToClipboard()
		{
			if (IsEmpty) return;
			using (Bitmap bmp = ToBitmap())
				Clipboard.SetImage(bmp);
		}

		/// <summary>
		/// Loads a project frame: pixels in the format of its Mode, Mode itself and the frame values.
		/// The undo snapshot is kept.
		/// </summary>
		public void LoadFromAxf(AxfData aFrame)
		{
			int fmt = aFrame.Mode >> 1;
			if (fmt == (int)FrameFormats.Raw512)
			{
				// 256x256 bottom-up pixels shown at 512x512
				SetImage(null, 512, 512);
				for (int y = 0; y < 512; y++)
					for (int x = 0; x < 512; x++)
						SetBGR(x, y, aFrame.GetBGR((255 - y / 2) * 256 + x / 2));
			}
			else
				using (MemoryStream ms = new MemoryStream(aFrame.Data))
				using (Bitmap bmp = new Bitmap(ms))
				{
					FromBitmap(bmp);
					if (fmt == (int)FrameFormats.Png_24bit || fmt == (int)FrameFormats.Jpg_24bit)
						SetResolution(bmp.HorizontalResolution / 0.0254, bmp.VerticalResolution / 0.0254);
				}
			if (fmt == (int)FrameFormats.Raw512 || fmt == (int)FrameFormats.Bmp_24bit || fmt == (int)FrameFormats.Bmp_32bit)
				SetResolution(aFrame.BmpHppm, aFrame.BmpVppm);
			Mode = aFrame.Mode;
			frame = aFrame;
			fileName = null;
			values.Ball.Actual = aFrame.prmBallSpd;
			values.Disc.Actual = aFrame.prmDiscSpd;
			values.Load.Actual = aFrame.prmLoad;
			values.Pressure = aFrame.prmCentralP;
			values.Spacer = (int)aFrame.prmSpacerT;
			values.Traction = aFrame.prmTrCoef;
			values.Temperature = aFrame.prmTemp1;
			for (int i = 0; i < values.User.Length; i++) values.User[i] = aFrame.Params[13 + i];
		}

		/// <summary>
		/// Resolution in pixels per metre into DefaultDPMM (per mm) and DefaultRatio (V/H x 1000).
		/// </summary>
		private void SetResolution(double aHppm, double aVppm)
		{
			if (aHppm < 1 || aVppm < 1) return;
			values.DefaultDPMM = (int)Math.Round(aHppm / 1000);
			values.DefaultRatio = (int)Math.Round(1000 * aVppm / aHppm);
		}

		/// <summary>
		/// Stores the pixels into the given frame in the format of Mode>>1; Mode, Data and Size are
		/// set, the frame parameters are left to the caller.
		/// </summary>
		public void SaveToAxf(ref AxfData aFrame)
		{
			int fmt = Mode >> 1;
			int hppm = values.DefaultDPMM * 1000, vppm = values.DefaultDPMM * values.DefaultRatio;
			if (fmt == (int)FrameFormats.Raw512)
			{
				// scaled to 256x256 (nearest raw bytes), packed bottom-up BGR
				aFrame.Data = new byte[AxfData.BmpHdrSize + 256 * 256 * 3];
				aFrame.SetBmpHdr(aFrame.Data.Length, 256, 256, 24, hppm, vppm);
				double sx = width / 256.0, sy = height / 256.0;
				for (int y = 0; y < 256; y++)
					for (int x = 0; x < 256; x++)
						aFrame.SetBGR((255 - y) * 256 + x, GetBGR((int)((x + 0.5) * sx), (int)((y + 0.5) * sy)));
			}
			else if (fmt == (int)FrameFormats.Bmp_24bit || fmt == (int)FrameFormats.Bmp_32bit)
			{
				int bpp = fmt == (int)FrameFormats.Bmp_24bit ? 3 : 4, stride = (width * bpp + 3) & ~3;
				aFrame.Data = new byte[AxfData.BmpHdrSize + stride * height];
				aFrame.SetBmpHdr(aFrame.Data.Length, width, height, bpp * 8, hppm, vppm);
				for (int y = 0; y < height; y++)
					for (int x = 0; x < width; x++)
					{
						int s = y * scan + x * 3, d = AxfData.BmpHdrSize + (height - 1 - y) * stride + x * bpp;
						Buffer.BlockCopy(data, s, aFrame.Data, d, 3);
						if (bpp == 4) aFrame.Data[d + 3] = 255;
					}
			}
			else
				using (Bitmap bmp = ToBitmap())
				using (MemoryStream ms = new MemoryStream())
				{
					bmp.SetResolution(hppm * 0.0254f, vppm * 0.0254f);
					if (fmt == (int)FrameFormats.Jpg_24bit) SaveJpeg(bmp, ms);
					else bmp.Save(ms, ImageFormat.Png);
					aFrame.Data = ms.ToArray();
				}
			aFrame.Mode = Mode;
			aFrame.Size = aFrame.Data.Length;
		}

		#endregion

		#region Grabber

		/// <summary>
		/// Classifies a received packet: a PipeComm.DataInfo header (raw struct bytes) or, after a
		/// BitmapInfo header, its pixel data (DataSize bytes, top-down rows).
		/// </summary>
		public PipeComm.DataTypes ProcessGrabberData(PipeComm aComm)
		{
			int n = aComm.BytesReceived, hs = Marshal.SizeOf(typeof(PipeComm.DataInfo));
			if (grabWaiting && n >= grabInfo.DataSize)
			{
				grabWaiting = false;
				grabData = new byte[grabInfo.DataSize];
				Buffer.BlockCopy(aComm.Data, 0, grabData, 0, grabData.Length);
				if (aComm.CycleActive) aComm.CycleFrames++;
				return PipeComm.DataTypes.BitmapData;
			}
			if (n != hs) return PipeComm.DataTypes.Error;
			GCHandle h = GCHandle.Alloc(aComm.Data, GCHandleType.Pinned);
			PipeComm.DataInfo info = (PipeComm.DataInfo)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(PipeComm.DataInfo));
			h.Free();
			switch (info.DataType)
			{
				case PipeComm.DataTypes.BitmapInfo:
					if (info.Width < 1 || info.Height < 1 || info.DataSize < info.Width * info.Height) return PipeComm.DataTypes.Error;
					grabInfo = info;
					grabWaiting = true;
					aComm.DataSize = Math.Max(info.DataSize, hs);
					break;
				case PipeComm.DataTypes.CycleStart:
					aComm.CycleActive = true;
					aComm.CycleFrames = 0;
					break;
				case PipeComm.DataTypes.CycleEnd:
					aComm.CycleActive = false;
					break;
			}
			return info.DataType;
		}

		/// <summary>
		/// Builds the picture from the last grabbed frame (8, 24 or 32 bits per pixel, B,G,R order).
		/// </summary>
		public bool LoadFromGrabber()
		{
			if (grabData == null) return false;
			int w = grabInfo.Width, h = grabInfo.Height, stride = grabInfo.DataSize / h;
			int bpp = Math.Max(1, Image.GetPixelFormatSize(grabInfo.Format) / 8);
			if (stride < w * bpp) return false;
			SetImage(null, w, h);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int s = y * stride + x * bpp;
					SetBGR(x, y, bpp < 3 ? new TBGR(grabData[s], grabData[s], grabData[s]) : new TBGR(grabData[s], grabData[s + 1], grabData[s + 2]));
				}
			grabData = null;
			Mode = (byte)(Math.Max(0, Math.Min(4, cfg.DefaultFormat)) * 2);
			fileName = null;
			frame = null;
			mask.Reset();
			return true;
		}

		#endregion
	}
}
