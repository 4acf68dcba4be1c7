/*
 * Shows the program's status parameters in a docked panel window as a category grid. Under the
 * grid is a read-only note that appears while a validation error is pending. InitParams has to run
 * before the window loads, because Load passes prms to grid.Init and UpdateHeight reads
 * prms.Parent. The collapsed state of each category is saved to cfg.StatusCollapsed as a
 * comma-separated list and restored on load. The window height is recomputed from the visible rows
 * whenever categories toggle or the note shows or hides.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selsanix
{
  public partial class PWStatus : PanelWindow
  {
    /// <summary>
    /// Used both to split and, through sep[0], to join the saved lists, so the format that is
    /// written and the one that is read stay the same.
    /// </summary>
    private string[] sep = new string[]{","};
    /// <summary>
    /// Stays null until InitParams; the public update methods return early while it is null.
    /// </summary>
    private AParamList prms;

    public PWStatus(MainForm aMainForm)
    {
      InitializeComponent();
      InitPanel(aMainForm, PanelTypes.Status, "Status");
      resizable = AnchorStyles.Left | AnchorStyles.Right;
    }
  

    public override void UpdateAppearance()
    {
      base.UpdateAppearance();
      // The config colours are HTML colour strings, parsed here and assigned to the window and the
      // grid in one chain.
      this.BackColor = grid.FixedColor = System.Drawing.ColorTranslator.FromHtml(cfg.BackColor);
      panelGrid.BackColor = grid.BackgroundColor = System.Drawing.ColorTranslator.FromHtml(cfg.WindowColor);
      panelNote.BackColor = textBoxNote.BackColor = System.Drawing.ColorTranslator.FromHtml(cfg.WindowColor);
    }


    private void PWStatus_Load(object sender, EventArgs e)
    {
      // Sizes the note to three lines of the form font plus its padding. For example, a font
      // height of 13 with padding 1 and 1 gives 41 pixels.
      panelNote.Height = this.Font.Height * 3 + panelNote.Padding.Vertical;
      textBoxNote.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
      // The saved collapsed categories are loaded into grid.CollapsedList before grid.Init, so the
      // grid starts with them already collapsed.
      string[] clst = cfg.StatusCollapsed.Split(sep, StringSplitOptions.RemoveEmptyEntries);
      foreach (string c in clst)
      {
        Tools.CollapsedListUpdate(grid.CollapsedList, mf.Status, c, false);
      }
      grid.Init(prms, AParamGrid.SelectionTypes.First);
      grid.ParamChanged += new AParamEventHandler(mf.Status_ParamChanged);
      UpdateHeight(false);
    }

    private void PWStatus_Deactivate(object sender, EventArgs e)
    {
      // Cancels any edit in progress when the window loses activation, so the edit is not left
      // open.
      if (grid.InEdit())
      {
        grid.CancelEdit();
      }
    }

    private void grid_CategoryToggle(object sender, EventArgs e)
    {
      // Rebuilds the saved list from scratch with every category that is not expanded, then fits
      // the window to the new row count.
      cfg.StatusCollapsed = String.Empty;
      foreach (AParamGrid.CategoryInfo c in grid.Categories)
      {
        if (!c.Expanded)
        {
          Tools.AddListItem(ref cfg.StatusCollapsed, c.Name, sep[0]);
        }
      }
      UpdateHeight(false);
    }

    private void grid_ParamValidateError(object sender, AParamValidateErrorEventArgs e)
    {
      // The note is shown only on the change from hidden to visible, and height is grown before
      // the text is set; later errors only replace the text.
      if (!String.IsNullOrEmpty(e.ErrorMessage) && !panelNote.Visible)
      {
        UpdateHeight(true);
        textBoxNote.Text = e.ErrorMessage;
        panelNote.Visible = true;
      }
      else if (!String.IsNullOrEmpty(e.ErrorMessage))
        textBoxNote.Text = e.ErrorMessage;
      // An empty message hides the note, clears its text and shrinks the window.
      if (String.IsNullOrEmpty(e.ErrorMessage) && panelNote.Visible)
      {
        panelNote.Visible = false;
        textBoxNote.Text = String.Empty;
        UpdateHeight(false);
      }
    }

    private void cmiCopyExpanded_Click(object sender, EventArgs e)
    {
      CopyValues(false); 
    }

    private void cmiCopyAll_Click(object sender, EventArgs e)
    {
      CopyValues(true);
    }

    public bool InitParams()
    {
      // Any load errors from the "txt_status" resource are posted as error messages. The method
      // still returns true.
      prms = new AParamList(true, mf.Status, grid.CollapsedList);
      ArrayList errors = new ArrayList();
      prms.FillFromResource("txt_status", ref errors);
      if (errors.Count > 0)
      {
        foreach (string e in errors)
        {
          Tools.AddMsg(MsgTypes.Error, e);
        }
      }
      return true;
    }
  
    public void UpdateParams(string aParams)
    {
      AParam p;

      if (prms == null) return;

      // A null or empty list refreshes every cell. Otherwise the names are split on commas and
      // trimmed, so "X, Y" updates X and Y, and names that are not found are skipped.
      if (String.IsNullOrEmpty(aParams))
      {
        grid.UpdateParamCells();
      }
      else
      {
        string[] lst = aParams.Split(sep, StringSplitOptions.RemoveEmptyEntries);
        foreach (string s in lst)
        {
          p = prms[s.Trim()];
          if (p != null)
            grid.UpdateParamCell(p, false);
        }
      }
      // The cells still get their new values, but the immediate repaint is skipped while the
      // picture mask is being dragged, rotated or resized.
      if (!mf.Picture.Mask.Dragging && !mf.Picture.Mask.Rotating && !mf.Picture.Mask.Resizing)
        grid.Update();
    }

    /// <summary>Set the units (cm, deg, pixel, ...) for a Status entry</summary>
    /// <param name="aParam">Parameter name</param>
    /// <param name="aUnits">The new units</param>
    public void SetParamUnits(string aParam, string aUnits)
    {
      if (prms == null) return;
      AParam p = prms[aParam];
      if (p != null)
      {
        p.Units = aUnits;
        // Only the first cell of the row is redrawn, and only when the parameter is shown in the
        // grid.
        if (p.Cell != null)
          grid.InvalidateCell(grid.Rows[p.Cell.RowIndex].Cells[0]);
      }
    }
  
    //-----------------------
    // Private methods
    //-----------------------
    private void UpdateHeight(bool aNoteVisible)
    {
      // Calculate client height
      int rh = AParamGrid.GetRowHeight(this.Font);
      // Height is one row per category, plus one row per visible parameter whose category is not
      // collapsed, plus fixed extras. With a row height of 20, 2 categories and 5 such parameters,
      // that is 140, plus 6, the toolStrip height and the grid padding of 2. The note height is
      // added only when requested, and the width is kept.
      int h = grid.Categories.Count * rh;
      foreach (AParam p in grid.ParamList)
      {
        if (p.Visible && !Tools.CollapsedListContains(grid.CollapsedList, prms.Parent, p.Category))
          h += rh;
      }

      // Add other controls
      h += 6 + toolStrip.Height + panelGrid.Padding.Vertical;
      if (aNoteVisible) h += panelNote.Height;
      this.Size = new System.Drawing.Size(this.Width, h);
    }

    /// <summary>
    /// Copies tab-separated lines of label, value (formatted by Tools.ValueToText with 2) and units
    /// when there are any. Hidden parameters are never copied, and collapsed categories are copied
    /// only when aCopyAll is true. The header line is inserted only if at least one row was
    /// written; otherwise the clipboard is left alone and no message is posted.
    /// </summary>
    private void CopyValues(bool aCopyAll)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder(1024);
      string s;

      foreach (AParam p in grid.ParamList)
      {
        if (p.Visible)
        {
          if (!Tools.CollapsedListContains(grid.CollapsedList, prms.Parent, p.Category) || aCopyAll)
          {
            sb.AppendFormat("{0}\t{1}", p.DisplayLabel, Tools.ValueToText(p.GetValue(), 2));
            s = p.Units;
            if (!String.IsNullOrEmpty(s))
            {
              sb.AppendFormat("\t{0}", s);
            }
            sb.Append(Environment.NewLine);
          }
        }
      }

      if (sb.Length > 0)
      {
        sb.Insert(0, "Parameter\tValue\tUnits" + Environment.NewLine);
        Clipboard.SetText(sb.ToString());
        Tools.AddMsg(MsgTypes.Info, String.Format("{0} status values have been copied to clipboard", aCopyAll ? "All" : "Expanded"));
      }
    }
  }
}
