// Replacement for UpgradeHelpers.Spread.FpSpread, the old-style wrapper over FarPoint Spread, a UI library
// that no registry serves. A small working grid: cells addressed by Col/Row (row 0 is the column header row,
// Row = -1 a whole column, Col = -1 a whole row), drawn on screen and edited with mouse and keys.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace UpgradeHelpers.Spread
{
    /// <summary>Numbered as the old control numbers its cell types.</summary>
    public enum FpCellType { TextBox = 1, Number = 2, Label = 5, CellTypeStaticText = 5, ComboBox = 8, Picture = 9, CheckBox = 10 }
    public enum FPActionConstants { SS_ACTION_CLEAR = 3 }
    public enum BackColorStyleConstants { BackColorStyleOverGrid, BackColorStyleUnderGrid }
    public enum EditEnterActionConstants { EditEnterActionNone, EditEnterActionUp, EditEnterActionDown, EditEnterActionLeft, EditEnterActionRight, EditEnterActionNext }
    public enum FPScrollBarsConstants { ScrollBarsNone, ScrollBarsHorizontal, ScrollBarsVertical, ScrollBarsBoth }

    public class FpSpread : FarPoint.Win.Spread.FpSpread
    {
        const int CharWidth = 7;
        readonly Dictionary<(int r, int c), Dictionary<string, object>> cells = new Dictionary<(int, int), Dictionary<string, object>>();
        readonly List<int[]> selection = new List<int[]>();
        int maxRows, maxCols, topRow = 1, leftCol = 1;
        bool redraw = true;
        TextBox editor;
        int[] anchor = { 1, 1 };

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            base.BackColor = SystemColors.Window;
            VerticalScrollBar.Scroll += (s, e) => { topRow = e.NewValue + 1; EndEdit(true); Invalidate(); };
            HorizontalScrollBar.Scroll += (s, e) => { leftCol = e.NewValue + 1; EndEdit(true); Invalidate(); };
        }

        public event EventHandler<CellClickEventArgs> CellRightClick;

        #region Settings that only the designer and the form's setup write
        /// <summary>
        /// Every property in this region is only stored, and nothing in this class reads it. In
        /// FarPoint Spread these settings change the grid: ScrollBars picks the bars shown,
        /// EditEnterAction moves the active cell after Enter, EditModeReplace governs typing into a
        /// cell, and the Print properties shape printed pages. Here the scroll bars follow the
        /// content, and Enter only ends the edit.
        /// </summary>
        public BorderStyle BorderStyle { get; set; }
        public bool CellNoteIndicator { get; set; }
        public HeaderAutoText ColHeaderDisplay { get; set; }
        public HeaderAutoText RowHeaderDisplay { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public bool EditModeReplace { get; set; }
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public ScrollBarTrackPolicy ScrollBarTrackPolicy { get; set; }
        public bool IgnoreLostFocusSort { get; set; }
        public string PrintAbortMsg { get; set; }
        public bool PrintBorder { get; set; }
        public bool PrintColHeaders { get; set; }
        public bool PrintGrid { get; set; }
        public int PrintMarginBottom { get; set; }
        public int PrintMarginLeft { get; set; }
        public int PrintMarginRight { get; set; }
        public int PrintMarginTop { get; set; }
        public PrintOrientation PrintOrientation { get; set; }
        public int PrintPageCount { get; set; }
        public int PrintPageEnd { get; set; }
        public int PrintPageStart { get; set; }
        public PrintPageOrder PrintPageOrder { get; set; }
        public bool PrintRowHeaders { get; set; }
        public bool PrintShadows { get; set; }
        public PrintType PrintType { get; set; }
        public bool PrintUseDataMax { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; }
        public TextTipPolicy TextTip { get; set; }
        public TipAppearance TextTipAppearance { get; set; }
        public int TextTipDelay { get; set; }
        public bool TypeDateCentury { get; set; }
        public ButtonDrawModes ButtonDrawMode { get; set; }
        public ClipboardOptions ClipboardOptions { get; set; }
        public EditEnterActionConstants EditEnterAction { get; set; }
        public FPScrollBarsConstants ScrollBars { get; set; }
        public BackColorStyleConstants BackColorStyle { get; set; }
        #endregion

        #region Cell model
        public int Col { get; set; } = 1;
        public int Row { get; set; } = 1;
        public int Col2 { get; set; } = 1;
        public int Row2 { get; set; } = 1;
        public bool BlockMode { get; set; }

        public int MaxRows
        {
            get { return maxRows; }
            set
            {
                maxRows = Math.Max(0, value);
                foreach (var k in new List<(int r, int c)>(cells.Keys))
                    if (k.r > maxRows) cells.Remove(k);
                selection.Clear();
                Changed();
            }
        }

        public int MaxCols
        {
            get { return maxCols; }
            set
            {
                maxCols = Math.Max(0, value);
                ActiveSheet.Columns.SetCount(maxCols);
                foreach (var k in new List<(int r, int c)>(cells.Keys))
                    if (k.c > maxCols) cells.Remove(k);
                Changed();
            }
        }

        /// <summary>The last row that holds any content, 0 when none does.</summary>
        public int DataRowCnt
        {
            get
            {
                int last = 0;
                foreach (var kv in cells)
                    if (kv.Key.r > last && kv.Key.c > 0 && kv.Key.r <= maxRows && !string.IsNullOrEmpty(kv.Value.TryGetValue("Text", out var t) ? (string)t : null))
                        last = kv.Key.r;
                return last;
            }
        }

        public string GetText(int col, int row)
        {
            return cells.TryGetValue((row, col), out var ci) && ci.TryGetValue("Text", out var t) ? (string)t : "";
        }

        public void SetText(int col, int row, string text)
        {
            if (row < 0 || col < 1) return;
            if (CellTypeAt(row, col) == FpCellType.CheckBox && !string.IsNullOrEmpty(text))
                text = IsTrue(text) ? "1" : "0";
            Cell(row, col)["Text"] = text ?? "";
            Changed();
        }

        public new string Text
        {
            get { return GetText(Col, Row); }
            set { SetText(Col, Row, value); }
        }

        public object Value
        {
            get
            {
                string t = Text;
                if (CellType == FpCellType.CheckBox) return IsTrue(t) ? 1 : 0;
                return t;
            }
            set { Text = Convert.ToString(value, CultureInfo.InvariantCulture); }
        }

        public FpCellType CellType
        {
            get { return CellTypeAt(Row, Col); }
            set { Apply("CellType", value); }
        }

        public bool Lock
        {
            get { return IsLocked(Row, Col); }
            set { Apply("Lock", value); }
        }

        public new Color BackColor
        {
            get { return Resolve(Row, Col, "BackColor") is Color c ? c : base.BackColor; }
            set { Apply("BackColor", value); }
        }

        /// <summary>
        /// Only Right alignment changes painting here, and centred cells are drawn left-aligned,
        /// whereas FarPoint Spread centres them.
        /// </summary>
        public CellHorizontalAlignment TypeHAlign { get { return Get<CellHorizontalAlignment>("HAlign"); } set { Apply("HAlign", value); } }
        public CharacterCasing TypeEditCharCase { get { return Get<CharacterCasing>("CharCase"); } set { Apply("CharCase", value); } }
        public int TypeEditLen { get { return Get<int>("EditLen"); } set { Apply("EditLen", value); } }
        /// <summary>
        /// The number range, decimal places and separators are only stored. Number cells show their
        /// text exactly as set and cannot be edited in this class, while FarPoint Spread formats
        /// number cells and holds typed values to the range.
        /// </summary>
        public double TypeNumberMax { get { return Get<double>("NumberMax"); } set { Apply("NumberMax", value); } }
        public double TypeNumberMin { get { return Get<double>("NumberMin"); } set { Apply("NumberMin", value); } }
        public int TypeNumberDecimalPlaces { get { return Get<int>("DecimalPlaces"); } set { Apply("DecimalPlaces", value); } }
        public string TypeNumberDecimalSeparator { get { return Get<string>("DecimalSeparator"); } set { Apply("DecimalSeparator", value); } }
        public string TypeNumberThousandsSeparator { get { return Get<string>("ThousandsSeparator"); } set { Apply("ThousandsSeparator", value); } }
        public bool TypeNumberShowThousandsSeparator { get { return Get<bool>("ShowThousandsSeparator"); } set { Apply("ShowThousandsSeparator", value); } }
        /// <summary>
        /// The list and the editable flag are only stored, and combo box cells get no drop-down and
        /// cannot be edited here. FarPoint Spread offers the list items in a drop-down.
        /// </summary>
        public bool TypeComboBoxEditable { get { return Get<bool>("ComboEditable"); } set { Apply("ComboEditable", value); } }
        public string TypeComboBoxList { get { return Get<string>("ComboList"); } set { Apply("ComboList", value); } }
        /// <summary>
        /// This is ignored in this stub, and check boxes are always drawn in the middle of the
        /// cell, whereas FarPoint Spread centres them only when this is true.
        /// </summary>
        public bool TypeCheckCenter { get { return Get<bool>("CheckCenter"); } set { Apply("CheckCenter", value); } }

        /// <summary>The four pictures of the current cell's check box (or its column's, with Row = -1).</summary>
        public Image[] TypeCheckPicture
        {
            // The pictures are kept but never painted, because check boxes are drawn in the flat
            // system style, unlike FarPoint Spread, which draws the pictures it is given.
            get
            {
                var ci = Cell(Row, Col);
                if (!ci.TryGetValue("CheckPicture", out var v)) ci["CheckPicture"] = v = new Image[4];
                return (Image[])v;
            }
        }

        public FPActionConstants Action
        {
            set
            {
                if (value != FPActionConstants.SS_ACTION_CLEAR) return;
                foreach (var k in Targets())
                    if (cells.TryGetValue(k, out var ci)) ci.Remove("Text");
                Changed();
            }
        }

        /// <summary>
        /// Width counts characters at a fixed CharWidth of 7 pixels each, whatever the font, so 10
        /// characters give 70 pixels. FarPoint Spread sizes its character unit from the grid's
        /// font.
        /// </summary>
        public void SetColWidth(int col, double width, bool unused = false)
        {
            Column(col).Width = (float)Math.Round(width * CharWidth);
            Changed();
        }

        public void SetColHidden(int col, bool hidden)
        {
            Column(col).Visible = !hidden;
            Changed();
        }

        public bool RowHeadersShow
        {
            get { return ActiveSheet.RowHeader.Visible; }
            set { ActiveSheet.RowHeader.Visible = value; Changed(); }
        }

        public bool ReDraw
        {
            get { return redraw; }
            set { redraw = value; if (value) Changed(); }
        }

        /// <summary>The active row, 1-based.</summary>
        public int ActiveRowIndex { get { return ActiveSheet.ActiveRowIndex + 1; } }

        public int SelectionCount { get { return selection.Count; } }

        /// <summary>A whole column's range has -1 for both rows.</summary>
        public void GetSelection(int index, ref int col, ref int row, ref int col2, ref int row2)
        {
            var s = selection[index];
            col = s[0]; row = s[1]; col2 = s[2]; row2 = s[3];
        }

        FarPoint.Win.Spread.Column Column(int col)
        {
            if (ActiveSheet.Columns.Count < Math.Max(col, maxCols)) ActiveSheet.Columns.SetCount(Math.Max(col, maxCols));
            return ActiveSheet.Columns[col - 1];
        }

        Dictionary<string, object> Cell(int row, int col)
        {
            if (!cells.TryGetValue((row, col), out var ci)) cells[(row, col)] = ci = new Dictionary<string, object>();
            return ci;
        }

        /// <summary>A cell's own setting, else its column's, its row's, the sheet's.</summary>
        object Resolve(int row, int col, string name)
        {
            foreach (var k in new[] { (row, col), (-1, col), (row, -1), (-1, -1) })
                if (cells.TryGetValue(k, out var ci) && ci.TryGetValue(name, out var v)) return v;
            return null;
        }

        FpCellType CellTypeAt(int row, int col)
        {
            return Resolve(row, col, "CellType") is FpCellType t ? t : FpCellType.TextBox;
        }

        T Get<T>(string name) { return Resolve(Row, Col, name) is T v ? v : default(T); }

        IEnumerable<(int r, int c)> Targets()
        {
            if (!BlockMode) { yield return (Row, Col); yield break; }
            bool wholeColumns = Row == -1 || Row2 == -1;
            for (int c = Math.Min(Col, Col2); c <= Math.Max(Col, Col2); c++)
                if (wholeColumns) yield return (-1, c);
                else for (int r = Math.Min(Row, Row2); r <= Math.Max(Row, Row2); r++) yield return (r, c);
        }

        void Apply(string name, object value)
        {
            foreach (var k in Targets()) Cell(k.r, k.c)[name] = value;
            Changed();
        }

        static bool IsTrue(string s)
        {
            return s == "1" || s == "-1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
        }

        void Changed()
        {
            if (redraw) { LayoutScrollBars(); Invalidate(); }
        }
        #endregion

        #region Screen
        int RowHeight { get { return Font.Height + 6; } }
        int RowHeaderWidth { get { return RowHeadersShow ? (int)ActiveSheet.RowHeader.Columns[0].Width : 0; } }

        int VisibleRowCount
        {
            get { return Math.Max(1, (ClientSize.Height - RowHeight - (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0)) / RowHeight); }
        }

        void LayoutScrollBars()
        {
            float width = RowHeaderWidth;
            for (int c = 1; c <= maxCols; c++) if (Column(c).Visible) width += Column(c).Width;
            HorizontalScrollBar.Visible = width > ClientSize.Width;
            VerticalScrollBar.Visible = maxRows > VisibleRowCount;
            VerticalScrollBar.Maximum = Math.Max(0, maxRows - 1);
            VerticalScrollBar.LargeChange = VisibleRowCount;
            HorizontalScrollBar.Maximum = Math.Max(0, maxCols - 1);
            HorizontalScrollBar.LargeChange = 1;
            topRow = Math.Max(1, Math.Min(topRow, maxRows));
            leftCol = Math.Max(1, Math.Min(leftCol, Math.Max(1, maxCols)));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutScrollBars();
        }

        /// <summary>The screen rectangle of a cell (row 0 is the header), empty when it is hidden or scrolled away.</summary>
        Rectangle CellBounds(int row, int col)
        {
            if (col < leftCol || !Column(col).Visible || (row > 0 && row < topRow)) return Rectangle.Empty;
            int x = RowHeaderWidth;
            for (int c = leftCol; c < col; c++) if (Column(c).Visible) x += (int)Column(c).Width;
            int y = row == 0 ? 0 : (row - topRow + 1) * RowHeight;
            return new Rectangle(x, y, (int)Column(col).Width, RowHeight);
        }

        bool HitTest(Point p, out int row, out int col)
        {
            row = p.Y < RowHeight ? 0 : topRow + p.Y / RowHeight - 1;
            col = 0;
            int x = RowHeaderWidth;
            for (int c = leftCol; c <= maxCols; c++)
            {
                if (!Column(c).Visible) continue;
                x += (int)Column(c).Width;
                if (p.X < x) { col = c; break; }
            }
            return col > 0 && row <= maxRows && p.X >= RowHeaderWidth;
        }

        bool Selected(int row, int col)
        {
            foreach (var s in selection)
                if (col >= s[0] && col <= s[2] && (s[1] == -1 || (row >= s[1] && row <= s[3]))) return true;
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!redraw) return;
            var g = e.Graphics;
            g.Clear(SystemColors.Window);
            int h = RowHeight;
            int bottom = ClientSize.Height - (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0);
            int right = ClientSize.Width - (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0);
            g.SetClip(new Rectangle(0, 0, right, bottom));
            for (int r = 0; r <= maxRows; r = r == 0 ? topRow : r + 1)
            {
                int y = r == 0 ? 0 : (r - topRow + 1) * h;
                if (y > bottom) break;
                if (RowHeadersShow)
                {
                    var rh = new Rectangle(0, y, RowHeaderWidth, h);
                    g.FillRectangle(SystemBrushes.Control, rh);
                    g.DrawRectangle(SystemPens.ControlDark, rh);
                    if (r > 0) TextRenderer.DrawText(g, r.ToString(), Font, rh, SystemColors.ControlText);
                }
                for (int c = leftCol; c <= maxCols; c++)
                {
                    var b = CellBounds(r, c);
                    if (b.IsEmpty) continue;
                    if (b.X > right) break;
                    PaintCell(g, r, c, b);
                }
            }
        }

        void PaintCell(Graphics g, int r, int c, Rectangle b)
        {
            string text = GetText(c, r);
            // Column headers show only the text put in row 0, and row headers always show numbers,
            // whatever ColHeaderDisplay and RowHeaderDisplay say. FarPoint Spread can fill headers
            // with letters or numbers by itself.
            if (r == 0)
            {
                g.FillRectangle(SystemBrushes.Control, b);
                g.DrawRectangle(SystemPens.ControlDark, b);
                TextRenderer.DrawText(g, text, Font, b, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            bool sel = Selected(r, c);
            var back = sel ? SystemColors.Highlight : Resolve(r, c, "BackColor") is Color bc ? bc : SystemColors.Window;
            using (var brush = new SolidBrush(back)) g.FillRectangle(brush, b);
            g.DrawRectangle(SystemPens.ControlLight, b);
            if (CellTypeAt(r, c) == FpCellType.CheckBox)
            {
                var box = new Rectangle(b.X + (b.Width - 13) / 2, b.Y + (b.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(g, box, (IsTrue(text) ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
            }
            else
            {
                var align = Resolve(r, c, "HAlign") is CellHorizontalAlignment a && a == CellHorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
                TextRenderer.DrawText(g, text, Font, Rectangle.Inflate(b, -2, 0), sel ? SystemColors.HighlightText : SystemColors.WindowText, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            if (r == ActiveRowIndex && c == ActiveSheet.ActiveColumnIndex + 1)
                ControlPaint.DrawFocusRectangle(g, b);
        }
        #endregion

        #region Mouse and keys
        void SetActive(int row, int col)
        {
            ActiveSheet.SetActiveCell(row - 1, col - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            EndEdit(true);
            if (!HitTest(e.Location, out int row, out int col)) return;
            if (e.Button == MouseButtons.Right)
            {
                if (row > 0) SetActive(row, col);
                Invalidate();
                CellRightClick?.Invoke(this, new CellClickEventArgs(row - 1, col - 1, e.Button));
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (row == 0)
            {
                if ((ModifierKeys & Keys.Control) == 0) selection.Clear();
                selection.Add(new[] { col, -1, col, -1 });
                SetActive(topRow, col);
                Invalidate();
                return;
            }
            if ((ModifierKeys & Keys.Shift) != 0 && selection.Count > 0)
                selection[selection.Count - 1] = new[] { Math.Min(anchor[0], col), Math.Min(anchor[1], row), Math.Max(anchor[0], col), Math.Max(anchor[1], row) };
            else
            {
                bool adds = (ModifierKeys & Keys.Control) != 0;
                SelectCell(row, col, adds);
                if (!adds) Toggle(row, col);
            }
            SetActive(row, col);
            Invalidate();
        }

        /// <summary>Makes one cell the selection, or adds it as a range, and the anchor of shift-clicks.</summary>
        void SelectCell(int row, int col, bool adds)
        {
            if (!adds) selection.Clear();
            selection.Add(new[] { col, row, col, row });
            anchor = new[] { col, row };
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && HitTest(e.Location, out int row, out int col) && row > 0)
                BeginEdit(row, col, null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            topRow = Math.Max(1, Math.Min(Math.Max(1, maxRows - VisibleRowCount + 1), topRow - Math.Sign(e.Delta) * 3));
            if (VerticalScrollBar.Visible) VerticalScrollBar.Value = Math.Min(VerticalScrollBar.Maximum, topRow - 1);
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.Left or Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int row = ActiveRowIndex, col = ActiveSheet.ActiveColumnIndex + 1;
            switch (e.KeyCode)
            {
                case Keys.Up: row = Math.Max(1, row - 1); break;
                case Keys.Down: row = Math.Min(maxRows, row + 1); break;
                case Keys.Left: col = Math.Max(1, col - 1); break;
                case Keys.Right: col = Math.Min(maxCols, col + 1); break;
                case Keys.F2: BeginEdit(row, col, null); return;
                default: return;
            }
            SetActive(row, col);
            SelectCell(row, col, false);
            Invalidate();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            int row = ActiveRowIndex, col = ActiveSheet.ActiveColumnIndex + 1;
            if (e.KeyChar == ' ') Toggle(row, col);
            else if (!char.IsControl(e.KeyChar))
                BeginEdit(row, col, e.KeyChar.ToString());
        }

        /// <summary>Ticks or unticks an unlocked check box cell.</summary>
        void Toggle(int row, int col)
        {
            if (CellTypeAt(row, col) == FpCellType.CheckBox && !IsLocked(row, col))
                SetText(col, row, IsTrue(GetText(col, row)) ? "0" : "1");
        }

        bool IsLocked(int row, int col)
        {
            return Resolve(row, col, "Lock") is bool b && b;
        }

        /// <summary>Edits an unlocked text cell in place; typed text replaces the content.</summary>
        void BeginEdit(int row, int col, string typed)
        {
            // Only unlocked TextBox cells open an editor in this stub. Number and combo box cells
            // stay read-only, unlike in FarPoint Spread, where they can be edited.
            if (row < 1 || row > maxRows || col < 1 || col > maxCols || IsLocked(row, col) || CellTypeAt(row, col) != FpCellType.TextBox) return;
            var b = CellBounds(row, col);
            if (b.IsEmpty) return;
            EndEdit(true);
            SetActive(row, col);
            editor = new TextBox { Bounds = b, BorderStyle = System.Windows.Forms.BorderStyle.None, Tag = new[] { row, col }, Font = Font };
            if (Resolve(row, col, "EditLen") is int len && len > 0) editor.MaxLength = len;
            if (Resolve(row, col, "CharCase") is CharacterCasing cc) editor.CharacterCasing = cc;
            editor.Text = typed ?? GetText(col, row);
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) { EndEdit(e.KeyCode == Keys.Enter); e.Handled = e.SuppressKeyPress = true; Focus(); }
            };
            editor.Leave += (s, e) => EndEdit(true);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectionStart = editor.Text.Length;
        }

        void EndEdit(bool commit)
        {
            var ed = editor;
            if (ed == null) return;
            editor = null;
            var rc = (int[])ed.Tag;
            if (commit) SetText(rc[1], rc[0], ed.Text);
            Controls.Remove(ed);
            ed.Dispose();
        }
        #endregion
    }
}
