/*
 * Runs one long editor operation on a BackgroundWorker behind a small modal dialog and returns
 * whether it succeeded. Each static entry point creates the form, and Execute stores the operation
 * kind and its argument, sizes the form, centers it on the main window and blocks in ShowDialog.
 * Load picks the status text and bar style, Shown starts the worker, and DoWork calls into
 * MainForm. ProgressChanged applies bar values, status text, maximum changes and forwarded log
 * messages on the UI thread, and completion closes the dialog. actionOK is written by the worker
 * and read once ShowDialog has returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selsanix
{
  /// <summary>
  /// Implements IMsgLogForm so log messages produced while this dialog is open reach the main
  /// window, passing through the worker's progress channel when needed.
  /// </summary>
  public class DlgProgress : Form, IMsgLogForm      
  {
    private enum ProgressTypes
    {
      LoadImage,
      SaveImage,
      LoadProject,
      SaveProject, 
      ImportImages,
      LoadModel,
      SaveModel,
      ConvertFrames
    }

    private MainForm mf;
    private ProgressTypes progressType;
    private Image imgBack;
    private TextFormatFlags tf;
    private ConfigData cfg = UserConfig.Data;
    private string msg;
    private int yt;
    /// <summary>
    /// Set only by worker_DoWork; if DoWork throws before the assignment, it stays false and
    /// completion still closes the dialog.
    /// </summary>
    private bool actionOK;
    /// <summary>
    /// Only one of fileName, fileNames or convType is filled, chosen by the runtime type of
    /// Execute's argument.
    /// </summary>
    private string fileName;
    private string[] fileNames;
    private FrameFormats convType;

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private System.ComponentModel.IContainer components;
    private BackgroundWorker worker;
    private AFramePanel panelMsg;
    private ProgressBar progressBar;

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public static bool LoadProject(MainForm aMainForm, string aFileName)
    {
      // The using block disposes the form after ShowDialog returns, because a form shown modally
      // is not disposed when it closes.
      using (var frm = new DlgProgress())
      {
        return frm.Execute(ProgressTypes.LoadProject, aMainForm, aFileName);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public static bool SaveProject(MainForm aMainForm, string aFileName)
    {
      using (var frm = new DlgProgress())
      {
        return frm.Execute(ProgressTypes.SaveProject, aMainForm, aFileName);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public static bool LoadImage(MainForm aMainForm, string aFileName)
    {
      using (var frm = new DlgProgress())
      {
        return frm.Execute(ProgressTypes.LoadImage, aMainForm, aFileName);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public static bool SaveImage(MainForm aMainForm, string aFileName)
    {
      using (var frm = new DlgProgress())
      {
        return frm.Execute(ProgressTypes.SaveImage, aMainForm, aFileName);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public static bool ImportImages(MainForm aMainForm, string[] aFileNames)
    {
      using (var frm = new DlgProgress())
      {
        return frm.Execute(ProgressTypes.ImportImages, aMainForm, aFileNames);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public static bool LoadModel(MainForm aMainForm, string aFileName)
    {
      using (var frm = new DlgProgress())
      {
        return frm.Execute(ProgressTypes.LoadModel, aMainForm, aFileName);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public static bool SaveModel(MainForm aMainForm, string aFileName)
    {
      using (var frm = new DlgProgress())
      {
        return frm.Execute(ProgressTypes.SaveModel, aMainForm, aFileName);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public static bool ConvertFrames(MainForm aMainForm, FrameFormats aType)
    {
      using (var frm = new DlgProgress())
      {
        return frm.Execute(ProgressTypes.ConvertFrames, aMainForm, aType);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    protected override CreateParams CreateParams
    {
      get { CreateParams p = base.CreateParams; p.ClassStyle |= 0x200; return p; }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public DlgProgress()
    {
      InitializeComponent();
      fileNames = null;
      imgBack = Properties.Resources.img_big_mask;
      // EndEllipsis cuts long status text with "..." instead of wrapping, and NoPrefix shows '&'
      // literally.
      tf = TextFormatFlags.EndEllipsis | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
      actionOK = false;
      Text = AppInfo.Name;
      progressBar.Value = 0;
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private bool Execute(ProgressTypes aProgressType, MainForm aMainForm, object aParam)
    {
      progressType = aProgressType;
      mf = aMainForm;
      // ImportImages passes a string[] and fills fileNames, ConvertFrames fills convType, and
      // every other entry point passes a string; any other type leaves all three unset.
      if (aParam is string)
      {
        fileName = (string) aParam;
      }
      else if (aParam is string[])
      {
        fileNames = (string[]) aParam;
      }
      else if (aParam is FrameFormats)
      {
        convType = (FrameFormats) aParam;
      }
      Font = mf.Font;
      // The client height fits padding above and below, one text line with a 6 px gap, and the
      // bar; with Padding 8, font height 13 and bar height 15 this is 16 + 13 + 6 + 15 = 50.
      ClientSize = new Size(Width, panelMsg.Padding.Top * 2 + Font.Height + 6 + progressBar.Height);
      Left = mf.Left + (mf.Width - Width) / 2;
      Top = mf.Top + (mf.Height - Height) / 2;
      // With the bar docked at the bottom of the 50 px panel, its Top is 50 - 8 - 15 = 27, so yt =
      // 27 - 19 = 8, which is the text row just above the bar.
      yt = progressBar.Top - (Font.Height + 6);
      // The form color is the configured back color passed through Tools.AdjustColor with -8 and
      // becomes the end color of the panel gradient.
      BackColor = Tools.AdjustColor(ColorTranslator.FromHtml(cfg.BackColor), -8);
      panelMsg.BackColor = ColorTranslator.FromHtml(cfg.WindowColor);
      // Blocks until worker_RunWorkerCompleted or the Load default branch sets DialogResult.
      ShowDialog(mf);
      return actionOK;
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private void DlgProgress_Load(object sender, EventArgs e)
    {
      // Blocks style is used for operations whose DoWork passes the worker and reports counts. For
      // Marquee, worker_ProgressChanged never sets Value, so SaveProject's reports only change
      // text or log.
      switch (progressType)
      {
        case ProgressTypes.LoadProject:
          msg = "Loading project...";
          progressBar.Style = ProgressBarStyle.Blocks;
          break;

        case ProgressTypes.SaveProject:
          msg = "Saving project...";
          progressBar.Style = ProgressBarStyle.Marquee;
          break;

        case ProgressTypes.LoadImage:
          msg = "Loading image...";
          progressBar.Style = ProgressBarStyle.Marquee;
          break;

        case ProgressTypes.SaveImage:
          msg = "Saving image...";
          progressBar.Style = ProgressBarStyle.Marquee;
          break;

        case ProgressTypes.ImportImages:
          msg = "Importing images...";
          progressBar.Style = ProgressBarStyle.Blocks;
          break;

        case ProgressTypes.LoadModel:
          msg = "Loading color model...";
          progressBar.Style = ProgressBarStyle.Marquee;
          break;

        case ProgressTypes.SaveModel:
          msg = "Saving color model...";
          progressBar.Style = ProgressBarStyle.Marquee;
          break;

        case ProgressTypes.ConvertFrames:
          msg = "Converting project frames...";
          progressBar.Style = ProgressBarStyle.Blocks;
          break;

        default:
          DlgMsg.Error("Unknown Operation", "Cannot determine progress operation in DlgProgress form.");
          // Setting DialogResult here closes the modal form, so Execute returns with actionOK
          // still false.
          DialogResult = DialogResult.Cancel;
          return;
      }
      // Repaints so the chosen msg is drawn before the first paint finishes.
      panelMsg.Refresh();
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private void DlgProgress_Shown(object sender, EventArgs e)
    {
      // Starting from Shown, on the UI thread, means the window is already visible and the
      // worker's ProgressChanged and RunWorkerCompleted events are raised back on that thread.
      worker.RunWorkerAsync();
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private void panelMsg_Paint(object sender, PaintEventArgs e)
    {
      // The panel's own color fades into the form color, then the image is drawn near the right
      // edge and half below the bottom: with client height 50 and a 64 px image, y = 50 - 32 + 4 =
      // 22, so only 28 rows show.
      Tools.DrawGrad(e.Graphics, panelMsg.ClientRectangle, panelMsg.BackColor, BackColor, LinearGradientMode.Horizontal);
      int x, y;
      x = ClientRectangle.Width - imgBack.Width - 16;
      y = ClientRectangle.Height - imgBack.Height / 2 + 4;
      Tools.DrawImage(imgBack, e.Graphics, x, y);
      Rectangle r;
      // The text box starts at yt and is inset by the left padding on both sides; EndEllipsis
      // trims text wider than this.
      r = new Rectangle(panelMsg.Padding.Left, yt, panelMsg.Width - panelMsg.Padding.Left * 2, Font.Height);
      TextRenderer.DrawText(e.Graphics, msg, Font, r, SystemColors.WindowText, Color.Transparent, tf);
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private void worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on the worker thread and calls MainForm directly; project load/save, import and
      // conversion get the worker so they can report progress.
      switch (progressType)
      {
        case ProgressTypes.LoadImage:
          actionOK = mf.Picture.LoadFromFile(fileName);
          break;

        case ProgressTypes.SaveImage:
          actionOK = mf.Picture.SaveToFile(fileName);
          break;

        case ProgressTypes.LoadProject:
          // The assignment inside the condition keeps the result, and reference data is refreshed
          // only after a successful load.
          if ((actionOK = mf.Project.Load(fileName, worker)))
          {
             mf.KeepCustomCalibration();
             mf.UpdateRefData();
          }
          break;

        case ProgressTypes.SaveProject:
          actionOK = mf.Project.Save(fileName, worker);
          break;

        case ProgressTypes.ImportImages:
          actionOK = mf.ImportImages(fileNames, worker);
          break;

        case ProgressTypes.LoadModel:
          if ((actionOK = mf.Project.LoadAxc(fileName)))
          {
             mf.KeepCustomCalibration();
             mf.UpdateRefData();
          }
          break;

        case ProgressTypes.SaveModel:
          actionOK = mf.Project.SaveAxc(fileName);
          break;

        case ProgressTypes.ConvertFrames:
          actionOK = mf.ConvertFrames(convType, worker);
          break;

      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // UserState decides the report: a GlobalMsg is forwarded to the main log, the string "[MAX]"
      // makes ProgressPercentage the new Maximum, and any other string replaces the status text.
      // For example, reporting (120, "[MAX]") and then (30, null) shows 30 of 120.
      bool maxChanged = false;
      if (e.UserState != null)
      {
        if (e.UserState is GlobalMsg)
        {
          var msg = (GlobalMsg) e.UserState;
          mf.AddGlobalMsg(msg.Type, msg.Text, msg.Module);
        }
        if (e.UserState is string)
        {
          var Str = (string) e.UserState;
          if (Str == "[MAX]") 
          {
            maxChanged = true;
            progressBar.Maximum = e.ProgressPercentage;
          }
          else
          {
            msg = Str;
            panelMsg.Invalidate(false);
            // Update paints at once instead of waiting for the message loop, so rapid text changes
            // still show.
            panelMsg.Update();
          }
        }
      }
      if (progressBar.Style != ProgressBarStyle.Marquee && !maxChanged && !(e.UserState is GlobalMsg)) 
      {
        // ProgressBar rejects a Value outside Minimum..Maximum, so a "[MAX]" report must come
        // before values above the default 100.
        progressBar.Value = e.ProgressPercentage;
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Closing with Cancel is routine; the caller reads success only from actionOK.
      if (e.Error != null)
      {
        Tools.AddMsg(MsgTypes.Error, e.Error.Message);
      }
      DialogResult = DialogResult.Cancel;
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public void AddGlobalMsg(MsgTypes aType, string aText, string aModule)
    {
      // While the worker runs, messages travel through ReportProgress so MainForm is touched only
      // on the UI thread; a percentage of 0 goes with them.
      if (worker.IsBusy)
      {
        worker.ReportProgress(0, new GlobalMsg(aType, aText, aModule, DateTime.Now));
      }
      else 
      {
        mf.AddGlobalMsg(aType, aText, aModule);
      }
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    public void ShowMsgLog()
    {
      // Forwards to the main window, since this dialog keeps no log of its own.
      mf.ShowMsgLog();
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    /// <summary> Clean up any resources being used. </summary>

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      if (disposing && imgBack != null)
        imgBack.Dispose();
      base.Dispose(disposing);
    }

    //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

    private void InitializeComponent()
    {
      this.worker = new System.ComponentModel.BackgroundWorker();
      this.panelMsg = new Selsanix.AFramePanel();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.panelMsg.SuspendLayout();
      this.SuspendLayout();
      // 
      // worker
      // 
      this.worker.WorkerReportsProgress = true;
      this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
      this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
      this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
      // 
      // panelMsg
      // 
      this.panelMsg.BackColor = System.Drawing.SystemColors.Control;
      this.panelMsg.Controls.Add(this.progressBar);
      this.panelMsg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMsg.FrameColor = System.Drawing.Color.Black;
      this.panelMsg.FrameSize = 0;
      this.panelMsg.FrameType = Selsanix.FrameTypes.None;
      this.panelMsg.Location = new System.Drawing.Point(0, 0);
      this.panelMsg.Margin = new System.Windows.Forms.Padding(0);
      this.panelMsg.Name = "panelMsg";
      this.panelMsg.Padding = new System.Windows.Forms.Padding(8);
      this.panelMsg.Size = new System.Drawing.Size(344, 59);
      this.panelMsg.TabIndex = 2;
      this.panelMsg.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMsg_Paint);
      // 
      // progressBar
      // 
      this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.progressBar.Location = new System.Drawing.Point(8, 36);
      this.progressBar.MarqueeAnimationSpeed = 20;
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(328, 15);
      this.progressBar.TabIndex = 5;
      // 
      // DlgProgress
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(344, 59);
      this.Controls.Add(this.panelMsg);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgProgress";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Updating Results";
      this.Load += new System.EventHandler(this.DlgProgress_Load);
      this.Shown += new System.EventHandler(this.DlgProgress_Shown);
      this.panelMsg.ResumeLayout(false);
      this.ResumeLayout(false);

    }

  }
}
