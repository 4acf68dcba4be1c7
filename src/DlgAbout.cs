using System;
using System.Drawing;
using System.Windows.Forms;
using Selsanix.Properties;

namespace Selsanix
{
  /// <summary>
  /// About dialog.
  /// </summary>
  public partial class DlgAbout : DialogForm
  {
    
    #region Dialog

    /// <summary>
    /// Executes the dialog.
    /// </summary>
    public static void Execute(MainForm aOwner)
    {
      using (DlgAbout dlg = new DlgAbout())
      {
        dlg.Init(aOwner);
        // Init must run before this call because the Load handler reads mf and fontBold.
        dlg.ShowDialog(aOwner);
      }
    } // Execute
    
    #endregion Dialog

    /// <summary>
    /// Initializes a new instance of the DlgAbout class.
    /// </summary>
    public DlgAbout()
    {
      InitializeComponent();
      img = Resources.img_big_splash;
    } // DlgAbout
    
    /// <summary>
    /// Initializes the specified owner of the dialog.
    /// </summary>
    /// <param name="aOwner">
    /// The owner of the dialog.
    /// </param>
    public void Init(MainForm aOwner)
    {
      mf = aOwner;
      Font = mf.Font;
      // The dialog owns this font and releases it in Dispose.
      fontBold = new System.Drawing.Font(Tools.CheckFontName("Arial"), 9f, System.Drawing.FontStyle.Bold);
      
      BackColor = Color.Black;
      Text      = string.Format("About {0}", AppInfo.Name);
      
      linkHome.Font = labelVersion.Font = fontBold;
      linkHome.ForeColor = labelVersion.ForeColor = Tools.AdjustColor(Color.FromArgb(239, 243, 220), -Tools.Contrast / 2);
      linkHome.Text      = AppInfo.Copyright;
      labelVersion.Text  = string.Format("Version: {0}", AppInfo.VersionText(VersionFormats.Long));
    } // Init
    
    private MainForm mf;
    private ConfigData cfg = UserConfig.Data;
    private int margin = 8;
    private Image img;
    private System.Drawing.Font fontBold;
    
    #region Dialog events
    
    /// <summary>OnLoad.</summary>
    private void DlgAbout_Load(object sender, EventArgs e)
    {
      ClientSize = new Size(img.Width, img.Height + margin);
      // Centres the dialog on the owner; for example, Left 100, Width 800 and dialog Width 364
      // give x = 100 + 218 = 318. The designer sets StartPosition to Manual so that this location
      // is kept.
      Location     = new Point(mf.Left + (mf.Width - Width) / 2, mf.Top + (mf.Height - Height) / 2);
      
      buttonOK.Location = new Point(ClientSize.Width - buttonOK.Width - margin, ClientSize.Height - buttonOK.Height - margin);
      // The link sits two bold-font lines plus 2 pixels above the bottom margin; with height 358
      // and font height 15 it lands at y = 318, and the version label lands at 335.
      linkHome.Location = new Point(margin, ClientSize.Height - margin - fontBold.Height * 2 - 2);
      labelVersion.Location = new Point(margin, ClientSize.Height - margin - fontBold.Height);
    } // OnLoad
    
    /// <summary>OnPaint.</summary>
    private void DlgAbout_Paint(object sender, PaintEventArgs e)
    {
      // Passes a y offset of minus margin.
      Tools.DrawImage(img, e.Graphics, 0, -margin);
    } // OnPaint
    
    /// <summary>Opens the home page.</summary>
    private void linkHome_Click(object sender, EventArgs e)
    {
      Tools.ShellExec(Resources.str_homepage);
    } // linkHome_Click
    
    #endregion Dialog events
  
    #region Dispose
    
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        // Stays null if Init was never called.
        if (fontBold != null)
        {
          fontBold.Dispose();
        }
        if (img != null)
        {
          img.Dispose();
        }
      }
      base.Dispose(disposing);
    } // Dispose
    
    #endregion Dispose
  } // DlgAbout
} // Selsanix
