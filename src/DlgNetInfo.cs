/*
 * Shows a modal dialog with a preset versions text and the process's current and peak memory use.
 * Execute builds the dialog, gives it the owner's font, runs Init and shows it modally, then
 * disposes it. Init applies the configured colors, reads Versions into the label and lays out the
 * title from the inherited font. Load fills the memory labels once and starts a one-second timer
 * that refreshes them until FormClosing stops it. MemCurrent and MemPeak are static, so the peak
 * carries over between dialog instances and any other callers of UpdateMemUsage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selsanix {
    public class DlgNetInfo : DialogForm {
        /// <summary>
        /// Copied into labelVer only when Init runs, so it must be assigned before Execute.
        /// </summary>
        public static string Versions;

        public static long   MemCurrent;
        /// <summary>
        /// Highest working set seen by UpdateMemUsage, in bytes; it never decreases.
        /// </summary>
        public static long   MemPeak;

        private ConfigData cfg = UserConfig.Data;
        private int margin = Tools.DlgMargin;

        public DlgNetInfo() {
            InitializeComponent();
        }

        /// <summary>
        /// Environment.WorkingSet gives the process's working set in bytes.
        /// </summary>
        public static void UpdateMemUsage() {
            MemCurrent = Environment.WorkingSet;
            if( MemCurrent > MemPeak ) {
                MemPeak = MemCurrent;
            }
        }

        public static void Execute( Form aOwner ) {
            using( DlgNetInfo dlg = new DlgNetInfo() ) {
                // The font must be set before Init, because the title font is built from Font.Size
                // plus three points; a 9pt font gives a 12pt title.
                dlg.Font = aOwner.Font;
                dlg.Init();
                dlg.ShowDialog( aOwner );
            }
        }

        public void Init() {
            Text = AppInfo.Name;

            BackColor = ColorTranslator.FromHtml( cfg.BackColor );
            panelMain.BackColor = ColorTranslator.FromHtml( cfg.WindowColor );

            labelVer.Text = Versions;
            imgTitle = Properties.Resources.img_dlg_netfw;

            fontTitle = new Font( Font.FontFamily, Font.Size + 3f );
            tablePanel.RowStyles[ 0 ].Height = fontTitle.Height + margin;
            tablePanel.Padding = new Padding( margin + imgTitle.Width, 0, 0, 0 );

            InitDialog( DlgTopTypes.Sunken, false, true );

            // If margin were 8, the image 32 wide and the panel 212 wide, the title would start at
            // x=48 and be 156 wide.
            rTitle = new Rectangle( margin * 2 + imgTitle.Width, margin, 0, fontTitle.Height );
            rTitle.Width = panelMain.Width - rTitle.Left - margin;
        }

        private void DlgNetInfo_Load( object sender, EventArgs e ) {
            // Fills the labels at once rather than waiting for the first one-second tick.
            UpdateMemInfo();
            timer.Start();
        }

        private void DlgNetInfo_FormClosing( object sender, FormClosingEventArgs e ) {
            timer.Stop();
        }

        private void panelMain_Paint( object sender, PaintEventArgs e ) {
            Tools.DrawDlgTitle( e.Graphics, rTitle, imgTitle, fontTitle, ".NET Framework Info" );
        }

        private void timer_Tick( object sender, EventArgs e ) {
            UpdateMemInfo();
        }

        private void UpdateMemInfo() {
            UpdateMemUsage();
            // Divides bytes by 1024 twice, so 52,428,800 bytes shows as "50.0 MB".
            labelMem1.Text = string.Format( "{0:#,0.0} MB", MemCurrent / 1024.0 / 1024.0 );
            labelMem2.Text = string.Format( "{0:#,0.0} MB", MemPeak / 1024.0 / 1024.0 );
        }

        private System.ComponentModel.IContainer components;
        private ABtnPanel panelButtons;
        private Button buttonCancel;
        private AFramePanel panelMain;
        private ATablePanel tablePanel;
        private ALabel labelVer;
        private ALabel bLabel3;
        private ALabel bLabel4;
        private ALabel labelMem1;
        private ALabel labelMem2;
        private ATitlePanel bTitlePanel1;
        private ATitlePanel bTitlePanel2;
        private System.Windows.Forms.Timer timer;
        private Image imgTitle;
        private Font  fontTitle;
        private Rectangle rTitle;

        /// <summary>
        /// Also disposes the title font and image made in Init; the timer is owned by components.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null ) {
                    components.Dispose();
                }
                if( fontTitle != null ) {
                    fontTitle.Dispose();
                }
                if( imgTitle != null ) {
                    imgTitle.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelButtons = new ABtnPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelMain = new AFramePanel();
            this.tablePanel = new ATablePanel();
            this.labelVer = new ALabel();
            this.bLabel3 = new ALabel();
            this.bLabel4 = new ALabel();
            this.labelMem1 = new ALabel();
            this.labelMem2 = new ALabel();
            this.bTitlePanel1 = new ATitlePanel();
            this.bTitlePanel2 = new ATitlePanel();
            this.timer = new System.Windows.Forms.Timer( this.components );
            this.panelButtons.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add( this.buttonCancel );
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point( 0, 199 );
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size( 212, 44 );
            this.panelButtons.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 91, 9 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Window;
            this.panelMain.Controls.Add( this.tablePanel );
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.FrameColor = System.Drawing.Color.Black;
            this.panelMain.FrameSize = 0;
            this.panelMain.FrameType = Selsanix.FrameTypes.None;
            this.panelMain.Location = new System.Drawing.Point( 0, 0 );
            this.panelMain.Margin = new System.Windows.Forms.Padding( 0 );
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding( 9 );
            this.panelMain.Size = new System.Drawing.Size( 212, 155 );
            this.panelMain.TabIndex = 3;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler( this.panelMain_Paint );
            // 
            // tablePanel
            // 
            this.tablePanel.AutoSize = true;
            this.tablePanel.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel.ColumnCount = 2;
            this.tablePanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tablePanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tablePanel.Controls.Add( this.labelVer, 0, 2 );
            this.tablePanel.Controls.Add( this.bLabel3, 0, 4 );
            this.tablePanel.Controls.Add( this.bLabel4, 0, 5 );
            this.tablePanel.Controls.Add( this.labelMem1, 1, 4 );
            this.tablePanel.Controls.Add( this.labelMem2, 1, 5 );
            this.tablePanel.Controls.Add( this.bTitlePanel1, 0, 1 );
            this.tablePanel.Controls.Add( this.bTitlePanel2, 0, 3 );
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel.Location = new System.Drawing.Point( 9, 9 );
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.RowCount = 6;
            this.tablePanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 23F ) );
            this.tablePanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tablePanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tablePanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tablePanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tablePanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tablePanel.Size = new System.Drawing.Size( 194, 116 );
            this.tablePanel.TabIndex = 0;
            // 
            // labelVer
            // 
            this.labelVer.AutoSize = true;
            this.labelVer.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelVer.Location = new System.Drawing.Point( 0, 40 );
            this.labelVer.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 10 );
            this.labelVer.Name = "labelVer";
            this.labelVer.Size = new System.Drawing.Size( 45, 13 );
            this.labelVer.TabIndex = 1;
            this.labelVer.Text = "labelVer";
            // 
            // bLabel3
            // 
            this.bLabel3.AutoSize = true;
            this.bLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.bLabel3.Location = new System.Drawing.Point( 0, 80 );
            this.bLabel3.Margin = new System.Windows.Forms.Padding( 0 );
            this.bLabel3.Name = "bLabel3";
            this.bLabel3.Size = new System.Drawing.Size( 44, 13 );
            this.bLabel3.TabIndex = 4;
            this.bLabel3.Text = "Current:";
            // 
            // bLabel4
            // 
            this.bLabel4.AutoSize = true;
            this.bLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.bLabel4.Location = new System.Drawing.Point( 0, 93 );
            this.bLabel4.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 10 );
            this.bLabel4.Name = "bLabel4";
            this.bLabel4.Size = new System.Drawing.Size( 35, 13 );
            this.bLabel4.TabIndex = 5;
            this.bLabel4.Text = "Peak:";
            // 
            // labelMem1
            // 
            this.labelMem1.AutoSize = true;
            this.labelMem1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMem1.Location = new System.Drawing.Point( 45, 80 );
            this.labelMem1.Margin = new System.Windows.Forms.Padding( 0 );
            this.labelMem1.Name = "labelMem1";
            this.labelMem1.Size = new System.Drawing.Size( 58, 13 );
            this.labelMem1.TabIndex = 7;
            this.labelMem1.Text = "labelMem1";
            // 
            // labelMem2
            // 
            this.labelMem2.AutoSize = true;
            this.labelMem2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMem2.Location = new System.Drawing.Point( 45, 93 );
            this.labelMem2.Margin = new System.Windows.Forms.Padding( 0 );
            this.labelMem2.Name = "labelMem2";
            this.labelMem2.Size = new System.Drawing.Size( 58, 23 );
            this.labelMem2.TabIndex = 8;
            this.labelMem2.Text = "labelMem2";
            // 
            // bTitlePanel1
            // 
            this.bTitlePanel1.AutoSize = true;
            this.bTitlePanel1.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.tablePanel.SetColumnSpan( this.bTitlePanel1, 2 );
            this.bTitlePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bTitlePanel1.Location = new System.Drawing.Point( 0, 23 );
            this.bTitlePanel1.Margin = new System.Windows.Forms.Padding( 0 );
            this.bTitlePanel1.MinimumSize = new System.Drawing.Size( 0, 17 );
            this.bTitlePanel1.Name = "bTitlePanel1";
            this.bTitlePanel1.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 2 );
            this.bTitlePanel1.Size = new System.Drawing.Size( 194, 17 );
            this.bTitlePanel1.TabIndex = 9;
            this.bTitlePanel1.Text = "Installed Versions";
            this.bTitlePanel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // bTitlePanel2
            // 
            this.bTitlePanel2.AutoSize = true;
            this.bTitlePanel2.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.tablePanel.SetColumnSpan( this.bTitlePanel2, 2 );
            this.bTitlePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bTitlePanel2.Location = new System.Drawing.Point( 0, 63 );
            this.bTitlePanel2.Margin = new System.Windows.Forms.Padding( 0 );
            this.bTitlePanel2.MinimumSize = new System.Drawing.Size( 0, 17 );
            this.bTitlePanel2.Name = "bTitlePanel2";
            this.bTitlePanel2.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 2 );
            this.bTitlePanel2.Size = new System.Drawing.Size( 194, 17 );
            this.bTitlePanel2.TabIndex = 10;
            this.bTitlePanel2.Text = "Memory Usage";
            this.bTitlePanel2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler( this.timer_Tick );
            // 
            // DlgNetInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 212, 243 );
            this.Controls.Add( this.panelMain );
            this.Controls.Add( this.panelButtons );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DlgNetInfo";
            this.Text = "DlgNetInfo";
            this.Load += new System.EventHandler( this.DlgNetInfo_Load );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.DlgNetInfo_FormClosing );
            this.panelButtons.ResumeLayout( false );
            this.panelMain.ResumeLayout( false );
            this.panelMain.PerformLayout();
            this.tablePanel.ResumeLayout( false );
            this.tablePanel.PerformLayout();
            this.ResumeLayout( false );

        }
    }
}
