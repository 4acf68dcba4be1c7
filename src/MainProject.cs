/*
 * Keeps one measurement project in memory: header fields, a calibration record of Fourier
 * coefficients and a list of frames. It moves that project to and from a binary file. SetDefaults
 * fills a new instance, Load replaces everything from a file and Save writes the same layout back,
 * while LoadAxc and SaveAxc exchange only the calibration block. ApplyFrameSelector marks frames
 * valid or rejected by testing their parameters against the FrameDB rows built by InitFrameValues.
 * The grid column choice is kept as a bitmask in the shared user config, read and written by the
 * values menu methods, which also switch parameter visibility.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace Selsanix
{
	/// <summary>
	/// Load and Save report through the worker passed to them as an argument, while SetProgress and
	/// ProgressCommand use the one given to the constructor.
	/// </summary>
	public class MainProject
	{
		// runtime variables
		private int							progress;		// progress in %
		/// <summary>
		/// Factor that turns a step count into percent; it stays 1 until InitProgress sets it.
		/// </summary>
		private double						progressMult;	// progress multiply in %

		// background worker
		private BackgroundWorker			worker;

		// calibration params
		private FrameValues					frameValues;	// frame values db instance
		/// <summary>
		/// Holds the selector rows and the From and Select modes read by ApplyFrameSelector.
		/// </summary>
		private FrameDB						frameDB;		// frame selector db instance

		// params from database
		private AParamList					prmsValues;		// parameters descriptions of frame values

		// public project values
		private bool						changed = false;// project changed flag
		public string						FileName;		// project full file name
		public string						Title;			// project title = file name without path and ext
		public string						Description;	// project description
		public byte							Version;		// project version
		public DateTime						Modified;		// date of the last save
		/// <summary>
		/// Frame count in the file header; Load accepts only 1 to 2000, and Save sets it from
		/// Axf.Count.
		/// </summary>
		public Int32						Count;			// frame count in the set
		public AxcData						Axc;			// calibration record
		public List<AxfData>				Axf;			// frames collected

		// public project properties
		public bool							Changed			{ get { return changed; } set { changed = value; } }

		// public project object properties
		public int							Progress		{ get { return progress; } }
		public BackgroundWorker				Worker			{ get { return worker; } }
		public AParamList					ValuesParams	{ get { return prmsValues; } }
		/// <summary>
		/// Replacing the selector drops the rows InitFrameValues added to the previous one.
		/// </summary>
		public FrameDB						FrameSelector	{ get { return frameDB; } set { frameDB = value; } }

		// other objects
		private ConfigData					cfg = UserConfig.Data;

		// constructors
		public MainProject( BackgroundWorker aWorker )
		{
			worker = aWorker;
			progress = 0;
			progressMult = 1;

			frameValues = new FrameValues();
			frameDB = new FrameDB();
			// The parameter list is built over frameValues and stays empty until InitFrameValues
			// fills it.
			prmsValues = new AParamList( true, frameValues );

			// Axf and Axc must exist before SetDefaults runs, because it clears the list and
			// writes into the record.
			Axf = new List<AxfData>();
			Axc = new AxcData();

			// Starts from the built-in calibration without logging a message.
			SetDefaults( false );
		}

		// initialize progress
		public void InitProgress( int aMax )
		{
			progress = 0;
			// Math.Abs turns a negative maximum into a positive factor, and zero leaves the factor
			// at 1. Example: aMax 250 gives 0.4, so SetProgress(125) reports 50.
			progressMult = ( aMax != 0 ) ? Math.Abs( 100.0 / aMax ) : 1.0;
		}

		// set progress in %
		public void SetProgress( int aValue )
		{
			// The cast truncates toward zero, so with a factor of 0.4 step 3 reports 1.
			progress = (int) ( aValue * progressMult );
			worker.ReportProgress( progress );
		}

		// progress arbitrary command
		public void ProgressCommand( WorkerCommands aCommand )
		{
			// Sends the command as the user state along with the last percent and leaves progress
			// unchanged, so the ProgressChanged handler must tell it apart from plain updates.
			worker.ReportProgress( progress, aCommand );
		}

		// set default project
		public void SetDefaults( bool aLogMsg )
		{
			// restore default values
			FileName	= null;
			Title		= Description = string.Empty;
			Version		= 0;
			Modified	= DateTime.MinValue;
			Count		= 0;

			// Reserved has five entries, and the file methods read and write as many ints as this
			// array holds, so its length fixes part of the file layout.
			Axc.Reserved		= new Int32[] { 12700, 100, 0, 0, 0 };
			Axc.Elasticity		= 124;
			Axc.IndexX1000		= 1500;
			Axc.EtaX1000		= 321000;
			Axc.AlphaX100		= 3100;
			Axc.WaveLength		= 633;
			Axc.PhaseX100		= 172;
			// Both coefficient arrays get 1001 entries, which sets how many four-double records
			// (32 bytes each) the file methods read and write.
			Tools.ArrResize( ref Axc.A, 1001 );
			Tools.ArrResize( ref Axc.B, 1001 );
			// Entry 0 of A comes from DefCal index 0; B[0] is not set here.
			Axc.A[0].R = DefCal.R[0];
			Axc.A[0].G = DefCal.G[0];
			Axc.A[0].B = DefCal.B[0];
			// Terms 1 to 20 take the odd DefCal entries into A and the even ones into B. For
			// example, a = 3 reads index 5 into A[3] and index 6 into B[3], so DefCal needs at
			// least 41 entries per channel.
			for ( int a = 1; a <= 20; a++ )
				{
				Axc.A[a].R = DefCal.R[a*2-1];
				Axc.A[a].G = DefCal.G[a*2-1];
				Axc.A[a].B = DefCal.B[a*2-1];
				Axc.B[a].R = DefCal.R[a*2];
				Axc.B[a].G = DefCal.G[a*2];
				Axc.B[a].B = DefCal.B[a*2];
				}

			// clear frames
			Axf.Clear();

			// reset changed flag
			Changed = false;

			// log message
			if ( aLogMsg )
				Tools.AddMsg( MsgTypes.Info, "Default project initialized" );
		}

		// set default project (overload function)
		public void SetDefaults()
		{
			// Unlike the constructor's call, this overload logs the reset.
			SetDefaults( true );
		}

		// clear the project
		public void Clear()
		{
			// Resets only the header fields and the frames; the calibration record and the Changed
			// flag are kept, and the message is logged on every call.
			FileName	= null;
			Title		= Description = string.Empty;
			Version		= 0;
			Modified	= DateTime.MinValue;
			Count		= 0;

			// clear frames
			Axf.Clear();

			// log message
			Tools.AddMsg( MsgTypes.Info, "Project frames cleared" );
		}

		// get four coefficient sum for particular point
		// cCount is calibration half count but Length is full frame array length
		public void GetFour( int cCount, int cLength, double x, out SBGR f )
		{
			double cmult;
			// Evaluates f(x) = A0/2 + sum over k = 1..cCount of A_k cos(2πkx/cLength) + B_k
			// sin(2πkx/cLength) for each channel. SBGR takes blue first, hence the B, G, R order.
			// With cCount 0 the loop is skipped and f is just A0/2. cCount must stay below the
			// coefficient array length.
			f = new SBGR( Axc.A[0].B / 2, Axc.A[0].G / 2, Axc.A[0].R / 2 );
			for ( int cindex = 1; cindex <= cCount; cindex++ )
				{
				// Angle of term k at x; x = cLength is one full period, so x and x + cLength give
				// the same f.
				cmult = cindex * 2 * Math.PI * x / cLength;
				double lower = Math.Sin( cmult );
				double upper = Math.Cos( cmult );
				f.R = f.R + ( Axc.A[cindex].R * upper + Axc.B[ cindex ].R * lower );
				f.G = f.G + ( Axc.A[cindex].G * upper + Axc.B[ cindex ].G * lower );
				f.B = f.B + ( Axc.A[cindex].B * upper + Axc.B[ cindex ].B * lower );
				}
		}

		// get four coefficient sum and differentials for particular point
		// cCount is calibration half count but Length is full frame array length
		public void GetFourAndDif( int cCount, int cLength, double x, out SBGR f, out SBGR fd )
		{
			double lower, upper, cmult;
			// Sums the same series as GetFour and, alongside it, k·(B_k cos − A_k sin) per
			// channel, which is the derivative with respect to the angle 2πx/cLength.
			f = new SBGR( Axc.A[0].B / 2, Axc.A[0].G / 2, Axc.A[0].R / 2 );
			fd = new SBGR( 0, 0, 0 );
			for ( int cindex = 1; cindex <= cCount; cindex++ )
				{
				cmult = cindex * 2 * Math.PI * x / cLength;
				lower = Math.Sin( cmult );
				upper = Math.Cos( cmult );
				f.R = f.R + ( Axc.A[cindex].R * upper + Axc.B[ cindex ].R * lower );
				f.G = f.G + ( Axc.A[cindex].G * upper + Axc.B[ cindex ].G * lower );
				f.B = f.B + ( Axc.A[cindex].B * upper + Axc.B[ cindex ].B * lower );
				// Scaling by k only after f has been updated lets the derivative use k·sin and
				// k·cos while f keeps the plain values.
				lower *= cindex;
				upper *= cindex;
				fd.R = fd.R - ( Axc.A[cindex].R * lower - Axc.B[ cindex ].R * upper );
				fd.G = fd.G - ( Axc.A[cindex].G * lower - Axc.B[ cindex ].G * upper );
				fd.B = fd.B - ( Axc.A[cindex].B * lower - Axc.B[ cindex ].B * upper );
				}
			// Each channel becomes 1 plus its absolute value, so fd is at least 1 whatever the
			// sign; for example, a raw −2.5 becomes 3.5.
			fd.R = 1.0f + Math.Abs( fd.R );
			fd.G = 1.0f + Math.Abs( fd.G );
			fd.B = 1.0f + Math.Abs( fd.B );
		}

		// init frame values db
		public bool InitFrameValues()
		{
			var errList = new System.Collections.ArrayList();
			prmsValues.FillFromResource( "txt_frame_values", ref errList );
			// Errors from filling the parameter list are only logged; the method carries on and
			// still returns true.
			if ( errList.Count > 0 )
				foreach ( string err in errList )
					Tools.AddMsg( MsgTypes.Error, err );

			// init classifier frame selector
			AParam p = new AParam( "FrameNo" );
			p.DisplayLabel	= "Frame No.";
			p.Description	= "Frame number";
			// The frame number row goes in first, ahead of the value rows. Rows are appended
			// without clearing, so a second call adds them again.
			frameDB.Rows.Add( new FrameDBRow( p, 1, 1 ) );
			// Only visible parameters get a row, and only if their category does not start with
			// Mask and their variable does not start with Th, compared without case. Load, the two
			// speeds and all other parameters get different numbers passed to the row.
			foreach ( AParam pv in prmsValues )
				if ( pv.Visible && pv.Category.StartsWith( "Mask", StringComparison.OrdinalIgnoreCase ) == false && pv.Variable.StartsWith( "Th", StringComparison.OrdinalIgnoreCase ) == false )
					switch ( pv.FieldName )
						{
						case "Load":
							frameDB.Rows.Add( new FrameDBRow( pv, 0, 50 ) );
							break;
						case "BallSpd":
							frameDB.Rows.Add( new FrameDBRow( pv, 0, 600 ) );
							break;
						case "DiscSpd":
							frameDB.Rows.Add( new FrameDBRow( pv, 0, 600 ) );
							break;
						default :
							frameDB.Rows.Add( new FrameDBRow( pv, 0, 30 ) );
							break;
						}
			return true;
		}

		// get frame value param by tag (no copies)
		public AParam GetValueParam( int aTag )
		{
			int pTag;
			// Linear scan that returns the first parameter whose Tag converts to aTag, as the live
			// list object. It returns null when nothing matches or the list is absent; a null Tag
			// converts to 0.
			if ( prmsValues != null )
				foreach ( AParam pv in prmsValues )
					{
					pTag = Convert.ToInt32( pv.Tag );
					if ( pTag == aTag )
						return pv;
					}
			return null;
		}

		// set frame value visiblility by tag
		public void SetValueVisible( int aTag, bool aVisible )
		{
			AParam vp = GetValueParam( aTag );
			// A tag with no matching parameter is ignored.
			if ( vp != null )
				vp.SetValue( aVisible );
		}

		// save selection of displayed grid frame values
		public void SaveValuesSelection( ToolStripItemCollection aItems )
		{
			int mtag;
			ToolStripMenuItem mi;
			// The mask is rebuilt from zero: each checked menu item sets bit 1 << tag, so tags 3
			// and 4 checked give 8 + 16 = 24. Separators are skipped, and every menu item also
			// pushes its checked state into the parameter's visibility.
			cfg.ProjectGridValues = 0;
			foreach ( ToolStripItem ti in aItems )
				// handle menu items
				if ( ti is ToolStripMenuItem )
					{
					mi = (ToolStripMenuItem) ti;
					mtag = Convert.ToInt32( mi.Tag );
					SetValueVisible( mtag, mi.Checked );
					if ( mi.Checked )
						cfg.ProjectGridValues |= 1 << mtag;
					}
		}

		// set default selection for the displayed grid frame values
		public void SetDefaultValuesSelection()
		{
			// Only visible parameters with tags 3, 4, 5, 6, 7 or 12 set a bit, giving 4344 when
			// all six are visible. Neither the menu nor visibility changes here; UpdateValuesMenu
			// applies the mask.
			cfg.ProjectGridValues = 0;
			int mtag;
			foreach ( AParam p in prmsValues )
				if ( p.Visible )
					{
					mtag = Convert.ToInt32( p.Tag );
					switch ( mtag )
						{
						case 3:
						case 4:
						case 5:
						case 6:
						case 7:
						case 12:
							cfg.ProjectGridValues |= 1 << mtag;
							break;
						}
					}
		}

		// create initial frame values menu
		public void InitValuesMenu( ToolStripItemCollection aItems, EventHandler aOnClick )
		{
			ToolStripMenuItem mi;
			// Rebuilds the menu from nothing: a Defaults entry first, then one checkable item per
			// visible parameter.
			aItems.Clear();
			// add defaults
			mi = new ToolStripMenuItem( "Defaults" );
			mi.Image				= Selsanix.Properties.Resources.img_defaults;
			mi.ImageScaling			= ToolStripItemImageScaling.None;
			mi.ToolTipText			= "Apply Default Selection";
			mi.CheckOnClick			= false;
			// The Defaults tag is the string -1 while parameter items hold ints; both pass through
			// Convert.ToInt32 when read back.
			mi.Tag					= "-1";
			mi.Click				+= aOnClick;
			aItems.Add( mi );
			// add items
			string cat = string.Empty;
			foreach ( AParam p in prmsValues )
				if ( p.Visible )
					{
					// cat starts empty, so a separator also follows Defaults unless the first
					// category is empty. Grouping follows list order, so a category that reappears
					// later gets another separator.
					if ( cat != p.Category )
						{
						cat = p.Category;
						aItems.Add( new ToolStripSeparator() );
						}
					mi = new ToolStripMenuItem( p.DisplayLabel );
					mi.ToolTipText		= p.Description;
					// Units, when present, are appended in brackets, e.g. mm gives " [mm]".
					if ( string.IsNullOrEmpty( p.Units ) == false )
						mi.ToolTipText += string.Format( " [{0}]", p.Units );
					mi.CheckOnClick		= true;
					mi.Tag				= Convert.ToInt32( p.Tag );
					mi.Click			+= aOnClick;
					aItems.Add( mi );
					}
		}

		// update items checked state in the values menu according the int flag values
		public void UpdateValuesMenu( ToolStripItemCollection aItems )
		{
			// Reverse of SaveValuesSelection: each item's check comes from its bit in the stored
			// mask, and the parameter's visibility follows it.
			ToolStripMenuItem mi;
			foreach ( ToolStripItem ti in aItems )
				if ( ti is ToolStripMenuItem )
					{
					mi = (ToolStripMenuItem) ti;
					int mflag, mtag = Convert.ToInt32( mi.Tag );
					mflag = 1 << mtag;
					mi.Checked = ( cfg.ProjectGridValues & mflag ) > 0;
					SetValueVisible( mtag, mi.Checked );
					}
		}

		// get frame value by index
		public double GetFrameValue( AxfData aFrame, int aIndex )
		{
			double r = 0;
			// Indices inside Params return the stored value, and indices 20 and 21 are computed
			// from the calibration and Params[4] and Params[5]. Any other index past the array
			// returns 0.
			if ( aIndex < aFrame.Params.Length )
				r = aFrame.Params[aIndex];
			else
				switch ( aIndex )
					{
					// minimum vertical thickness
					case 20:
						// Needs positive EtaX1000, AlphaX100, Params[4] and Params[5], otherwise
						// the result stays 0. Before the power laws, Eta is scaled by 1e-6, Alpha
						// by 1e-11 (hundredths, then 1e-9) and Params[4] by 1/1000.
						if ( Axc.EtaX1000 > 0 && Axc.AlphaX100 > 0 && aFrame.Params[4] > 0 && aFrame.Params[5] > 0 )
							r = 3.8811E+7 * Math.Pow( Axc.EtaX1000 / 1E+6, 0.67 ) * Math.Pow( Axc.AlphaX100 / 100d / 1E+9, 0.53 ) * Math.Pow( aFrame.Params[5], -0.067 ) * Math.Pow( aFrame.Params[4] / 1000, 0.67 );
						break;
					// minimum theoretical thickness
					case 21:
						// Same inputs and guard as index 20, with a different constant and
						// exponents.
						if ( Axc.EtaX1000 > 0 && Axc.AlphaX100 > 0 && aFrame.Params[4] > 0 && aFrame.Params[5] > 0 )
							r = 1.179E+7 * Math.Pow( Axc.EtaX1000 / 1E+6, 0.68 ) * Math.Pow( Axc.AlphaX100 / 100d / 1E+9, 0.49 ) * Math.Pow( aFrame.Params[5], -0.073 ) * Math.Pow( aFrame.Params[4] / 1000, 0.68 );
						break;
					}
			return r;
		}

		// check parameter from the FrameDB, inline
		private void CheckFrameDBPrm( FrameDBRow aRow, double aPrm, ref bool aSel )
		{
			// Bounds are inclusive, and each enabled bound can only clear aSel, never set it. A
			// row with neither bound enabled passes every value.
			if ( aRow.RangeFrom )
				aSel &= ( aPrm >= aRow.ValueFrom );
			if ( aRow.RangeTo )
				aSel &= ( aPrm <= aRow.ValueTo );
		}

		// apply frame selector
		public void ApplyFrameSelector()
		{
			// Valid 0 means selected and 1 means rejected. With From equal to 1, only frames
			// currently at 0 are tested again, so rejected frames stay rejected; any other From
			// retests every frame.
			int findex;
			bool fsel;
			foreach ( AxfData f in Axf )
				// apply only to valid frames or to all
				if ( frameDB.From != 1 || f.Valid == 0 )
				{
					// reset value
					findex = Axf.IndexOf( f ) + 1;
					// The frame number is the 1-based position (the first frame is 1), found with
					// IndexOf for each frame.
					fsel = true;
					// browse through frame selector rows
					foreach ( FrameDBRow dbr in frameDB.Rows )
						// switch the frame parameter row
						switch ( dbr.Param.Variable )
							{
							// A frame is selected only if it passes every row whose variable
							// matches a case; rows matching no case have no effect.
							case "FrameNo":
								CheckFrameDBPrm( dbr, findex, ref fsel );
								break;
							case "BallSpd":
								CheckFrameDBPrm( dbr, f.prmBallSpd, ref fsel );
								break;
							case "DiscSpd":
								CheckFrameDBPrm( dbr, f.prmDiscSpd, ref fsel );
								break;
							case "Load":
								CheckFrameDBPrm( dbr, f.prmLoad, ref fsel );
								break;
							case "CentralT":
								CheckFrameDBPrm( dbr, f.prmCentralT, ref fsel );
								break;
							case "MinT":
								CheckFrameDBPrm( dbr, f.prmMinT, ref fsel );
								break;
							case "MinVert":
								CheckFrameDBPrm( dbr, f.prmMinVert, ref fsel );
								break;
							case "CentralP":
								CheckFrameDBPrm( dbr, f.prmCentralP, ref fsel );
								break;
							case "SpacerT":
								CheckFrameDBPrm( dbr, f.prmSpacerT, ref fsel );
								break;
							case "TrCoef":
								CheckFrameDBPrm( dbr, f.prmTrCoef, ref fsel );
								break;
							case "Temp1":
								CheckFrameDBPrm( dbr, f.prmTemp1, ref fsel );
								break;
							case "Temp2":
								CheckFrameDBPrm( dbr, f.prmTemp2, ref fsel );
								break;
							case "EntrV":
								CheckFrameDBPrm( dbr, f.prmEntrV, ref fsel );
								break;
							case "SlidingV":
								CheckFrameDBPrm( dbr, f.prmSlidingV, ref fsel );
								break;
							case "ForceX":
								CheckFrameDBPrm( dbr, f.prmForceX, ref fsel );
								break;
							case "ForceY":
								CheckFrameDBPrm( dbr, f.prmForceY, ref fsel );
								break;
							case "Reserved1":
								CheckFrameDBPrm( dbr, f.prmReserved1, ref fsel );
								break;
							case "Reserved2":
								CheckFrameDBPrm( dbr, f.prmReserved2, ref fsel );
								break;
							}
					// consider selection mode
					if ( frameDB.Select == 1 )
						fsel = !fsel;
					// save the result
					f.Valid = (byte) ( ( fsel == false ) ? 1 : 0 );
				}
		}

		// encode data block
		private void EncodeData( ref byte[] aData )
		{
			// XOR chain: each output byte is the input byte XORed with the previous input byte,
			// the first with 0, so 5, 3 becomes 5, 6. p keeps the original byte because aData[a]
			// is overwritten.
			byte p;
			byte i = 0;
			for ( int a = 0; a < aData.Length; a++ )
				{
				p = aData[a];
				aData[a] = (byte) ( aData[a] ^ i );
				i = p;
				}
		}

		// decode data block
		private void DecodeData( ref byte[] aData )
		{
			// Inverse of EncodeData: each byte is XORed with the previous decoded byte, so 5, 6
			// becomes 5, 3 again. i takes the value after the write, the opposite of the encoder.
			byte i = 0;
			for ( int a = 0; a < aData.Length; a++ )
				{
				aData[a] = (byte) ( aData[a] ^ i );
				i = aData[a];
				}
		}

		// load project from the binary file
		public bool Load( string aFileName, BackgroundWorker aWorker )
		{
			// Defaults are restored first, so a failure partway leaves defaults mixed with
			// whatever was already read. Errors are logged and reported as false rather than
			// thrown.
			bool result = true;
			try
				{
				// clear existing values
				SetDefaults( false );
				// save file info
				FileName = aFileName;
				Title = Path.GetFileNameWithoutExtension( FileName );
				// open file
				using ( FileStream fs = File.OpenRead( FileName ) )
					{
					using ( BinaryReader reader = new BinaryReader( fs ) )
						{
						// read frame header
						byte[] frameData = reader.ReadBytes( 44 );
						// Only this 44-byte header is XOR-chained; the calibration and frames that
						// follow are plain binary.
						DecodeData( ref frameData );
						using ( MemoryStream memStr = new MemoryStream( frameData ) )
							using ( BinaryReader memReader = new BinaryReader( memStr ) )
								{
								byte slen = memReader.ReadByte();
								// slen is the used length of the 30-byte text; a value above 30
								// makes Substring throw and fails the load.
								Description = Encoding.ASCII.GetString( memReader.ReadBytes( 30 ) ).Substring( 0, slen );
								Version = memReader.ReadByte();
								Modified = Tools.DateFromDouble( memReader.ReadDouble() );
								Count = memReader.ReadInt32();
								// A count outside 1 to 2000 aborts the load as an invalid format.
								if ( Count < 1 || Count > 2000 )
									throw new Exception( "Invalid project format !" );
								}
						// report exact count
						aWorker.ReportProgress( Count, "[MAX]" );
						// read calibration
						Axc.Modified = Tools.DateFromDouble( reader.ReadDouble() );
						// Calibration layout: a date double, the Reserved ints, then Elasticity,
						// Eta, Alpha, WaveLength, Index and Phase, then A and B with B, G, R, V
						// doubles per entry. The counts come from the arrays SetDefaults sized,
						// and Save, LoadAxc and SaveAxc follow the same order.
						for ( int a = 0; a < Axc.Reserved.Length; a++ )
							Axc.Reserved[a] = reader.ReadInt32();
						Axc.Elasticity = reader.ReadInt32();
						Axc.EtaX1000 = reader.ReadInt32();
						Axc.AlphaX100 = reader.ReadInt32();
						Axc.WaveLength = reader.ReadInt32();
						Axc.IndexX1000 = reader.ReadInt32();
						Axc.PhaseX100 = reader.ReadInt32();
						for ( int a = 0; a < Axc.A.Length; a++ )
							{
							Axc.A[a].B		= reader.ReadDouble();
							Axc.A[a].G		= reader.ReadDouble();
							Axc.A[a].R		= reader.ReadDouble();
							Axc.A[a].V		= reader.ReadDouble();
							}
						for ( int a = 0; a < Axc.B.Length; a++ )
							{
							Axc.B[a].B		= reader.ReadDouble();
							Axc.B[a].G		= reader.ReadDouble();
							Axc.B[a].R		= reader.ReadDouble();
							Axc.B[a].V		= reader.ReadDouble();
							}
						// read frames
						for ( int a = 0; a < Count; a++ )
							{
							// report progress
							aWorker.ReportProgress( a+1 );
							// read frames
							Axf.Add( new AxfData() );
							// read reserved bytes
							reader.ReadBytes( 6 );
							// read frame data params
							Axf[a].Size = reader.ReadInt32();
							// After the 6 skipped bytes and Size, the record holds Mode, Valid, a
							// date double, the Params doubles and then Size bitmap bytes.
							Axf[a].Mode = reader.ReadByte();
							Axf[a].Valid = reader.ReadByte();
							Axf[a].Modified = Tools.DateFromDouble( reader.ReadDouble() );
							// check and repair frame
							if ( Axf[a].Size < 100 || Axf[a].Size > 640L*480L*25L || Axf[a].Mode == 0 || Axf[a].Mode == 1 )
								Axf[a].Size = 196608 + AxfData.BmpHdrSize;
							for ( int p = 0; p < Axf[a].Params.Length; p++ )
								Axf[a].Params[p] = reader.ReadDouble();
							// read frame bitmap
							Axf[a].Data = reader.ReadBytes( Axf[a].Size );
							}

						}
					fs.Close();
					}
				}
			catch ( Exception Ex )
				{
				result = false;
				// The message names only the file, not its path.
				Tools.AddMsg( MsgTypes.Error, string.Format( "{0}: {1}", Path.GetFileName( aFileName ), Ex.Message ) );
				}
			return result;
		}

		// load project from the *.axc file
		public bool LoadAxc( string aFileName )
		{
			// Reads the calibration block alone, in the same layout as inside a project file, but
			// decodes the date with DateTime.FromOADate. Nothing is reset first, so on failure the
			// fields already read keep their new values and the rest keep the old ones; the header
			// and frames are untouched.
			bool result = true;
			try
				{
				// open file
				using ( FileStream fs = File.OpenRead( aFileName ) )
					{
					using ( BinaryReader reader = new BinaryReader( fs ) )
						{
						// read calibration
						Axc.Modified = DateTime.FromOADate( reader.ReadDouble() );
						for ( int a = 0; a < Axc.Reserved.Length; a++ )
							Axc.Reserved[a] = reader.ReadInt32();
						Axc.Elasticity = reader.ReadInt32();
						Axc.EtaX1000 = reader.ReadInt32();
						Axc.AlphaX100 = reader.ReadInt32();
						Axc.WaveLength = reader.ReadInt32();
						Axc.IndexX1000 = reader.ReadInt32();
						Axc.PhaseX100 = reader.ReadInt32();
						for ( int a = 0; a < Axc.A.Length; a++ )
							{
							Axc.A[a].B		= reader.ReadDouble();
							Axc.A[a].G		= reader.ReadDouble();
							Axc.A[a].R		= reader.ReadDouble();
							Axc.A[a].V		= reader.ReadDouble();
							}
						for ( int a = 0; a < Axc.B.Length; a++ )
							{
							Axc.B[a].B		= reader.ReadDouble();
							Axc.B[a].G		= reader.ReadDouble();
							Axc.B[a].R		= reader.ReadDouble();
							Axc.B[a].V		= reader.ReadDouble();
							}
						}
					fs.Close();
					}
				}
			catch ( Exception Ex )
				{
				result = false;
				Tools.AddMsg( MsgTypes.Error, string.Format( "{0}: {1}", Path.GetFileName( aFileName ), Ex.Message ) );
				}
			return result;
		}

		// save project to the binary file
		public bool Save( string aFileName, BackgroundWorker aWorker )
		{
			// FileName, Title and Count change before the file is opened, so they are updated even
			// if writing fails.
			bool result = true;
			try
				{
				FileName = aFileName;
				Title = Path.GetFileNameWithoutExtension( FileName );
				Count = Axf.Count;

				// report exact count
				aWorker.ReportProgress( Count, "[MAX]" );
				using ( FileStream fs = File.OpenWrite( FileName ) )
					{
					using ( BinaryWriter writer = new BinaryWriter( fs ) )
						{
						// write frame header
						using ( MemoryStream memStr = new MemoryStream() )
							using ( BinaryWriter memWriter = new BinaryWriter( memStr ) )
								{
								// The header block is 1 + 30 + 1 + 8 + 4 = 44 bytes, matching the
								// ReadBytes(44) in Load. The description is cut to 30 characters
								// so the block keeps that size.
								memWriter.Write( (byte) Math.Min( Description.Length, 30 ) );
								// PadRight then Substring gives exactly 30 characters, and ASCII
								// encoding turns any character outside its range into '?', so the
								// text stays at 30 bytes.
								memWriter.Write( Encoding.ASCII.GetBytes( Description.PadRight( 30 ).Substring( 0, 30 ) ) );
								memWriter.Write( Version );
								memWriter.Write( Modified.ToOADate() );
								memWriter.Write( Count );
								// encode
								byte[] frameData = memStr.ToArray();
								// Uses the same XOR chain that Load reverses with DecodeData.
								EncodeData( ref frameData );
								// write
								writer.Write( frameData );
								}
						// write calibration
						writer.Write( Axc.Modified.ToOADate() );
						// Same calibration layout that Load reads back.
						for ( int a = 0; a < Axc.Reserved.Length; a++ )
							writer.Write( Axc.Reserved[a] );
						writer.Write( Axc.Elasticity );
						writer.Write( Axc.EtaX1000 );
						writer.Write( Axc.AlphaX100 );
						writer.Write( Axc.WaveLength );
						writer.Write( Axc.IndexX1000 );
						writer.Write( Axc.PhaseX100 );
						for ( int a = 0; a < Axc.A.Length; a++ )
							{
							writer.Write( Axc.A[a].B );
							writer.Write( Axc.A[a].G );
							writer.Write( Axc.A[a].R );
							writer.Write( Axc.A[a].V );
							}
						for ( int a = 0; a < Axc.B.Length; a++ )
							{
							writer.Write( Axc.B[a].B );
							writer.Write( Axc.B[a].G );
							writer.Write( Axc.B[a].R );
							writer.Write( Axc.B[a].V );
							}
						// write frames
						for ( int a = 0; a < Count; a++ )
							{
							// report progress
							aWorker.ReportProgress( a+1 );
							// write reserved bytes
							writer.Write( new byte[6] );
							// write frame parameters
							writer.Write( Axf[a].Size );
							// Data is written whole, so its length must equal Size; Load reads
							// exactly Size bytes and would lose its place in the file otherwise.
							writer.Write( Axf[a].Mode );
							writer.Write( Axf[a].Valid );
							writer.Write( Axf[a].Modified.ToOADate() );
							for ( int p = 0; p < Axf[a].Params.Length; p++ )
								writer.Write( Axf[a].Params[p] );
							// write bitmap block
							writer.Write( Axf[a].Data );
							}
						}
					fs.Close();
					}
				}
			catch ( Exception Ex )
				{
				result = false;
				Tools.AddMsg( MsgTypes.Error, string.Format( "{0}: {1}", Path.GetFileName( aFileName ), Ex.Message ) );
				}
			return result;
		}

		// save calibration record to the *.axc file
		public bool SaveAxc( string aFileName )
		{
			// Writes only the calibration block, matching LoadAxc; the header and frames are not
			// included.
			bool result = true;
			try
				{
				// open file
				using ( FileStream fs = File.OpenWrite( aFileName ) )
					{
					using ( BinaryWriter writer = new BinaryWriter( fs ) )
						{
						// write calibration
						writer.Write( Axc.Modified.ToOADate() );
						for ( int a = 0; a < Axc.Reserved.Length; a++ )
							writer.Write( Axc.Reserved[a] );
						writer.Write( Axc.Elasticity );
						writer.Write( Axc.EtaX1000 );
						writer.Write( Axc.AlphaX100 );
						writer.Write( Axc.WaveLength );
						writer.Write( Axc.IndexX1000 );
						writer.Write( Axc.PhaseX100 );
						for ( int a = 0; a < Axc.A.Length; a++ )
							{
							writer.Write( Axc.A[a].B );
							writer.Write( Axc.A[a].G );
							writer.Write( Axc.A[a].R );
							writer.Write( Axc.A[a].V );
							}
						for ( int a = 0; a < Axc.B.Length; a++ )
							{
							writer.Write( Axc.B[a].B );
							writer.Write( Axc.B[a].G );
							writer.Write( Axc.B[a].R );
							writer.Write( Axc.B[a].V );
							}
						}
					fs.Close();
					}
				}
			catch ( Exception Ex )
				{
				result = false;
				Tools.AddMsg( MsgTypes.Error, string.Format( "{0}: {1}", Path.GetFileName( aFileName ), Ex.Message ) );
				}
			return result;
		}
	}
}
