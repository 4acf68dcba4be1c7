/*
 * Shows a modal property grid for the main picture and writes the chosen storage format back to
 * it. Execute builds the dialog, sets the owning form, then calls Init, which copies the picture's
 * values into an ImageInfo and hands that object to a parameter list. On Load the grid is filled
 * from that list and the dialog is sized and centred over the owner. If the user confirms,
 * UpdateStorageMode rewrites the picture mode and the width and height are read back from the same
 * ImageInfo.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Selsanix
{
    public partial class DlgImageProperties : DialogForm
    {
        /// <summary>
        /// Holds the values shown in the grid; the same instance is given to AParamList in
        /// InitParams and read again after OK.
        /// </summary>
        private class ImageInfo
        {
            public string Source = string.Empty;
            public int Width;
            public int Height;
            public int PixWidth;
            public int PixHeight;
            public int Spacer;
            public int Format;
        }

        public DlgImageProperties()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Returns true with aSize set only when the dialog closes with OK; aSize is left untouched
        /// on cancel or when Init fails.
        /// </summary>
        public static bool Execute(MainForm aOwner, ref Size aSize)
        {
            using (DlgImageProperties dlg = new DlgImageProperties())
            {
                // mf must be set before Init, which reads its font and picture.
                dlg.mf = aOwner;
                if (!dlg.Init())
                    return false;
                if (dlg.ShowDialog(aOwner) == DialogResult.OK)
                {
                    dlg.UpdateStorageMode();
                    aSize = new Size(dlg.data.Width, dlg.data.Height);
                    return true;
                }
                else
                    return false;
            }
        }

        #region Init

        private ConfigData cfg = UserConfig.Data;
        private MainForm mf;
        private MainPicture pic;
        private AParamList prms;
        private ImageInfo data;

        public bool Init()
        {
            Text = "Image Properties";
            Font = mf.Font;
            BackColor = ColorTranslator.FromHtml(cfg.BackColor);
            panelGrid.BackColor = grid.BackgroundColor = ColorTranslator.FromHtml(cfg.WindowColor);
            panelNote.BackColor = textBoxNote.BackColor = ColorTranslator.FromHtml(cfg.WindowColor);
            textBoxNote.ForeColor = Color.FromArgb(192, 0, 0);

            pic = mf.Picture;
            data = new ImageInfo();
            data.Source = string.IsNullOrEmpty(pic.FileName) ? "<current project>" : pic.FileName;
            data.Width = pic.Width;
            data.Height = pic.Height;
            data.PixWidth = pic.Values.DefaultDPMM;
            // Integer arithmetic, e.g. DefaultDPMM 10 and DefaultRatio 1500 give 10*1500/1000 =
            // 15.
            data.PixHeight = pic.Values.DefaultDPMM * pic.Values.DefaultRatio / 1000;
            data.Spacer = pic.Values.Spacer;
            // Each pair of modes maps to one format, i.e. Mode/2 for 0..9, so mode 5 gives format
            // 2; any other mode leaves Format at 0.
            switch (pic.Mode)
            {
                case 0: case 1: data.Format = 0; break; // GDI (+alpha) 
                case 2: case 3: data.Format = 1; break; // GDI BackColor (+alpha)
                case 4: case 5: data.Format = 2; break; // ARGB (+alpha)
                case 6: case 7: data.Format = 3; break; // ARGB BackColor (+alpha)
                case 8: case 9: data.Format = 4; break; // ARGB 1.16@565
            }
            return InitParams();
        }

        private void DlgImageProperties_Load(object sender, EventArgs e)
        {
            // The grid gets prms before GetClientHeight walks its parameter list.
            grid.Init(prms, AParamGrid.SelectionTypes.First);
            panelNote.Height = Font.Height * 2 + panelNote.Padding.Vertical; // must be a dynamic height control to show a longer message
            panelNote.Visible = false;
            ClientSize = new Size(ClientSize.Width, GetClientHeight(false));
            // Centres on the owner, e.g. owner 800 wide and dialog 350 wide gives a left of
            // mf.Left + 225.
            Location = new Point(mf.Left + (mf.Width - Width) / 2, mf.Top + (mf.Height - Height) / 2);
        }

        private void DlgImageProperties_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first; while a cell is being edited Escape and
            // Return are left to the editor.
            if (!grid.InEdit())
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape: DialogResult = DialogResult.Cancel; break;
                    case Keys.Return: DialogResult = DialogResult.OK; break;
                }
            }
        }

        /// <summary>
        /// With a message and the note hidden, the form grows before the note is shown. With the
        /// note already shown, only its text changes. With no message, a shown note is hidden and
        /// the form shrinks back. With no message and the note hidden, nothing happens.
        /// </summary>
        private void grid_ParamValidateError(object sender, AParamValidateErrorEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.ErrorMessage) && !panelNote.Visible)
            {
                ClientSize = new Size(ClientSize.Width, GetClientHeight(true));
                textBoxNote.Text = e.ErrorMessage;
                panelNote.Visible = true;
            }
            else if (!string.IsNullOrEmpty(e.ErrorMessage))
                textBoxNote.Text = e.ErrorMessage;
            if (string.IsNullOrEmpty(e.ErrorMessage) && panelNote.Visible)
            {
                panelNote.Visible = false;
                textBoxNote.Text = string.Empty;
                ClientSize = new Size(ClientSize.Width, GetClientHeight(false));
            }
        }

        /// <summary>
        /// Resource load errors are reported as messages but never fail the dialog, so this always
        /// returns true.
        /// </summary>
        public bool InitParams()
        {
            prms = new AParamList(true, data);
            ArrayList errors = new ArrayList();
            prms.FillFromResource("txt_image_properties", ref errors);
            if (errors.Count > 0)
                foreach (string error in errors)
                    Tools.AddMsg(MsgTypes.Error, error);
            return true;
        }

        /// <summary>
        /// One row per category plus one per visible parameter whose category is not collapsed,
        /// plus grid padding, button panel and optionally the note. For example, 2 categories and 5
        /// such parameters with 20-pixel rows give 140 + 2 + the button panel height.
        /// </summary>
        private int GetClientHeight(bool aNoteVisible)
        {	//  calculate preffered client height
            int rowHeight = AParamGrid.GetRowHeight(Font);
            int height = grid.Categories.Count * rowHeight; // categories
            foreach (AParam prm in grid.ParamList)
                if (prm.Visible && !Tools.CollapsedListContains(grid.CollapsedList, prms.Parent, prm.Category)) height += rowHeight; // params
            height += panelGrid.Padding.Vertical + Tools.BtnPanelHeight(Font); // Padding and Button panel height
            if (aNoteVisible) height += panelNote.Height; // NotePanel height
            return height;
        }

        #endregion

        #region Other

        /// <summary>
        /// Keeps only the alpha bit and adds twice the format, so mode 3 with format 2 becomes 1 +
        /// 4 = 5; a format outside 0..4 leaves just the alpha bit.
        /// </summary>
        public void UpdateStorageMode()
        {
            // 0,1 GDI (+alpha), 2,3 GDI BackColor (+alpha), 4,5 ARGB (+alpha), 6,7 ARGB BackColor (+alpha), 8,9 ARGB 1.16@565
            pic.Mode &= 1; // reset
            switch (data.Format)
            {
                case 0: break; // GDI (+alpha)
                case 1: pic.Mode += 2; break; // GDI BackColor (+alpha)
                case 2: pic.Mode += 4; break; // ARGB (+alpha) 
                case 3: pic.Mode += 6; break; // ARGB BackColor (+alpha)
                case 4: pic.Mode += 8; break; // ARGB 1.16@565
            }
        }

        #endregion
    }
}
