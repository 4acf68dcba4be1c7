/*
 * Shows a filter panel with a page selector grid on the left and a notebook of pages on the right.
 * PWFilters_Load fills the selector, copies filter settings from the static Filter fields into the
 * spinners, builds the 21×21 matrix grid and calls SetPage. SetPage then resizes the panel and
 * shows the page stored in cfg.FiltersPage. Spinner and grid edits are written back into Filter
 * fields, and every action button or link forwards to mf.MenuTools_Click with itself as sender.
 * The Range page paints bars comparing the measured channel range with the proposed one. The
 * custom matrix is copied into Filter.matrix on Apply and saved or loaded as tab-separated text
 * under the invariant culture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using VistaStrip;

namespace Selsanix
{
    public partial class PWFilters : PanelWindow
    {
        #region Private fields

        /// <summary>
        /// All five variants share NoClipping, NoPrefix and NoPadding from tf, so a width measured
        /// with tf_lt (such as cw) matches what DrawText later draws.
        /// </summary>
        private TextFormatFlags tf;     // текстовый формат по-умолчанию
        private TextFormatFlags tf_lt;  // лево-верх
        private TextFormatFlags tf_ct;  // центр-верх
        private TextFormatFlags tf_rt;  // право-верх
        private TextFormatFlags tf_lc;  // лево-центр
        private TextFormatFlags tf_rc;  // право-центр

        /// <summary>
        /// One pen and one brush are recoloured before each use by every paint handler instead of
        /// being created per paint; Dispose releases them.
        /// </summary>
        private Pen pen;
        private SolidBrush brush;
        /// <summary>
        /// Set only in UpdateAppearance; every separator line in this panel is this colour darkened
        /// by Tools.Contrast.
        /// </summary>
        private Color colorBack;    // цвет панелей
        private Color colorRng1;    // цвет исходного диапазона
        private Color colorRng2;    // цвет выбранного диапазона

        private Font fontSmall;     // мелкий шрифт для деталей

        /// <summary>
        /// cw is the measured width of "255" in fontSmall plus 8, set in the constructor;
        /// UpdateSize multiplies it by 22 for the matrix width.
        /// </summary>
        private int fh;             // высота шрифта
        /// <summary>
        /// rh is fh + 7, e.g. 20 for a 13-pixel font; every selector row gets this height, and
        /// gridPages_Paint relies on that to find where the rows end.
        /// </summary>
        private int rh;             // высота строки в DataGrid
        private int cw;             // ширина ячейки в гриде с матрицей фильтра

        /// <summary>
        /// Stays false until Load's first SetPage. While false, gridPages_CurrentCellChanged
        /// ignores the current-cell changes that InitPageSelector causes, so cfg.FiltersPage is not
        /// overwritten.
        /// </summary>
        private bool initialized;

        // названия страниц селектора
        private string[] pages = new string[] { "Shape", "Transf.", "Range", "Plugins", "Custom" };

        #endregion

        #region Public methods

        /// <summary>
        /// InitializeComponent must come first, because the lines below read Handle, pageRange,
        /// gridPages and gridCustom; rows, columns and values are filled later in PWFilters_Load.
        /// </summary>
        public PWFilters(MainForm aMainForm)
        {
            InitializeComponent();
            InitPanel(aMainForm, PanelTypes.Filters, "Filters");

            // не менять размер панели
            resizable = AnchorStyles.None;

            // цвет гистограммы
            colorRng1 = Color.FromArgb(192, 64, 192);
            colorRng2 = Color.FromArgb(64, 128, 255);

            // текстовый формат по-умолчанию
            tf = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
            tf_lt = tf;
            tf_ct = tf | TextFormatFlags.HorizontalCenter;
            tf_rt = tf | TextFormatFlags.Right;
            tf_lc = tf | TextFormatFlags.VerticalCenter;
            tf_rc = tf | TextFormatFlags.Right | TextFormatFlags.VerticalCenter;

            // карандаши и кисти
            pen = new Pen(Color.Black);
            brush = new SolidBrush(Color.Black);

            // мелкий шрифт
            fontSmall = new Font(Tools.CheckFontName("Tahoma"), 7, FontStyle.Regular);

            // расчетная ширина для 3 символов ("255") и увеличение отступов
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                // Example: if "255" measures 15 pixels and pageRange.Padding.Top is 4, the left
                // padding becomes 8 + 15 + 2 = 25, which is odd and so is raised to 26; cw then
                // becomes 23. That left padding is the strip where pageRange_Paint draws the range
                // bars.
                cw = TextRenderer.MeasureText(g, "255", fontSmall, Size.Empty, tf_lt).Width;
                int y = pageRange.Padding.Top * 2 + cw + 2;
                if (y % 2 != 0) y++;
                pageRange.Padding = new Padding(y, pageRange.Padding.Top, pageRange.Padding.Right, pageRange.Padding.Bottom);
                cw += 8; // отступы и бордюр
            }

            // высота шрифта и высота строки
            fh = Font.Height;
            rh = fh + 7;

            // переключение режима перерисовки множества ячеек
            Tools.ActivateDoubleBuffer(gridPages);

            // The designer leaves pageCustom selected; clearing it means no page shows until
            // SetPage picks the one stored in cfg.FiltersPage.
            notebook.SelectedPage = null;

            // переключаем гриды в му-заполняемый режим при наличии начального набора
            gridCustom.CustomMode = true;

            initialized = false;
        }

        // обновление внешнего вида после изменений палитры
        public override void UpdateAppearance()
        {
            base.UpdateAppearance();

            // Chained assignment: colorBack, the form background and the matrix grid's fixed cells
            // all take the configured back colour, and the paint handlers read colorBack on their
            // next repaint.
            BackColor = colorBack = gridCustom.FixedColor = ColorTranslator.FromHtml(cfg.BackColor);
            gridPages.BackgroundColor = gridCustom.BackgroundColor = ColorTranslator.FromHtml(cfg.WindowColor);
            gridCustom.HeaderColor = ColorTranslator.FromHtml(cfg.GridHeaderColor);
            gridCustom.HeaderType = (StripBackTypes) cfg.GridHeaderType;
        }

        #endregion

        #region Events handling

        /// <summary>
        /// Order matters here. The selector rows must exist before SetPage indexes them by
        /// cfg.FiltersPage, and the matrix columns are sized from cw before InitCustomGrid calls
        /// UpdateSize.
        /// </summary>
        private void PWFilters_Load(object sender, EventArgs e)
        {
            // заполняем селектор страниц
            InitPageSelector();

            // заполняем значениями фильтров
            numLeastSquaresRes.Value = Filter.resLeastSquares;
            // Each Value assignment raises numShape_ValueChanged, which writes the same value back
            // into Filter, so this round trip leaves the settings unchanged.
            numLowPassRes.Value = Filter.resLowPass;
            numLowPassMul.Value = Filter.mulLowPass;
            numHighPassRes.Value = Filter.resHighPass;
            numHighPassMul.Value = Filter.mulHighPass;
            numGaussianRes.Value = Filter.resGaussian;
            numMedianRes.Value = Filter.resMedian;

            // тянем по высоте минимальным множителем
            tablePanelRange.RowStyles[0].Height = fh + 16;

            // заполняем данными страницу диапазона
            comboRangeChannel.SelectedIndex = 0;
            // Setting SelectedIndex to 0 above runs comboRangeChannel_SelectedIndexChanged. With a
            // picture loaded, that stores channel 0 and forwards a refresh to the main form; this
            // call then shows whatever range Filter holds.
            UpdateRangeInfo();

            // задаем высоты контролов для корректной отрисовки из-за кривизны математики VisualStyles
            buttonRangeRefresh.Height = buttonRangeApply.Height = buttonCustomApply.Height = fh + 8;

            // заполняем произвольную матрицу
            InitCustomGrid();

            // активируем страницу
            if (!initialized)
            {
                // initialized is set before SetPage so that the CurrentCellChanged raised when
                // SetPage selects the stored row is processed rather than ignored.
                initialized = true;
                SetPage();
            }
        }

        /// <summary>
        /// If the panel loses activation mid-edit, the typed text is discarded rather than
        /// committed, so the cell keeps its last validated value.
        /// </summary>
        private void PWFilters_Deactivate(object sender, EventArgs e)
        {
            if (gridCustom.InEdit())
            {
                gridCustom.CancelEdit();
                gridCustom.EndEdit();
            }
        }

        // выбора страницы
        private void gridPages_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentCell is null after InitPageSelector, so only a real row selection updates
            // cfg.FiltersPage; the row index equals the page number SetPage switches on.
            if (initialized && gridPages.CurrentCell != null)
            {
                cfg.FiltersPage = gridPages.CurrentCell.RowIndex;
                SetPage();
            }
        }

        // перерисовка селектора страниц
        private void gridPages_Paint(object sender, PaintEventArgs e)
        {
            // рисуем разделительную линию, т.к. портим облик конвеерной перерисовкой
            pen.Color = Tools.AdjustColor(colorBack, -Tools.Contrast);
            // Continues the selector's right-hand separator below the last row, where no cell
            // paints it. y is the header height plus rows × rh, e.g. 6 + 5 × 20 = 106, and the
            // line runs from there to the bottom.
            Rectangle rc = gridPages.ClientRectangle;
            int y = rc.Top + gridPages.ColumnHeadersHeight + rh * pages.Length;
            e.Graphics.DrawLine(pen, rc.Right - 1, y, rc.Right - 1, rc.Bottom - 1);
        }

        /// <summary>
        /// Draws every selector cell itself and sets Handled so the default painting is skipped.
        /// The selected row is filled with the panel colour and bordered on top, left and bottom
        /// only, so it joins the notebook like a tab. Other rows keep the grid background, get a
        /// right-hand separator and lighter text.
        /// </summary>
        private void gridPages_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // выделение столбца
            if (e.ColumnIndex < 0) return;

            Rectangle rc = e.CellBounds; // получаем регион самой ячейки
            Color fc = e.CellStyle.ForeColor;

            // A negative RowIndex is the 6-pixel header strip set in InitPageSelector; it gets
            // only the background and the right separator.
            if (e.RowIndex < 0)
            {
                // верхняя ячейка
                brush.Color = gridPages.BackgroundColor;
                e.Graphics.FillRectangle(brush, rc);
                pen.Color = Tools.AdjustColor(colorBack, -Tools.Contrast);
                e.Graphics.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
            }
            else
            {
                bool selected = (e.State & DataGridViewElementStates.Selected) > 0;

                // заполняем фоном грида
                brush.Color = gridPages.BackgroundColor;
                e.Graphics.FillRectangle(brush, rc);

                // отступаем
                rc.X += 2;
                rc.Width -= 2;

                if (selected)
                {
                    // выделенная ячейка
                    brush.Color = colorBack; // панели
                    e.Graphics.FillRectangle(brush, rc);

                    // фигурный бордюр панели
                    pen.Color = Tools.AdjustColor(brush.Color, -Tools.Contrast);
                    e.Graphics.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 2, rc.Bottom - 1);
                    e.Graphics.DrawLine(pen, rc.Left - 1, rc.Top + 1, rc.Left - 1, rc.Bottom - 2);
                    e.Graphics.DrawLine(pen, rc.Left, rc.Top, rc.Right - 2, rc.Top);
                }
                else
                {
                    // невыделенная ячейка
                    rc.X += 2;
                    // Moves the left edge 2 more pixels right while the right edge stays put, so
                    // unselected labels sit further in than the selected one.
                    rc.Width -= 2;

                    // вертикальный разделитель грида
                    pen.Color = Tools.AdjustColor(brush.Color, -Tools.Contrast);
                    // The separator reaches one pixel above and below the cell so neighbouring
                    // rows' lines join into one continuous line.
                    e.Graphics.DrawLine(pen, rc.Right - 1, rc.Top - 1, rc.Right - 1, rc.Bottom);

                    // затемняем текст
                    fc = Tools.AdjustColor(e.CellStyle.ForeColor, +96);
                }

                // отступаем снизу и справа для текстовой ячейки
                rc.X += 3;
                rc.Width -= 3;

                // коррекция вертикальной линии
                if (rh % 2 == 0) rc.Height -= 1;

                // рисуем текст
                TextRenderer.DrawText(e.Graphics, (string) e.Value, Font, rc, fc, Color.Transparent, tf_lc);
            }

            // не рисуем сами дальше
            e.Handled = true;
        }

        // рисование разделительных линий в гриде
        private void tablePanelShape_Paint(object sender, PaintEventArgs e)
        {
            int y = labelShape1.Bottom + 2;
            pen.Color = Tools.AdjustColor(colorBack, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, y, tablePanelShape.Width - 1, y);
        }

        /// <summary>
        /// One handler serves all seven spinners. It identifies the sender by reference and
        /// truncates the decimal value to int before storing it in the matching Filter field, the
        /// same fields Load reads back into the spinners.
        /// </summary>
        private void numShape_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown) sender;
            if (nud == numLeastSquaresRes)
                Filter.resLeastSquares = (int) nud.Value;
            else if (sender == numLowPassRes)
                Filter.resLowPass = (int) nud.Value;
            else if (sender == numLowPassMul)
                Filter.mulLowPass = (int) nud.Value;
            else if (sender == numHighPassRes)
                Filter.resHighPass = (int) nud.Value;
            else if (sender == numHighPassMul)
                Filter.mulHighPass = (int) nud.Value;
            else if (sender == numGaussianRes)
                Filter.resGaussian = (int) nud.Value;
            else if (sender == numMedianRes)
                Filter.resMedian = (int) nud.Value;
        }

        // нажатие на ссылку
        private void pageShapeLink_Click(object sender, EventArgs e)
        {
            // Does nothing when no picture is loaded. Otherwise the clicked link itself is passed
            // as sender, so the main form's handler receives the link with its own Tag.
            if (!pic.IsEmpty) mf.MenuTools_Click(sender, e);
        }

        // рисование разделительных линий в гриде
        private void tablePanelTransform_Paint(object sender, PaintEventArgs e)
        {
            pen.Color = Tools.AdjustColor(colorBack, -Tools.Contrast);
            int y = labelTransform1.Bottom + 2;
            e.Graphics.DrawLine(pen, 0, y, tablePanelTransform.Width - 1, y);
            // Vertical separator 5 pixels left of the second column's header, inside the 10-pixel
            // spacer column between the two link columns.
            int x = labelTransform2.Left - 5;
            e.Graphics.DrawLine(pen, x, 0, x, tablePanelTransform.Height - 1);
        }

        // нажатие на ссылку
        private void pageTransformLink_Click(object sender, EventArgs e)
        {
            if (!pic.IsEmpty) mf.MenuTools_Click(sender, e);
        }

        // рисование разделительных линий в гриде
        private void tablePanelRange_Paint(object sender, PaintEventArgs e)
        {
            int y = labelRange1.Bottom + 4;
            pen.Color = Tools.AdjustColor(colorBack, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, y, tablePanelRange.Width - 1, y);
            // Short vertical bar between the Clear and Expand links, 4 pixels right of Clear.
            int x = linkRangeClear.Right + 4;
            e.Graphics.DrawLine(pen, x, linkRangeClear.Top, x, linkRangeClear.Bottom - 1);
        }

        private void tablePanelRangeBtn_Paint(object sender, PaintEventArgs e)
        {
            pen.Color = Tools.AdjustColor(colorBack, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, 0, tablePanelRangeBtn.Width - 1, 0);
        }

        // рисование страницы диапазона
        private void pageRange_Paint(object sender, PaintEventArgs e)
        {
            // при этом мы уже уверены что картинка есть
            Rectangle rc1 = new Rectangle(
                pageRange.Padding.Top, pageRange.Padding.Top,
                pageRange.Padding.Left - pageRange.Padding.Top * 2,
                pageRange.Height - 1 - pageRange.Padding.Vertical);

            // фон и бордюр
            brush.Color = gridPages.BackgroundColor;
            // rc1 spans the left padding strip: x and y equal Padding.Top, and the width is
            // Padding.Left minus twice Padding.Top, e.g. 26 − 8 = 18 pixels. The constructor
            // widened Padding.Left so "255" fits.
            e.Graphics.FillRectangle(brush, rc1);
            pen.Color = Tools.AdjustColor(colorBack, -Tools.Contrast);
            e.Graphics.DrawRectangle(pen, rc1);

            // надписи "255" наверху и "0" внизу (градация по вертикали)
            Rectangle rc2 = new Rectangle(rc1.Left + 1, rc1.Top, rc1.Width, fontSmall.Height);
            TextRenderer.DrawText(e.Graphics, "255", fontSmall, rc2, ForeColor, Color.Transparent, tf_ct);
            rc2.Y = rc1.Bottom - fontSmall.Height;
            TextRenderer.DrawText(e.Graphics, "0", fontSmall, rc2, ForeColor, Color.Transparent, tf_ct);

            // убираем надписи 255 и 0 с полей ректа
            rc1.Inflate(0, -fontSmall.Height);

            // рисуем бордюр поля гистограммы
            pen.Color = Tools.AdjustColor(colorBack, -Tools.Contrast);
            // After Inflate the rectangle has lost fontSmall.Height at top and bottom, leaving the
            // area between the 255 and 0 labels for the bars.
            e.Graphics.DrawRectangle(pen, rc1);

            // рисуем разделительную линию для полей гистограммы
            int w = (rc1.Width - 2) / 2;
            // Splits the inner width in two. With width 18, w is 8: the measured-range bar starts
            // at Left + 1, the divider sits at Left + 9 and the proposed-range bar starts at Left
            // + 10, each 8 pixels wide.
            e.Graphics.DrawLine(pen, rc1.Left + 1 + w, rc1.Top, rc1.Left + 1 + w, rc1.Bottom - 1);

            // графики исходного и выбранного диапазонов
            DrawRangeBar(e.Graphics, new Rectangle(rc1.Left + 1, rc1.Top, w, rc1.Height), Filter.rngMin, Filter.rngMax, colorRng1);
            // The left bar shows rngMin..rngMax and the right bar rngMinNew..rngMaxNew, both
            // scaled to 0..255 by DrawRangeBar.
            DrawRangeBar(e.Graphics, new Rectangle(rc1.Left + 2 + w, rc1.Top, w, rc1.Height), Filter.rngMinNew, Filter.rngMaxNew, colorRng2);
        }

        // переключение типа канала
        private void comboRangeChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index follows the combo items: 0 Gamma, 1–3 Red, Green, Blue, 4 Luminance, 5
            // Color, 6 a*, 7 b*. The same numbers are the cases in the Clear and Expand handlers.
            // The refresh is forwarded with buttonRangeRefresh as sender, exactly as a click on
            // that button would be.
            if (pic.IsEmpty || comboRangeChannel.SelectedIndex == -1) return;

            // пересохраняем тип канала
            Filter.rngType = comboRangeChannel.SelectedIndex;

            // пересчитываем min-max и обновляем контролы
            buttonRangeRefresh_Click(buttonRangeRefresh, EventArgs.Empty);
        }

        // изменение числовых полей диапазонов
        private void numRangeMin_ValueChanged(object sender, EventArgs e)
        {
            // Invalidate(false) repaints only the page surface where the bars are drawn, not its
            // child controls.
            Filter.rngMinNew = (int) numRangeMin.Value;
            pageRange.Invalidate(false);
        }

        private void numRangeMax_ValueChanged(object sender, EventArgs e)
        {
            Filter.rngMaxNew = (int) numRangeMax.Value;
            pageRange.Invalidate(false);
        }

        // очистка выбранного диапазона
        private void linkRangeClear_Click(object sender, EventArgs e)
        {
            // Collapses the proposed range onto one lower bound for the channel: −16 for Luminance
            // and 0 for every other listed channel. With min equal to max, DrawRangeBar draws no
            // bar. Any other rngType leaves the values as they were.
            switch (Filter.rngType)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    Filter.rngMinNew = 0;
                    Filter.rngMaxNew = 0;
                    break;
                case 4:
                    Filter.rngMinNew = -16;
                    Filter.rngMaxNew = -16;
                    break;
                case 5:
                case 6:
                case 7:
                    Filter.rngMinNew = 0;
                    Filter.rngMaxNew = 0;
                    break;
            }
            // Pushes the new values into the spinners and labels and repaints the bars.
            UpdateRangeInfo();
        }

        // разворачивание выбранного диапазона
        private void linkRangeExpand_Click(object sender, EventArgs e)
        {
            // Sets the proposed range to the full span of the channel group: 0..255 for cases 0–3,
            // −16..100 for case 4 and −50..160 for cases 5–7. All of these fit the spinners'
            // −200..400 limits.
            switch (Filter.rngType)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    Filter.rngMinNew = 0;
                    Filter.rngMaxNew = 255;
                    break;
                case 4:
                    Filter.rngMinNew = -16;
                    Filter.rngMaxNew = 100;
                    break;
                case 5:
                case 6:
                case 7:
                    Filter.rngMinNew = -50;
                    Filter.rngMaxNew = 160;
                    break;
            }
            UpdateRangeInfo();
        }

        // обновление диапазонов
        private void buttonRangeRefresh_Click(object sender, EventArgs e)
        {
            // Both range buttons only forward to the main form, passing the button itself as
            // sender.
            mf.MenuTools_Click(sender, e);
        }

        // примененеие диапазонов
        private void buttonRangeApply_Click(object sender, EventArgs e)
        {
            mf.MenuTools_Click(sender, e);
        }

        /// <summary>
        /// Every matrix cell holds a double. Rows are y + 10 and matrix columns x + 11, so row 10
        /// and column 11 are the centre row and column (y = 0, x = 0). The centre cell starts at 1,
        /// the rest of that cross at 0, and all other cells stay empty.
        /// </summary>
        private void gridCustom_AGridNewCell(object sender, AGridNewCellEventArgs e)
        {
            e.Cell.ValueType = typeof(double);
            if (e.RowIndex == 10 || e.ColumnIndex == 11)
                e.Cell.Value = (e.RowIndex == 10 && e.ColumnIndex == 11) ? 1 : 0;
        }
        
        // поддержка Delete
        private void gridCustom_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Delete restores the cell's default through SetMatrixDefVal instead of blanking
                // it: 1 at the centre, 0 on the centre row and column, empty elsewhere.
                case Keys.Delete:
                    DataGridViewCell cell = gridCustom.CurrentCell;
                    if (cell != null)
                    {
                        SetMatrixDefVal(cell);
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// An empty entry is accepted as null, which clears the cell. Any other entry must convert
        /// to the cell's ValueType (double, set in AGridNewCell) through Tools.ValidateValue;
        /// otherwise the edit is cancelled and an error message is set.
        /// </summary>
        private void gridCustom_AGridValidating(object sender, AGridValidatingEventArgs e)
        {
            if (Convert.ToString(e.SrcValue) == "")
            {
                e.DstValue = null;
                return;
            }

            object dst = null;
            ValidateResults res = Tools.ValidateValue(e.SrcValue, e.Cell.ValueType, string.Empty, ref dst);
            if (res == ValidateResults.Success)
            {
                e.DstValue = dst;
            }
            else
            {
                e.ErrMsg = "Invalid entry! ";
                e.Cancel = true;
            }
        }

        private void gridCustom_AGridValidateError(object sender, AGridValidateErrorEventArgs e)
        {
            // Assigns only when the text differs, so repeated failures with the same message leave
            // TitleError untouched.
            if (TitleError != e.ErrMsg)
                TitleError = e.ErrMsg;
        }

        /// <summary>
        /// A cell left as DBNull is refilled by SetMatrixDefVal, so the centre row and column get
        /// their 0 or 1 back.
        /// </summary>
        private void gridCustom_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = gridCustom.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.Value is DBNull)
                SetMatrixDefVal(cell);
        }

        // рисование разделительных линий в гриде
        private void tablePanelCustom_Paint(object sender, PaintEventArgs e)
        {
            // Vertical separator 6 pixels left of the Apply button, inset 4 pixels from top and
            // bottom; it uses the table panel's own BackColor rather than colorBack.
            pen.Color = Tools.AdjustColor(tablePanelCustom.BackColor, -Tools.Contrast);
            int x = buttonCustomApply.Left - 6;
            e.Graphics.DrawLine(pen, x, 4, x, tablePanelCustom.Height - 5);
        }

        // загрузка матрицы из файла
        private void linkCustomLoad_Click(object sender, EventArgs e)
        {
            LoadCustomMatrix();
        }

        // сохранение матрицы в файл
        private void linkCustomSave_Click(object sender, EventArgs e)
        {
            SaveCustomMatrix();
        }

        private void buttonCustomApply_Click(object sender, EventArgs e)
        {
            // считываем значения матрицы
            for (int y = -10; y <= 10; y++)
                for (int x = -10; x <= 10; x++)
                    Filter.matrix[x + 10, y + 10] = Convert.ToDouble(gridCustom.Rows[y + 10].Cells[x + 11].Value);
            Filter.matrixDivH = (double) numCustomH.Value;
            Filter.matrixDivV = (double) numCustomV.Value;

            // применяем фильтр
            mf.MenuTools_Click(sender, e);
        }
        #endregion

        #region Публичные методы

        /// <summary>
        /// enbl is true only when the main form is not busy and a picture is loaded. Only the ALink
        /// children of the Shape and Transform pages and the three action buttons follow it; Clear,
        /// Expand, the channel combo and Load/Save are left as they are.
        /// </summary>
        public void UpdateControls()
        {
            bool busy = mf.IsBusy(false);
            bool enbl = (!busy && !pic.IsEmpty);

            // страница Shape
            foreach (Control ctrl in tablePanelShape.Controls)
            {
                if (ctrl is ALink)
                    ctrl.Enabled = enbl;
            }

            // страница Transform
            foreach (Control ctrl in tablePanelTransform.Controls)
            {
                if (ctrl is ALink)
                    ctrl.Enabled = enbl;
            }

            // страница Range
            buttonRangeRefresh.Enabled = buttonRangeApply.Enabled = buttonCustomApply.Enabled = enbl;
        }

        #endregion

        #region Служебные методы

        // активация страницы
        private void SetPage()
        {
            // Requires cfg.FiltersPage to be within 0–4, the rows built by InitPageSelector. If no
            // row is current, selecting the stored row raises gridPages_CurrentCellChanged, which
            // runs SetPage once more; the nested call switches the page and the outer call then
            // repeats the same steps.
            if (gridPages.CurrentCell == null && gridPages.Rows.Count > 0)
                gridPages.CurrentCell = gridPages.Rows[cfg.FiltersPage].Cells[0];
            // The page is hidden first, the panel is resized for the target page, and then the
            // page is shown; the case numbers follow the order of the pages array.
            notebook.SelectedPage = null;
            UpdateSize();
            switch (cfg.FiltersPage)
            {
                case 0: notebook.SelectedPage = pageShape; break;
                case 1: notebook.SelectedPage = pageTransform; break;
                case 2: notebook.SelectedPage = pageRange; break;
                case 3: notebook.SelectedPage = pagePlugins; break;
                case 4: notebook.SelectedPage = pageCustom; break;
            }
        }

        // заполняем селектор страниц
        private void InitPageSelector()
        {
            // Adds one read-only row per page name at height rh and sizes the grid to the widest
            // name plus 12 pixels. CurrentCell is cleared afterwards so no row looks selected
            // until SetPage. The header shrinks to a 6-pixel strip that gridPages_Paint and
            // CellPainting allow for.
            int w = 0;
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                foreach (string s in pages)
                {
                    w = Math.Max(w, TextRenderer.MeasureText(g, s, Font, Size.Empty, tf_lt).Width);

                    using (DataGridViewRow row = new DataGridViewRow())
                    {
                        using (DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell())
                        {
                            cell.Value = s;
                            cell.ValueType = typeof(string);
                            row.Cells.Add(cell);
                        }
                        row.Height = rh;
                        gridPages.Rows.Add(row);
                        row.Cells[0].ReadOnly = true;
                    }
                }
            }
            gridPages.Width = w + 12;
            gridPages.CurrentCell = null;
            gridPages.ColumnHeadersHeight = 6;
        }

        // инициализируем матрицу пользователя
        private void InitCustomGrid()
        {
            // задаем столбцы на основе первой строки матрицы
            for (int x = -10; x <= 10; x++)
            {
                // Creates 21 columns headed −10..10 and named col_1..col_21, each cw wide and
                // unsortable. They follow column 0, which is also set to cw, so the grid is 22
                // columns of cw, as UpdateSize assumes.
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = "col_" + (x + 11);
                    column.HeaderText = x.ToString();
                    column.ReadOnly = false;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.MinimumWidth = 20;
                    column.Width = cw;
                    gridCustom.Columns.Add(column);
                }
            }
            gridCustom.Columns[0].Width = gridCustom.Columns[0].MinimumWidth = cw;
            gridCustom.UpdateHeaderHeight();

            // заполнение строк начальными значениями
            for (int y = -10; y <= 10; y++)
            {
                // 21 rows at index y + 10, giving the 21×21 matrix addressed as Rows[y +
                // 10].Cells[x + 11] throughout this class.
                gridCustom.AppendRow();
            }
            UpdateSize();
        }

        // обновление размеров
        private void UpdateSize()
        {
            // Every page except Custom shares one size taken from the Shape page: the height comes
            // from toolStrip plus the Shape table, and the width reaches the right edge of
            // numLowPassMul. The Custom page is sized from the matrix instead, with 22 column
            // widths and 22 row heights plus the bottom bar; with cw = 23 the columns alone take
            // 506 pixels.
            if (cfg.FiltersPage != 4)
            {
                // высота = SELECTOR + PADDING + H + 2
                int h = 6 + toolStrip.Height;
                h += pageShape.Padding.Vertical + tablePanelShape.Height;

                // ширина = SELECTOR + PADDING + MAX (Shape.W, Transform.W, Range.W) + 2
                int w = 6 + gridPages.Width;
                w += pageShape.Padding.Horizontal + numLowPassMul.Right;

                ClientSize = new System.Drawing.Size(w, h);
            }
            else
            {
                // ширина = SELECTOR + PADDING + HSPACE + max(23, w)*22 + HSPACE + PADDING
                int w = 6 + gridPages.Width;
                w += pageCustom.Padding.Horizontal + panelGridCustom.Padding.Horizontal;
                w += 22 * cw;

                // высота = SELECTOR + PADDING + PADDING + max(1, h)*22 + H + PADDING
                int h = 6 + toolStrip.Height;
                h += pageShape.Padding.Vertical + panelGridCustom.Padding.Vertical;
                h += 22 * AValueGrid.GetRowHeight(Font);
                // Adds the bottom button bar's height without its own padding.
                h += tablePanelCustom.Height - tablePanelCustom.Padding.Vertical;

                ClientSize = new System.Drawing.Size(w, h);
            }
        }

        // обновление информации о диапазонах канала
        public void UpdateRangeInfo(int aMin, int aMax)
        {
            // Sets both proposed bounds at once, then refreshes the spinners, labels and bars.
            Filter.rngMinNew = aMin;
            Filter.rngMaxNew = aMax;
            UpdateRangeInfo();
        }

        // обновление информации о диапазонах канала
        private void UpdateRangeInfo()
        {
            // номера диапазонов
            numRangeMin.SetValue(Filter.rngMinNew);
            numRangeMax.SetValue(Filter.rngMaxNew);
            // The labels show the measured bounds rngMin and rngMax; the spinners edit only the
            // proposed ones.
            labelRangeMin.Text = string.Format("Min from {0} to", Filter.rngMin);
            labelRangeMax.Text = string.Format("Max from {0} to", Filter.rngMax);
            pageRange.Invalidate(false);
        }

        // рисуем вертикальную полоску диапазонов
        private void DrawRangeBar(Graphics aGrph, Rectangle aRect, int aMin, int aMax, Color aColor)
        {
            // Maps 0..255 onto the rectangle height with k = (Height − 1) / 255. With Height 256,
            // aMin 50 and aMax 200, the bar runs from Bottom − 200 to Bottom − 50, 150 pixels
            // tall. A negative minimum is clamped to 0, and nothing is drawn unless min < max.
            double k = (aRect.Height - 1) / 255.0;
            int min = (int) (aMin * k);
            if (min < 0) min = 0;
            int max = (int) (aMax * k);
            if (min < max)
            {
                Rectangle rc = new Rectangle(aRect.Left, aRect.Bottom - max, aRect.Width, max - min);
                Color c1 = Tools.AdjustColor(aColor, +Tools.Contrast);
                Color c2 = Tools.AdjustColor(aColor, -Tools.Contrast);
                // Narrows the bar 1 pixel on each side so it leaves the frame and the divider
                // visible; the gradient shades it from lighter to darker across its width.
                rc.Inflate(-1, 0);
                using (LinearGradientBrush brs = new LinearGradientBrush(rc, c1, c2, LinearGradientMode.Horizontal))
                {
                    brs.WrapMode = WrapMode.TileFlipXY;
                    aGrph.FillRectangle(brs, rc);
                }
            }
        }

        // инициализируем пользовательскую матрицу
        private void SetMatrixDefVal(DataGridViewCell aCell)
        {
            // Same defaults as gridCustom_AGridNewCell, keyed on the cell's row and column index.
            if (aCell.RowIndex == 10 && aCell.ColumnIndex == 11)
                aCell.Value = 1;
            else if (aCell.RowIndex == 10 || aCell.ColumnIndex == 11)
                aCell.Value = 0;
            else
                aCell.Value = null;
        }

        // загрузка и сохранение матрицы
        private void LoadCustomMatrix()
        {
            // вопрос пользователю
            openFileDialog.Title = "Load Custom Matrix";
            // An empty FileName opens the dialog with no preselected name; both dialogs use the
            // .axf filter.
            openFileDialog.FileName = String.Empty;
            openFileDialog.Filter = "Filters|*.axf";

            if (openFileDialog.ShowDialog(mf) == DialogResult.OK)
            {
                // сохраняем культуру и заменяем на инвариантную
                CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                try
                {
                    using (StreamReader sr = new StreamReader(openFileDialog.FileName))
                    {
                        // загружаем строки файла
                        string[] row = sr.ReadToEnd().Split(new string[] { Environment.NewLine },
                            StringSplitOptions.RemoveEmptyEntries);

                        if (row.Length >= 2) numCustomH.SetValue(Convert.ToDouble(row[0]));
                        numCustomV.SetValue(Convert.ToDouble(row[1]));

                        // строки с данными
                        char[] sep = new char[] { '\t' };
                        // Data line i fills grid row i − 2. Each line is trimmed and split on
                        // tabs, and value j goes to Cells[j + 1], so at most 21 values per line
                        // are read.
                        for (int i = 2; i < row.Length; i++) // 2 заглавные строки не рассматриваем
                        {
                            string[] tb = row[i].Trim().Split(sep, StringSplitOptions.RemoveEmptyEntries);
                            for (int j = 0; j < tb.Length; j++)
                            {
                                // защита от переполнения
                                if (j > 20) break;

                                // чтение двойной точности
                                double d = Convert.ToDouble(tb[j]);

                                // нули записываем пустыми ячейками (на осях - 0)
                                if (d != 0)
                                    gridCustom.Rows[i - 2].Cells[j + 1].Value = d;
                                else
                                    gridCustom.Rows[i - 2].Cells[j + 1].Value = (i - 2 == 10 || j + 1 == 11) ? (object) 0 : null;
                            }
                        }
                    }
                    // Reached only if every line parsed. Any exception skips this line and goes to
                    // the catch, where it is logged and shown in a dialog; cells already written
                    // before the failure keep their new values.
                    Tools.AddMsg(MsgTypes.Info,
                        string.Format("Custom matrix has been loaded from \"{0}\"", openFileDialog.FileName));
                }
                catch (Exception ex)
                {
                    // сообщение об ошибке
                    Tools.AddMsg(MsgTypes.Error, ex.Message);
                    DlgMsg.Error("Error Loading Matrix",
                        "Custom matrix data cannot be loaded." + Environment.NewLine + Properties.Resources.str_checklog);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = ci;
                }
            }
        }

        private void SaveCustomMatrix()
        {
            // вопрос пользователю
            saveFileDialog.Title = "Save Custom Matrix";
            // Proposes the name "matrix" with the .axf filter.
            saveFileDialog.FileName = "matrix";
            saveFileDialog.Filter = "Filters|*.axf";

            if (saveFileDialog.ShowDialog(mf) == DialogResult.OK)
            {
                // сохраняем культуру и заменяем на инвариантную
                CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                // The invariant culture makes the numbers use '.' so LoadCustomMatrix reads them
                // back regardless of locale; the finally block restores the user's culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                try
                {
                    using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName))
                    {
                        // File layout: a divider line, a bias line, then 21 lines of 21
                        // tab-separated values, starting with row y = −10.
                        sw.WriteLine((double) numCustomH.Value);
                        sw.WriteLine((double) numCustomV.Value);

                        // строки с данными
                        for (int y = -10; y <= 10; y++)
                        {
                            for (int x = -10; x <= 10; x++)
                            {
                                // Each value is written with two decimals and empty cells as 0.00,
                                // so the default centre row reads 0.00 … 1.00 … 0.00; values with
                                // more decimals are rounded when saved.
                                sw.Write("{0:0.00}", Convert.ToDouble(gridCustom.Rows[y + 10].Cells[x + 11].Value));
                                if (x < 10) sw.Write('\t');
                            }
                            // Environment.NewLine is also the separator LoadCustomMatrix splits
                            // on.
                            sw.Write(Environment.NewLine);
                        }
                    }
                    Tools.AddMsg(MsgTypes.Info,
                        string.Format("Custom matrix has been saved as \"{0}\"", saveFileDialog.FileName));
                }
                catch (Exception ex)
                {
                    // сообщение об ошибке
                    Tools.AddMsg(MsgTypes.Error, ex.Message);
                    DlgMsg.Error("Error Saving Matrix",
                        "Custom matrix data cannot be saved." + Environment.NewLine + Properties.Resources.str_checklog);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = ci;
                }
            }
        }

        #endregion
    }
}
