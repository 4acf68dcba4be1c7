using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Text;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace Selsanix
{
  //Global messages from "Axl" to different forms
  #region Global messages

  /// <summary>
  /// 
  /// structure holds one row of data inside "AxlCrl.LogMessages" arraylist
  /// 
  /// </summary>
  public struct GlobalMsg
  {
    /// <summary>
    /// One log entry. Type sets its severity, from None (timestamp only) to Fatal.
    /// </summary>
    public MsgTypes Type;
    public string   Text;
    public string   Module;
    public DateTime Time;

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public GlobalMsg(MsgTypes aType, string aText, string aModule, DateTime aTime)
    {
      Type   = aType;
      Text   = aText;
      Module = aModule;
      Time   = aTime;
    }
  }

  /// <summary>
  /// 
  /// structure that defines action order and additional information through delegate
  /// message is send to all forms and form has to decide to react or not depending on "ActionInfo.Type"
  /// 
  /// </summary>
  public struct ActionInfo
  {
    /// <summary>
    /// Every form receives the same ActionInfo and checks Type to decide whether to react. Param
    /// depends on Type.
    /// </summary>
    public Actions Type;
    public object  Param;
    public int     ProgressMax;

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public ActionInfo(Actions aType, object aParam, int aProgressMax)
    {
      Type = aType;
      Param = aParam;
      ProgressMax = aProgressMax;
    }
  }
  #endregion

  //------------------------------------------

  #region Structures & classes

  //Frames processing :
  #region Frames processing

  /// <summary>
  /// 
  /// group info for "FrameDB"
  /// 
  /// </summary>
  public struct FrameFieldInfo
  {
    public string Label;            //display text according to "Axl.Language"
    /// <summary>
    /// A ParamIndex of -1 marks a row with no value, such as a category heading.
    /// </summary>
    public int    ParamIndex;       //index to "AxlFrame.Params[...]" if -1 then no value present in this row
    public bool   Visible;          //option

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public FrameFieldInfo(string aLabel, int aParamIndex, bool aVisible)
    {
      Label      = aLabel;
      ParamIndex = aParamIndex;
      Visible    = aVisible;
    }
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public FrameFieldInfo(string aLabel, int aParamIndex)
    {
      Label      = aLabel;
      ParamIndex = aParamIndex;
      Visible    = true;
    }
  }
  /// <summary>
  /// 
  /// collapsed/expanded flag for "AxlCrl.CollapsedFlags", used in "FrameDB.GetPropertyDescr()"
  /// foldable category and all properties until next category will be excluded from view if "CollapsedInfo.Category == true"
  /// 
  /// </summary>
  public struct CollapsedInfo
  {
    /// <summary>
    /// UniqueId is compared by object identity, so it must be the same instance that was stored.
    /// </summary>
    public object UniqueId;  //unique object identifier e.g. "FrameFieldInfo"
    public string Category;  //identifies data category "Frame - size", "App", "New" ...
    
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public CollapsedInfo(object aUniqueId, string aCategory)
    {
      UniqueId = aUniqueId;
      Category = aCategory;
    }
  }
  #endregion
  
  /// <summary>
  /// 
  /// contains value of current control of type "CrlType" and tag number
  /// (needed to determine which control send message)
  /// 
  /// </summary>
  public struct SenderInfo
  {
    public object Tag;
    public bool   Checked;

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public SenderInfo(object aTag, bool aChecked)
    {
      Tag     = aTag;
      Checked = aChecked;
    }
  }
  /// <summary>
  /// 
  /// structure for X/Y/Z / B/G/R / B/G/R/V values of <see cref="ExMath.Rotation.RotationClass"/>
  /// 
  /// </summary>
  public struct QBGR
  {
    public byte B;
    public byte G;
    public byte R;
    public byte V;
    
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public QBGR(byte B, byte G, byte R, byte V)
    {
      this.B = B;
      this.G = G;
      this.R = R;
      this.V = V;
    }
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public QBGR(byte B, byte G, byte R)
    {
      this.B = B;
      this.G = G;
      this.R = R;
      this.V = 0;
    }
  }
  /// <summary>
  /// 
  /// structure for X/Y/Z / B/G/R / B/G/R/V values of <see cref="ExMath.Rotation.RotationClass"/>
  /// 
  /// </summary>
  public struct LBGR
  {
    public int B;
    public int G;
    public int R;
    public int V;
    
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public LBGR(int B, int G, int R, int V)
    {
      this.B = B;
      this.G = G;
      this.R = R;
      this.V = V;
    }
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public LBGR(int B, int G, int R)
    {
      this.B = B;
      this.G = G;
      this.R = R;
      this.V = 0;
    }
  }
  /// <summary>
  /// 
  /// structure for X/Y/Z / B/G/R / B/G/R/V values of <see cref="ExMath.Rotation.RotationClass"/>
  /// 
  /// </summary>
  public struct SBGR
  {
    public double B;
    public double G;
    public double R;
    public double V;
    
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public SBGR(double B, double G, double R, double V)
    {
      this.B = B;
      this.G = G;
      this.R = R;
      this.V = V;
    }
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public SBGR(double B, double G, double R)
    {
      this.B = B;
      this.G = G;
      this.R = R;
      this.V = 0;
    }
  }
  /// <summary>
  /// 
  /// structure for B/G/R byte values of one frame pixel
  /// 
  /// </summary>
  public struct TBGR
  {
    public byte B;
    public byte G;
    public byte R;

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public TBGR(byte B, byte G, byte R)
    {
      this.B = B;
      this.G = G;
      this.R = R;
    }
  }
  /// <summary>
  /// 
  /// structure for (X, Y) and (U, V) values of <see cref="Optical.OpticalClass"/>
  /// 
  /// </summary>
  public struct PointD
  {
    /// <summary>
    /// Plain double-precision pair, unlike System.Drawing.PointF, which holds float.
    /// </summary>
    public double X;
    public double Y;

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public PointD(double aX, double aY)
    {
      X = aX;
      Y = aY;
    }
  }
  /// <summary>
  ///
  /// input parameter for "Rotation.Resize", scales or enlarge images
  /// Type: ResizeHalf, ResizeZoomOut, ResizeStretch, ResizeTo
  /// Ratio: only for ResizeZoomOut (ratio to change size), Width/Height are ignored
  /// Width/Height: only for ResizeStretch or ResizeTo (destination)
  /// 
  /// </summary>
  public struct ResizeInfo
  {
    public ResizeTypes Type;
    public double      Ratio;
    public int         Width;
    public int         Height;

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public ResizeInfo(ResizeTypes aType, double aRatio)
    {
      // Width and Height are zeroed because only Ratio applies to this resize type.
      Type       = aType;
      Ratio      = aRatio;
      Width      = Height = 0;
    }
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public ResizeInfo(ResizeTypes aType, int aWidth, int aHeight)
    {
      // Ratio is zeroed because only the destination size applies to this resize type.
      Type       = aType;
      Ratio      = 0;
      Width      = aWidth;
      Height     = aHeight;
    }
  }
  /// <summary>
  /// 
  /// container for .axc file contents
  /// 
  /// </summary>
  public class AxcData
  {
    public DateTime Modified;  //date/time of last change
    public int[]    Reserved;  //[4] reserved
    public int      Elasticity;//(valid 1000..8000) elasticity (sprezystosc) (Pa)  
    public int      EtaX1000;  //(valid 1..1000) light polarisation factor 
    public int      AlphaX100; //(valid 0..9000) piezo-optic constant, angle (degree)
    public int      WaveLength;//(valid 400..750) light wavelength (nm) 
    public int      IndexX1000;//(valid 0..3000) light refraction index
    public int      PhaseX100; //(valid 0..36000) if >0.0 then phase shift
    public SBGR[]   A;         //[31] BGR base color calibration array
    public SBGR[]   B;         //[31] BGR result color calibration array
  }
  /// <summary>
  /// 
  /// container for .axf file contents
  /// 
  /// </summary>
  public class AxfData
  {
    public string   Description;    //frame description
    public int      Size;           //full size in bytes
    /// <summary>
    /// Mode also controls the logical size in GetThumbnail: modes 0 and 1 double both dimensions.
    /// </summary>
    public byte     Mode;           //frame size: 0="1024(Half)x1024", 1="1024x512", 2="1024x3072(2:3:1)", 3="1024x1024"
    public byte     Valid;          //bit-32 is valid: 0 = no, 1 = yes
    public DateTime Modified;       //frame date/time of creation/last change
    public byte[]   Data;           //bmp header + Image data
    /// <summary>
    /// These offsets match the fields written by SetBmpHdr: width at 18, height at 22, horizontal
    /// ppm at 38 and vertical ppm at 42. Data must hold at least the 54-byte header.
    /// </summary>
    public int      BmpWidth  { get { return BitConverter.ToInt32(Data, 18); } } //width value from bmp header
    public int      BmpHeight { get { return BitConverter.ToInt32(Data, 22); } } //height value from bmp header
    public int      BmpHppm   { get { return BitConverter.ToInt32(Data, 38); } } //hppm value from bmp header
    public int      BmpVppm   { get { return BitConverter.ToInt32(Data, 42); } } //vppm value from bmp header

    private int     width, height;
    /// <summary>
    /// Width and Height stay 0 until GetThumbnail has been called, because only that method sets
    /// them.
    /// </summary>
    public int      Width  { get { return width; } }  //logical width according to mode
    public int      Height { get { return height; } } //logical height according to mode
    
    //user parameters 0x20...0x37
    public double[] Params = new double[20];  //user param array

    //user shortcuts
    public double prmMaskCntX     { get { return Params[0]; } set { Params[0] = value; } }   //X mask center (um)
    public double prmMaskCntY     { get { return Params[1]; } set { Params[1] = value; } }   //Y mask center (um)
    public double prmMaskAngle    { get { return Params[2]; } set { Params[2] = value; } }   //mask rotation angle
    public double prmBallSpd      { get { return Params[3]; } set { Params[3] = value; } }   //testoidu speed (mm/s)
    public double prmDiscSpd      { get { return Params[4]; } set { Params[4] = value; } }   //disc speed (mm/s)
    public double prmLoad         { get { return Params[5]; } set { Params[5] = value; } }   //testoidu load (N)
    public double prmCentralT     { get { return Params[6]; } set { Params[6] = value; } }   //central thickness (nm)
    public double prmMinT         { get { return Params[7]; } set { Params[7] = value; } }   //minimal thickness (nm)
    public double prmMinVert      { get { return Params[8]; } set { Params[8] = value; } }   //vertical distance of minimal thickness (mm)
    public double prmCentralP     { get { return Params[9]; } set { Params[9] = value; } }   //central pressure (MPa)
    public double prmSpacerT      { get { return Params[10]; } set { Params[10] = value; } } //spacer temperature (Celsius deg)
    public double prmTrCoef       { get { return Params[11]; } set { Params[11] = value; } } //traction coefficient
    public double prmTemp1        { get { return Params[12]; } set { Params[12] = value; } } //temperature (deg C) //0x58
    public double prmTemp2        { get { return Params[13]; } set { Params[13] = value; } } //second temperature (deg C) 
    public double prmEntrV        { get { return Params[14]; } set { Params[14] = value; } } //entrain velocity (m/s)
    public double prmSlidingV     { get { return Params[15]; } set { Params[15] = value; } } //sliding velocity (m/s)
    public double prmForceX       { get { return Params[16]; } set { Params[16] = value; } } //force X (N)
    public double prmForceY       { get { return Params[17]; } set { Params[17] = value; } } //force Y (N)
    public double prmReserved1    { get { return Params[18]; } set { Params[18] = value; } } //... reserved
    public double prmReserved2    { get { return Params[19]; } set { Params[19] = value; } } //0x78

    /// <summary>
    /// Pixel data starts right after this header. The value must equal the data offset written in
    /// SetBmpHdr.
    /// </summary>
    public static int BmpHdrSize = 54;  //BMP header size (bytes)
    public static int ThumbSize = 128;  //preview thumbnail size (pixels)
    
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public AxfData()
    {
      // Width and Height become valid only after GetThumbnail.
      width = height = 0;
    }
    /// <summary>
    /// 
    /// read BGR at index (0.../Width*Heigth-1...) in frame buffer
    /// 
    /// </summary>
    public TBGR GetBGR(int aIndex)
    {
      // Pixels are read as packed 3-byte B,G,R triples starting after the header, with no per-row
      // padding. For example, index 10 reads bytes 84, 85 and 86.
      int z = BmpHdrSize + (aIndex * 3);
      return new TBGR(Data[z], Data[z+1], Data[z+2]);
    }
    /// <summary>
    /// 
    /// write BGR at index (0.../Width*Heigth-1...) in frame buffer
    /// 
    /// </summary>
    public void SetBGR(int aIndex, TBGR aBGR)
    {
      // Uses the same addressing as GetBGR, so index 10 writes bytes 84..86. An index past the
      // buffer throws.
      int z = BmpHdrSize + (aIndex * 3);
      Data[z]   = aBGR.B;
      Data[z+1] = aBGR.G;
      Data[z+2] = aBGR.R;
    }
    /// <summary>
    /// 
    /// if mode is changed then size of image data also changes
    /// 
    /// </summary>
    public void SetBmpHdr(int aSize, int aWidth, int aHeight, int aBpp, int aHppm, int aVppm)
    {
      // 0x4D42 is stored little-endian as the bytes 'B' then 'M'. Data must already be allocated
      // to at least 54 bytes.
      Array.Copy(BitConverter.GetBytes((ushort)0x4D42),0, Data, 0, 2);  //signature "BM"
      Array.Copy(BitConverter.GetBytes((uint)aSize),   0, Data, 2, 4);  //size in bytes
      Array.Copy(BitConverter.GetBytes((uint)0),       0, Data, 6, 4);  //reserved
      // The pixel data offset of 54 equals BmpHdrSize, so GetBGR/SetBGR and image loaders agree on
      // where the pixels start.
      Array.Copy(BitConverter.GetBytes((uint)BmpHdrSize),      0, Data, 10, 4); //offset to data
      // 40 is the size of the info header that follows, which gives 14 + 40 = 54 bytes in total.
      Array.Copy(BitConverter.GetBytes((uint)40),      0, Data, 14, 4); //header size (following)
      Array.Copy(BitConverter.GetBytes((uint)aWidth),  0, Data, 18, 4); //width in pixels
      Array.Copy(BitConverter.GetBytes((uint)aHeight), 0, Data, 22, 4); //height in pixels
      Array.Copy(BitConverter.GetBytes((ushort)1),     0, Data, 26, 2); //one plane
      Array.Copy(BitConverter.GetBytes((ushort)aBpp),  0, Data, 28, 2); //color bits per pixel
      Array.Copy(BitConverter.GetBytes((uint)0),       0, Data, 30, 4); //compression
      Array.Copy(BitConverter.GetBytes((uint)0),       0, Data, 34, 4); //image size (for compression)
      Array.Copy(BitConverter.GetBytes((uint)aHppm),   0, Data, 38, 4); //hor. pixels per meter
      Array.Copy(BitConverter.GetBytes((uint)aVppm),   0, Data, 42, 4); //ver. pixels per meter
      Array.Copy(BitConverter.GetBytes((uint)0),       0, Data, 46, 4); //colors used
      Array.Copy(BitConverter.GetBytes((uint)0),       0, Data, 50, 4); //important colors
    }
    /// <summary>
    /// 
    /// make small bitmap copy (128x96..128x128) of <see cref="AxlCrl.ImageData"/>
    /// 
    /// frame resolution depends on <see cref="Mode"/> 4/1/2/3: 1024x1024 1024x512 (2:3:1 = 1024+1536+512) 1024x1024
    /// so thunbnail is mode-invariant: scaled down and small enough to display in frame list
    /// 
    /// </summary>
    public Bitmap GetThumbnail()
    {
      Bitmap aThumb = null;
      
      // Image.FromStream needs the stream to stay open while the image is in use. The nested
      // usings close the stream only after drawing.
      using(MemoryStream aStream = new MemoryStream(Data))
      {
        using(Image aImg = Image.FromStream(aStream))
        {
          // This sets the logical size as a side effect. For Mode 0 or 1 a stored 1024x512 image
          // reports 2048x1024.
          width = aImg.Width * (Mode < 2 ? 2 : 1);//logical width: doubled if Mode<2
          height = aImg.Height * (Mode < 2 ? 2 : 1);//logical height: doubled if Mode<2
          
          // The longer side is scaled to ThumbSize. For example, 1024x512 gives a ratio of 2 and a
          // 128x64 thumbnail, and 1024x3072 gives 0.333 and 42x128.
          float fsz = (float)aImg.Width / aImg.Height;//width-height ratio
          int w = fsz < 1 ? (int)(ThumbSize * fsz) : ThumbSize; //scaled width
          int h = fsz > 1 ? (int)(ThumbSize / fsz) : ThumbSize; //scaled height

          // The thumbnail is a drawn copy, so it remains valid after the source image and stream
          // are disposed.
          aThumb = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppRgb); //thunmnail 128x128..96
          using(Graphics aGrph = Graphics.FromImage(aThumb))
          {
            aGrph.DrawImage(aImg, new Rectangle(0, 0, w, h));
          }
        }
      }
      return aThumb;
    }
  }
  /// <summary>
  /// 
  /// bias and multiplier strings for (json) conversion of string to floating point number
  /// 
  /// </summary>
  public class ConversionInfo
  {
    public string Bias;       //"Const" string
    public string Multiplier; //"Multiplier" string

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public ConversionInfo()
    {
      // Null means no bias or multiplier string is set.
      Bias = null;
      Multiplier = null;
    }
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public ConversionInfo(string aBias, string aMultiplier)
    {
      Bias       = aBias;
      Multiplier = aMultiplier;
    }
  }
  /// <summary>
  /// 
  /// class holds current state of evaluation range markers on graph
  /// 
  /// </summary>
  public class EvalRange
  {
    public Rectangle Rect1; //rect of first marker (upper, red)
    public Rectangle Rect2; //rect of second marker (lower, blue)
    public bool Hover1;     //mouse over marker1 without clicking
    public bool Hover2;     //mouse over marker2 without clicking
    public bool Drag1;      //mouse button is clicked on marker1, waiting for mouse release event
    public bool Drag2;      //mouse button is clicked on marker2, waiting for mouse release event
    public int Value1;      //value under marker 1 right edge
    public int Value2;      //value under marker 2 right edge
    public bool Active1 { get { return (Hover1 || Drag1); } } //either hover or drag
    public bool Active2 { get { return (Hover2 || Drag2); } } //either hover or drag
    
    private int minRange = 10;//minimal data segment

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public EvalRange()
    {
      // Both markers start as 5x5 rectangles at the origin until the graph positions them.
      Rect1 = Rect2 = new Rectangle(0, 0, 5, 5);
      Hover1 = Hover2 = Drag1 = Drag2 = false;
      Value1 = Value2 = 0;
    }
    /// <summary>
    /// 
    /// Drag1/2 is true if during mouse click on mouse pointer is on marker1/marker2, waiting for mouse release event
    /// Drag1/2 moves aValue with mouse and sets related Value1/2 
    /// Hover1/2 indicates mouse pointer ownership of marker1/marker2
    /// during movement either hover or drag can be true for one marker not both
    /// calculate "singular rects" for graph to indicate which value is under mouse
    /// 
    ///          ——— mouse
    ///          |
    ///  ∆Value——|———— Rect1 → value only under right side of triangle
    ///          | ∆Rect ───── Rect1.Width
    ///          |     |
    ///  ∆Value——|———— Rect2
    ///          |
    ///          ——— mouse
    /// 
    /// </summary>
    public bool CheckMouseMove(MouseEventArgs e, int aValue)
    {
      bool aChanged = false;
      // The upper marker is drawn upward from Rect1.Top, so its hit area extends upward. The +1
      // width and offset include the border line.
      Rectangle aUpper = new Rectangle(Rect1.Left, Rect1.Top - Rect1.Height + 1, Rect1.Width + 1, Rect1.Height);
      // The lower marker is drawn downward from Rect2.Top, so its hit area starts at Top.
      Rectangle aLower = new Rectangle(Rect2.Left, Rect2.Top, Rect2.Width + 1, Rect2.Height);

      if(aUpper.Contains(e.Location))
      {
        if(!Hover1)
        {
          Hover1 = true;
          aChanged = true;
        }
      }
      else
      {
        if(Hover1)
        {
          Hover1 = false;
          aChanged = true;
        }
      }
      // While dragging, the marker follows aValue even when the pointer has left its hit area.
      if(Drag1)//move and frame correction
      {
        Value1 = aValue;
        // Value1 is kept at least minRange above Value2. For example, with Value2 = 40, dragging
        // to 45 gives Value1 = 50.
        if(Value1 < Value2 + minRange) 
        {
          Value1 = Value2 + minRange;
        }
        aChanged = true;
      }

      if(aLower.Contains(e.Location))
      {
        if(!Hover2)
        {
          Hover2 = true;
          aChanged = true;
        }
      }
      else
      {
        if(Hover2)
        {
          Hover2 = false;
          aChanged = true;
        }
      }
      if(Drag2)//move and frame correction
      {
        Value2 = aValue;
        // This mirrors the rule above: Value2 stays at least minRange below Value1. With Value1 =
        // 50, dragging to 48 gives 40.
        if(Value2 > Value1 - minRange) 
        {
          Value2 = Value1 - minRange;
        }
        aChanged = true;
      }
      // True means hover or value state changed and the graph needs a redraw.
      return aChanged;
    }
    /// <summary>
    /// 
    /// draw one of up/down triangle marker of evaluation range onto destination rect
    ///  
    /// </summary> 
    public void DrawTriangleMark(Graphics aGrph, Rectangle aRect, SolidBrush aBrush, Color aForeColor, Color aBackColor, bool aUp)
    {
      // The brush is shared and its colour is changed here, so callers must not rely on its
      // previous colour.
      aBrush.Color = aForeColor;

      //big isocele rectangular triangle
      for(int h = 0; h < aRect.Height; h++)
      {
        // Row h is Height-h pixels wide, left-aligned, which gives a right triangle. With aUp,
        // rows grow upward from Top, otherwise downward.
        aGrph.FillRectangle(aBrush,
          aRect.Left,
          aRect.Top + (aUp ? -h : h),
          aRect.Height - h,
          1);
      } //for h
      //border
      aBrush.Color = aBackColor;
      // A one-pixel line in the back colour, placed just outside the wide edge of the triangle,
      // separates it from the graph.
      aGrph.FillRectangle(aBrush, aRect.Left, aRect.Top + (aUp ? 1 : -1), aRect.Height + 1, 1);
    }
  }
  /// <summary>
  /// 
  /// one row of Frame Info database (<see cref="FrameDB"/>)
  /// 
  /// </summary>
  public class FrameDBRow
  {
    public AParam Param;      //display text according to "Axl.Language", measurement unit, flag if value is selected for range (like measurement)
    public bool RangeFrom;    //range upper edge is user defined
    public bool RangeTo;      //range lower edge is user defined
    public double ValueFrom;  //lower edge value for range
    public double ValueTo;    //upper edge value for range

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public FrameDBRow(AParam aParam, double aValueFrom, double aValueTo)
    {
      Param     = aParam;
      // Both range edges are off by default, so the filter matches all frames until the user
      // enables an edge.
      RangeFrom = RangeTo = false; //default: all frames
      ValueFrom = aValueFrom;
      ValueTo   = aValueTo;
    }
  }
  /// <summary>
  /// 
  /// parameter database: display name, measurement unit, operators and range(s) for each "Paramater".
  /// data are used for frame query related filter dialog controls, "range from" are frames with the
  /// highest values
  /// 
  /// </summary>
  public class FrameDB
  {
    public int Select;    //select value from Loader = 0, sensor = 1, processing = 2
    public int From;      //"Range from single" = 0, "Range from" = 1
    public List<FrameDBRow> Rows; //[Axf.PARAM_COUNT(32)] array of  description, unit, value is selected for range flag, range from and to 

    /// <summary>
    /// Only one level of backup is kept. Each CreateBackup replaces the previous one.
    /// </summary>
    public FrameDB backup;//for cancel/ok operation

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public FrameDB()
    {
      Select = From = 0;
      Rows = new List<FrameDBRow>(); //Axf.PARAM_COUNT + 2 cover both parameters and range from data
      backup = null;
    }
    /// <summary>
    /// 
    /// create backup of whole FrameDB
    /// 
    /// </summary>
    public void CreateBackup()
    {
      backup = new FrameDB();
      // CopyFrom is used instead of assigning this instance, so later edits do not change the
      // backup.
      backup.CopyFrom(this);
    }
    /// <summary>
    /// 
    /// check if backup is present and Restore if ok, add message if backup is missing
    /// 
    /// </summary>
    public void RestoreBackup()
    {
      if(backup != null)
      {
        CopyFrom(backup);
      }
      else
      {
        Tools.AddMsg(MsgTypes.Error, "FrameDB: No backup created, cannot restore data");
      }
    }
    /// <summary>
    /// 
    /// copy all fields of "aSrc" to current
    /// use for backup/restore functionality
    /// 
    /// </summary>
    private void CopyFrom(FrameDB aSrc)
    {
      Select = aSrc.Select;
      From   = aSrc.From;
      // Rows are rebuilt as new objects, so editing restored rows leaves the backup intact. The
      // Param reference itself is shared, not copied.
      Rows.Clear();
      FrameDBRow aRow;
      foreach(FrameDBRow row in aSrc.Rows)
      {
        aRow = new FrameDBRow(row.Param, row.ValueFrom, row.ValueTo);
        aRow.RangeFrom = row.RangeFrom;
        aRow.RangeTo   = row.RangeTo;
        Rows.Add(aRow);
      }
    }
  }
  /// <summary>
  /// 
  /// 3D to 2D render class with provisions for position, rotation, and zoom of object
  /// 
  /// </summary>
  public class Camera3D
  {
    //Position & rotation attributes
    private double xpos, ypos, zpos;
    private double xrot, rxsin, rxcos;
    private double yrot, rysin, rycos;
    private double zrot, rzsin, rzcos;
    private double zoom;
    private PointF cnt;

    //Accessors
    public double XPos { get { return xpos; } set { xpos = value; } }
    public double YPos { get { return ypos; } set { ypos = value; } }
    public double ZPos { get { return zpos; } set { zpos = value; } }
    public double Zoom { get { return zoom; } set { zoom = value; } }
    public PointF Center { get { return cnt; } set { cnt = value; } }
    public double XRot { 
        get { return xrot; }
        set { 
            // C# % keeps the sign of the value, so negatives are shifted into 0..360. For example,
            // -30 becomes 330.
            xrot = value % 360;
            if(xrot < 0) 
            {
              xrot += 360;
            }
            // Sine and cosine are cached here so that Get2D does no trigonometry per point.
            rxsin = Math.Sin(xrot / 180 * Math.PI);
            rxcos = Math.Cos(xrot / 180 * Math.PI);
        }
    }
    public double YRot { 
        get { return yrot; }
        set { 
            yrot = value;
            // Tilt is clamped to 0..90 degrees. For example, 120 is stored as 90.
            if(yrot < 0)  
            {
              yrot = 0;
            }
            if(yrot > 90) 
            {
              yrot = 90;
            }
            rysin = Math.Sin(yrot / 180 * Math.PI);
            rycos = Math.Cos(yrot / 180 * Math.PI);
        }
    }
    public double ZRot { get { return zrot; }
      set { 
            zrot = value;
            // ZRot goes to Sin/Cos unchanged, so it is used as radians, without wrapping or
            // clamping.
            rzsin = Math.Sin(zrot);
            rzcos = Math.Cos(zrot);
        }
    }

    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    public Camera3D(double aXPos, double aYPos, double aZPos)
    {
      xpos = aXPos;
      ypos = aYPos;
      zpos = aZPos;
    }
    /// <summary>
    /// 
    /// transforms 3D point to 2D point
    /// uses rotation and then translation
    /// 
    /// </summary>
    public PointF Get2D(double X, double Y, double Z)
    {
      // The point is rotated in the x-y plane by XRot, then in the x-z plane by ZRot, then in the
      // y-x plane by YRot.
      double x2 = rxcos * X - rxsin * Y;
      double y2 = rxsin * X + rxcos * Y;
      double z3 = rzcos * x2 + rzsin * Z;
      double x3 = rzcos * Z - rzsin * x2;
      double y3 = rycos * y2 - rysin * x3;
      double z4 = rysin * y2 + rycos * x3;
      // Perspective projection from the camera position. When y3 equals zpos the denominator is 0
      // and the result is infinite.
      double xdist = (xpos * (y3) - z3 * zpos) / (y3 - zpos);
      double ydist = (ypos * (y3) - z4 * zpos) / (y3 - zpos);

      // Screen Y grows downward, so projected Y is subtracted from the centre.
      return new PointF(cnt.X + (float)(xdist * zoom),
                        cnt.Y - (float)(ydist * zoom));
    } 
    /// <summary>
    /// 
    /// Load rotation string from .ini, takes into account current culture info 
    /// 
    /// </summary>
    public void LoadRotation(string aXRot, string aYRot, string aZRot)
    {
      CultureInfo aCulture = Thread.CurrentThread.CurrentCulture;
      // The invariant culture makes '.' the decimal separator in the .ini whatever the user's
      // locale. The finally block restores the culture even if Convert throws.
      Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
      try
      {
        // A null string leaves that angle unchanged. The setters apply wrapping and clamping to
        // the loaded value.
        if(aXRot != null) XRot = Convert.ToDouble(aXRot);
        if(aYRot != null) YRot = Convert.ToDouble(aYRot);
        if(aZRot != null) ZRot = Convert.ToDouble(aZRot);
      }
      finally
      {
        Thread.CurrentThread.CurrentCulture = aCulture;
      }
    }
    /// <summary>
    /// 
    /// Save rotation string to .ini, takes into account current culture info 
    /// 
    /// </summary>
    public void SaveRotation(ref string aXRot, ref string aYRot, ref string aZRot)
    {
      CultureInfo aCulture = Thread.CurrentThread.CurrentCulture;
      Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
      try
      {
        // Only non-null references are written, so a caller passes null for an angle it does not
        // want saved. Values are written with three decimals, for example "45.000".
        if(aXRot != null) aXRot = String.Format("{0:0.000}", XRot);
        if(aYRot != null) aYRot = String.Format("{0:0.000}", YRot);
        if(aZRot != null) aZRot = String.Format("{0:0.000}", ZRot);
      }
      finally
      {
        Thread.CurrentThread.CurrentCulture = aCulture;
      }
    }
  }
  /// <summary>
  /// 
  /// Receive event from "pannableDepthViewer" panel
  /// then form calls procedure FormMouseWheel to resize panel
  /// 
  /// </summary>
  public class GlobalMessageFilter: IMessageFilter
  {
    /// <summary>
    /// 
    /// <returns>control of type "MesureEditorCrl", event provider</returns>
    /// 
    /// </summary>
    private object sender = null;
    public object Sender { 
      get { return sender; }
      set { sender = value; }
    }
    
    private MouseWheelEventHandler w;
    public event MouseWheelEventHandler MouseWheel
    {
      // Synchronized accessors lock the instance, so handlers can be added and removed from
      // several threads.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add    { w += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { w -= value; }
    }
    /// <summary>
    /// 
    /// Raises the MouseWheel event
    /// 
    /// </summary>
    private void OnMouseWheel(MouseWheelEventArgs e) 
    {
      //OS forces processing of next wheel event, report has to call formula "ReportCrl.UpperRowRange" to synchronize Graph and Help pane
      e.Handled = false;
      if (w != null) { w(sender, e); }
    }
    public bool PreFilterMessage(ref Message m)
    {
      // Filtering is active only while Sender is set. 0x20A is the wheel message.
      if (sender != null && (m.Msg == 0x20A/*WM_MOUSEWHEEL*/)) 
      {
        // The high word of wParam holds the signed wheel delta, usually a multiple of 120. The
        // cast to short keeps negative (down) scrolls negative.
        short delta = (short)(m.WParam.ToInt32() >> 16);
        MouseWheelEventArgs e = new MouseWheelEventArgs(delta);
        OnMouseWheel(e);
        if (e.Handled)
        {
          // Returning true removes the message from the queue, so the focused control never sees
          // it.
          return true;
        }
      }
      return false;
    }
  }
  /// <summary>
  /// 
  /// Mouse wheel event feedback
  /// 
  /// </summary>
  public class MouseWheelEventArgs
  {
    private int delta;
    private bool handled;
    public int Delta { get { return delta; } }
    public bool Handled { 
      get { return handled; }
      set { handled = value; }
    }
    
    /// <summary>
    /// 
    /// constructor
    /// 
    /// </summary>
    /// <param name="aDelta">scroll delta</param>
    public MouseWheelEventArgs(int aDelta) 
    {
      delta = aDelta;
      handled = false;
    }
  }
  /// <summary>
  /// 
  /// contains all picture parameters from "AxlCrl" with default values,
  /// additional measurements and statistical data from testrig or GPD program
  /// 
  /// </summary>
  public class PictureValues
  {
    public int    Time;      //(ms) hour/minute/second
    public int    Wait;      //(ms) hour/minute/second
    public double Ratio;     //(dimensionless) hardware mode 0.125/0.25/0.5/1/2/4/8 
    public double Pressure;  //(MPa) central pressure
    public double Termostat; //(°C) testrig setup
    public double Temperature;//(°C) image file
    public int    Spacer;    //(mm) active width of wear track, rectangular surface
    public double Traction;  //(N) -> Traction/Load = Coefficient
    
    public BallInfo Ball = new BallInfo(); //ball size, from optical testrig, gpd program or default (2.54/3.25/4.0)
    public BallInfo Disc = new BallInfo(); //disc size, from optical testrig, gpd program or default
    public BallInfo Load = new BallInfo(); //(N) testoidu load, from optical testrig, gpd program or default
    
    public int DefaultDPMM  = 1000; //default 1000dpmm X/Y phisical resolution (dpmm)
    public int DefaultRatio = 1000; //default 1000 X/Y full size image size resolution
    
    public double[] User = new double[7]; //user variables
  }
  /// <summary>
  /// 
  /// phisical size of testoids, size is accessed through "AxlCrl" program "OpticalTestRig"
  /// or via "INI" file (during GPD program procesing) or default values
  /// 
  /// </summary>
  public class BallInfo
  {
    public int Start;     //(mm) start
    public int Limit;     //(mm) limit
    public int Increment; //(mm) minimal step
    public double Actual; //(mm) actual displacement
    public double Real;   //(mm) real displacement
    public int Radius;    //(mm) sphere radius (0 (default) if surface is rectangular, ball 5mm, disc radius and length)
    public int Ellipticity;//(%) 1 = circle, 2 = cylinder, 3 = crowned cylinder, 0 = default (1)
  }
  /// <summary>
  /// 
  /// contains flags that user has changed, "AxlCrl.FrameValues.CopyFrom()" overrides existing data in "AxlCrl.ImageData"
  /// exceptions: "AxlCrl.ImageMode", "AxlCrl.PixelsPerMetter.X", "AxlCrl.PixelsPerMetter.Y", "AxlCrl.RecalcRatio",
  /// "AxlCrl.LoadTemperature" override "PictureValues"
  /// 
  /// </summary>
  public class FrameValues
  {
    public bool CenterX;   //X mask center
    public bool CenterY;   //Y mask center
    public bool CenAngle;  //mask rotation angle Angle1
    public bool BallSpd;   //ball speed
    public bool DiscSpd;   //disc speed
    public bool Load;      //load
    public bool CentralT;  //region thickness
    public bool MinT;      //minimal thickness
    public bool MinVert;   //min region vertical
    public bool CentralP;  //central pressure
    public bool SpacerT;   //spacer temperature
    public bool ThCenT;    //min region central temperature
    public bool ThMinT;    //min region min temperature
    public bool TrCoef;    //traction coefficient
    public bool Temp1;     //temperature 1
    public bool Temp2;     //temperature 2
    public bool EntrV;     //entrain velocity
    public bool SlidingV;  //sliding velocity
    public bool ForceX;    //force X
    public bool ForceY;    //force Y
    public bool Reserved1; //reserved1
    public bool Reserved2; //reserved2
  }
  /// <summary>
  /// 
  /// fields from original GPE status bar, displayed on RotCrl.StatusStrip:
  /// resolution, central X/Y/Rad/Ang, colors, central ang/thick/load,
  /// contact min/mid/max, calculated traction and coefficient, temperature, U1...U7
  /// 
  /// </summary>
  public class StatusFields
  {
    public int Resolution; //pixels per meter, calculated from all available resolution related values
    public int CursorX;   //(pix) X offset to image center
    public int CursorY;   //(pix) Y offset to image center
    public int CursorRad; //(pix) distance to image center
    public int CursorAng; //(deg) angle to image center
    public double Color1; //RGB #1
    public double Color2; //RGB #2
    public double Color3; //RGB #3
    public int CenterX;   //(pix) X offset to image center
    public int CenterY;   //(pix) Y offset to image center
    public int CenterRad; //(pix) distance to image center
    public double CenterAng; //(deg) angle to image center
    public double ThickMin;  //(nm) min thickness
    public double ThickCnt;  //(nm) center thickness (empty if min is active)
    public double ThickAct;  //(nm) min or center
    public double Load;   //(N)
    public double Ball;   //(mm) ball speed
    public double Disc;   //(mm) dsic speed
    public double Ratio;  //speed ratio
    public double Traction; //traction
    public double Spacer; //(mm) spacer contact length
    public double Temperature;
    public double U1;
    public double U2;
    public double U3;
    public double U4;
    public double U5;
    public double U6;
    public double U7;
  }
  #endregion
  
  //Gauss.pas block
  #region Gauss class

  /// <summary>
  /// 
  /// Gauss3.pas conversion
  /// 
  /// </summary>
  public static class Gauss
  {
    private static int glimit;
    private static double[,] m;
    private static double determinant;
    private static double[] res;
    private static int glevel;

    /// <summary>
    /// Level is the number of equations. M uses 1-based rows 1..Level and columns 1..Level+1, where
    /// the last column is the right-hand side.
    /// </summary>
    public static int Level { get { return glevel; } set { glevel = value; } }
    public static double[,] M { get { return m; } set { m = value; } }
    public static double[] Res { get { return res; } }
    
    static Gauss()
    {
      // Row and column 0 are unused because indices are 1-based. The extra column holds the
      // right-hand side, so up to 50 equations fit.
      glimit = 50;
      m = new double[glimit + 1, glimit + 2];
      res = new double[glimit + 1];
      determinant = 0;
      glevel = 0;
    }
    /// <summary>
    /// 
    /// similar to Gauss3.pas
    /// 
    /// </summary>
    public static double Recalc()
    {
      double tmp;
      int sign = 1;

		  //transformation matrix to triangular
		  for(int k = 1; k <= glevel - 1; k++)
		  {
			  // i1 = 0 means no larger pivot was found below row k, so no rows are swapped.
			  int i1 = 0;
        tmp = Math.Abs(m[k, k]);
        for(int j = k + 1; j <= glevel; j++)
        {
          if(Math.Abs(m[j, k]) > tmp)
          {
            tmp = Math.Abs(m[j, k]);
            i1 = j;
          }
        }
        if(i1 > 0)
        {
          sign = -sign;
          for(int j = 1; j <= glevel + 1; j++)
          {
            double tmp1 = m[k, j];
            m[k, j] = m[i1, j];
            m[i1, j] = tmp1;
          }
        }
        for(int i = k; i <= glevel - 1; i++)
        {
          // The factor that cancels column k in the row below. Adding that multiple of row k
          // eliminates it.
          tmp = m[i + 1, k] / m[k, k];
          tmp = -tmp;
          for(int j = k; j <= glevel + 1; j++)
          {
            m[i + 1, j] = m[i + 1, j] + m[k, j] * tmp;
          }
        } //for i
      } //for k
      //calculation of determinat
      determinant = sign * m[1, 1];
      // After elimination the matrix is triangular, so the determinant is taken as the product of
      // the diagonal, with the sign set by the row swaps.
      for(int i = 2; i <= glevel; i++)
      {
        determinant *= m[i, i];
      }
		  // When the determinant is 0, Res keeps the values from the previous call.
		  if(determinant != 0)
      {
        // Back substitution from the last row upward, each step using the results already found
        // below it.
        res[glevel] = m[glevel, glevel + 1] / m[glevel, glevel];
        for(int k = glevel - 1; k >= 1; k--)
        {
          tmp = 0;
          for(int j = k + 1; j <= glevel; j++)
          {
            tmp += res[j] * m[k, j];
          }
          res[k] = (m[k, glevel + 1] - tmp) / m[k, k];
        }
      } //if (d <> 0)
      return determinant;
    }
  }
  #endregion
}
