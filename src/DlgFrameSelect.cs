/*
 * Lets the user edit the project's frame selector (select or deselect mode, search scope, and
 * per-parameter From/To ranges) in a grid, and writes the edits back to it. Execute drives the
 * sequence: Init backs up the selector, the Load handler fills the grid from the selector's rows,
 * and on OK GetData copies the grid back. Apply and Ctrl+Enter write the live selector early and
 * ask the main form to apply it. Cancel after an Apply restores the backup. The initializing flag
 * stays set from Init until the grid is filled, so filling it doesn't tick any checkboxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Selsanix
{
    public partial class DlgFrameSelect : DialogForm
    {
        // -----------------------------------------------------------
        //                       MEMBER VARIABLES
        // -----------------------------------------------------------
        #region members
        private struct ColInfo
        {
            /// <summary>
            /// Header text; a single space marks a checkbox column in InitGridAndBounds.
            /// </summary>
            public string Name;
            public int Width;
            public bool ReadOnly;
            public ColInfo(string aName, int aWidth, bool aReadOnly)
            { Name = aName; Width = aWidth; ReadOnly = aReadOnly; }
        };

        /// <summary>
        /// Column layout for the grid. In the row handlers, grid cell index k holds cols[k-1]: 1
        /// description, 2 From checkbox, 3 From value, 4 To checkbox, 5 To value, 6 units.
        /// </summary>
        private ColInfo[] cols = new ColInfo[]                
        {                                                    
            new ColInfo("Value"   ,  80,  true ),            
            new ColInfo( " "     ,  23,  false),
            new ColInfo("From"    ,  60,  false),
            new ColInfo( " "     ,  23,  false),
            new ColInfo("To"      ,  60,  false),            
			new ColInfo("Units"    ,  60,  true)			
        };
        #endregion
        /// <summary>
        /// Colors are read from here as HTML color strings and parsed with ColorTranslator.FromHtml
        /// in Init.
        /// </summary>
        private ConfigData            cfg       = UserConfig.Data;    
        private MainForm              mf;
        private Pen                   pen;
        /// <summary>
        /// Set by ApplySelection so that a later Cancel restores the backup instead of simply
        /// returning false.
        /// </summary>
        private bool                  applyUsed;
        /// <summary>
        /// Keeps grid_CellValueChanged from ticking checkboxes while grid_RowsAdded fills in the
        /// stored values.
        /// </summary>
        private bool                  initializing;

        // -----------------------------------------------------------
        //                       STATIC METHOD
        // -----------------------------------------------------------
        public static bool Execute(MainForm aOwner)
        {            
            // Returns true whenever the selector may have changed: after OK, or after Cancel that
            // followed an Apply (the backup is then restored). On OK the data is only written
            // back; acting on it is left to the caller.
            using (DlgFrameSelect dlg = new DlgFrameSelect())
            {
                dlg.mf = aOwner;
                // Init must run before ShowDialog: it sets up the backup that RestoreBackup relies
                // on, and it sets the initializing flag.
                dlg.Init();
                if (dlg.ShowDialog(aOwner) == DialogResult.OK)
                {
                    dlg.GetData(); 
                    return true;
                }
                else if (dlg.applyUsed)
                {
                    aOwner.Project.FrameSelector.RestoreBackup();
                    return true;
                }
                else return false;
            }
        }

        // -----------------------------------------------------------
        //                          CONSTRUCTOR
        // -----------------------------------------------------------
        public DlgFrameSelect()
        {
            InitializeComponent();
            InitDialog(DlgTopTypes.Raised,false, false);           
            // Manual placement lets the Location computed in InitGridAndBounds take effect.
            this.StartPosition = FormStartPosition.Manual;
            pen = new Pen(Color.Black); 
        }

        // -----------------------------------------------------------
        //                         PUBLIC METHODS
        // -----------------------------------------------------------
        /// <summary>
        /// Initializes the large design time controls
        /// </summary>
        public void Init()
        {
            this.Text = "Project Database Selector";
            this.Font = mf.Font;
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(cfg.BackColor);
            panelGrid.BackColor = grid.BackgroundColor = ColorTranslator.FromHtml(cfg.WindowColor);
            grid.HeaderColor = ColorTranslator.FromHtml(cfg.GridHeaderColor);
            grid.HeaderType = (VistaStrip.StripBackTypes)cfg.GridHeaderType;
            textBoxNote.ForeColor = Color.FromArgb(192, 0, 0);
            // Backs up the selector before any Apply can change it, so Cancel can undo applied
            // edits.
            mf.Project.FrameSelector.CreateBackup();
            applyUsed = false;
            initializing = true;
        }

        // -----------------------------------------------------------
        //                         EVENT HANDLERS
        // -----------------------------------------------------------
        #region event handlers
        private void DlgFrameSelect_Load(object sender, EventArgs e)
        {
            comboSelect.SelectedIndex = mf.Project.FrameSelector.Select;
            comboFrom.SelectedIndex = mf.Project.FrameSelector.From;
            // Sizes the error note for two text lines, e.g. font height 13 plus 2 px of padding
            // gives 28.
            panelNote.Height = this.Font.Height * 2 + panelNote.Padding.Vertical;
            panelNote.Visible = false;            
            InitGridAndBounds();
        }

        private void DlgFrameSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview routes keys here first, so Escape and Enter are ignored while a cell is
            // being edited and go to the editor instead.
            if (!grid.InEdit())
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        DialogResult = DialogResult.Cancel;
                        e.Handled = true;
                        break;
                    case Keys.Enter:
                        if (e.Control)
                        {
                            ApplySelection();
                            e.Handled = true;
                        }
                        break;
                }
            }
        }        

        private void buttonApply_Click(object sender, EventArgs e)
        {
            ApplySelection();
        }

        private void panelMain_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel separator under the selection row, in the form's back color
            // shifted by Tools.Contrast.
            pen.Color = Tools.AdjustColor(this.BackColor, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, panelMain.Height - 1, panelGrid.Width - 1, panelMain.Height - 1);
        }

        // ---------------------------- GRID -----------------------------

        private void grid_AGridNewCell(object sender, AGridNewCellEventArgs e)
        {
            // Sets each cell's value type, which grid_AGridValidating passes to
            // Tools.ValidateValue: text for the description and units, bool for the checkboxes,
            // double for the From/To values.
            switch (e.ColumnIndex)
            {
                case 1:
                case 6:
                    e.Cell.ValueType = typeof(String); break;
                case 2:
                case 4:
                    e.Cell.ValueType = typeof(bool); break;
                case 3:
                case 5:
                    e.Cell.ValueType = typeof(double); break;
            }
        }

        private void grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Grid row N is built from selector row N, because InitGridAndBounds appends exactly
            // one grid row per selector row, in order.
            FrameDBRow row = mf.Project.FrameSelector.Rows[e.RowIndex];            
            grid.Rows[e.RowIndex].Tag = row; // save original db row

            for (int i = 0; i < cols.Length; i++)
                grid.Rows[e.RowIndex].Cells[i + 1].ReadOnly = cols[i].ReadOnly;

            grid.Rows[e.RowIndex].Cells[1].Value = row.Param.Description;
            grid.Rows[e.RowIndex].Cells[2].Value = row.RangeFrom;
            grid.Rows[e.RowIndex].Cells[3].Value = row.ValueFrom;
            grid.Rows[e.RowIndex].Cells[4].Value = row.RangeTo;
            grid.Rows[e.RowIndex].Cells[5].Value = row.ValueTo;
            // Units are shown in brackets, e.g. "mm" becomes "[mm]"; empty units leave the cell
            // null.
            grid.Rows[e.RowIndex].Cells[6].Value = String.IsNullOrEmpty(row.Param.Units) ? 
                null : String.Format("[{0}]",row.Param.Units);
        }

        private void grid_AGridValidating(object sender, AGridValidatingEventArgs e)
        {
            Object newVal = null;
            FrameDBRow dbrow = (FrameDBRow)grid.Rows[e.Cell.RowIndex].Tag;
            // Checks the typed text against the parameter's own range and yields the converted
            // value in newVal.
            ValidateResults val = Tools.ValidateValue(e.SrcValue, e.Cell.ValueType, dbrow.Param.Range, ref newVal);

            if (val == ValidateResults.Success)
                e.DstValue = newVal;
            else
            {
                // Only a format error or an out-of-range value produces a message; setting Cancel
                // rejects the input either way.
                switch (val)
                {
                    case ValidateResults.InvalidFormat: e.ErrMsg = String.Format("Value is not valid for this parameter [{0}].", e.Cell.ValueType); break;
                    case ValidateResults.OutOfRange: e.ErrMsg = String.Format("Value is out of allowed range [{0}].", Tools.RangeToText(dbrow.Param.Range)); break;
                }
                e.Cancel = true;
            }
        }

        private void grid_AGridValidateError(object sender, AGridValidateErrorEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.ErrMsg) && !panelNote.Visible)
            {
                // The form grows by the note's height before the note is shown, so the docked-fill
                // grid keeps its size.
                ClientSize = new Size(ClientSize.Width, GetClientHeight(true));
                textBoxNote.Text = e.ErrMsg;
                panelNote.Visible = true;
            }
            else if (!String.IsNullOrEmpty(e.ErrMsg))
                textBoxNote.Text = e.ErrMsg;

            // An empty message means the error is cleared: the note is hidden and the form shrinks
            // back.
            if (String.IsNullOrEmpty(e.ErrMsg) && panelNote.Visible)
            {
                panelNote.Visible = false;
                textBoxNote.Text = String.Empty;
                ClientSize = new Size(ClientSize.Width, GetClientHeight(false));
            }
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!initializing)
            {
                switch (e.ColumnIndex)
                {
                    // Editing a From or To value ticks the checkbox to its left, e.g. typing into
                    // cell 3 sets cell 2 to true.
                    case 3: case 5:
                        DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex - 1];
                        cell.Value = true;
                        break;
                }
            }
        }
        #endregion
        // -----------------------------------------------------------
        //                           METHODS
        // -----------------------------------------------------------
        #region methods
        private void AddColumn(DataGridViewColumn aCol, int aIndex)
        {
            aCol.Name = String.Format("col_{0}", aIndex);
            aCol.HeaderText = cols[aIndex].Name;
            aCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            aCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The first column fills the spare width and the last (units) column is grey; a
            // checkbox column is tagged "checks" before it is added.
            aCol.MinimumWidth = 20;
            aCol.Width = cols[aIndex].Width;
            if (aIndex == 0) aCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            if (aIndex == cols.Length - 1) aCol.DefaultCellStyle.ForeColor = SystemColors.GrayText;

            if (aCol is DataGridViewCheckBoxColumn) aCol.Tag = "checks";
            grid.Columns.Add(aCol);
        }

        private void InitGridAndBounds()
        {            
            for (int i = 0; i < cols.Length; i++)
            {
                if (cols[i].Name == " ")
                {
                    DataGridViewColumn c = new DataGridViewCheckBoxColumn();
                    AddColumn(c, i);
                }
                else
                {
                    DataGridViewColumn c = new DataGridViewTextBoxColumn();
                    AddColumn(c, i);
                }                
            }

            // Column headers must be measured before GetClientHeight reads ColumnHeadersHeight.
            grid.UpdateHeaderHeight(); 
            grid.Columns[0].Visible = false;
            for (int i = 0; i < mf.Project.FrameSelector.Rows.Count; i++)
                grid.AppendRow();            
            // Puts the focus on the first row's From value.
            grid.Rows[0].Cells[3].Selected = true;
            ClientSize = new System.Drawing.Size(ClientSize.Width, GetClientHeight(false));
            // Centers the dialog on the main form, e.g. main form Left 100, width 800, dialog
            // width 330 gives Left 100 + 235 = 335.
            Location = new Point(mf.Left + (mf.Width - this.Width) / 2, mf.Top + (mf.Height - this.Height) / 2);
            // From here on, value edits come from the user and tick their checkboxes.
            initializing = false;
        }

        private int GetClientHeight(bool aNoteVisible)
        {
            int h = panelMain.Height;
            // Sizes the grid to fit every row, so it needs no scrolling: header plus row height
            // times row count plus 2 px of padding, e.g. 20 + 18 × 5 + 2 = 112.
            h += (grid.ColumnHeadersHeight + AValueGrid.GetRowHeight(this.Font) * grid.RowCount) + panelGrid.Padding.Vertical;
            if (aNoteVisible) h += panelNote.Height;
            h += Tools.BtnPanelHeight(this.Font);
            return h;
        }

        public void ApplySelection()
        {
            // Writes the edits into the live selector before the main form applies it; the backup
            // taken in Init stays untouched for Cancel.
            applyUsed = true;
            GetData();
            mf.ApplyCustomFrameSelection();
        }

        private void GetData()
        {
            mf.Project.FrameSelector.Select = comboSelect.SelectedIndex;
            mf.Project.FrameSelector.From = comboFrom.SelectedIndex;
            FrameDBRow row;            
            foreach (DataGridViewRow gridrow in grid.Rows)
            {
                row = (FrameDBRow)gridrow.Tag;
                // Convert maps a null cell to false or 0, so an empty value is stored as an
                // unticked range bound of 0.
                row.RangeFrom = System.Convert.ToBoolean(gridrow.Cells[2].Value);
                row.ValueFrom = System.Convert.ToDouble(gridrow.Cells[3].Value);
                row.RangeTo = System.Convert.ToBoolean(gridrow.Cells[4].Value);
                row.ValueTo = System.Convert.ToDouble(gridrow.Cells[5].Value);
            }
        }
        #endregion
        // -----------------------------------------------------------
        //                           DISPOSE
        // -----------------------------------------------------------
        #region dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                // The pen is created in the constructor and kept for repaints, so it is released
                // here.
                if (pen != null) pen.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
