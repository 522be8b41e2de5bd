// Replacement for FarPoint.Win.Spread, a UI library that no registry serves: only the members DorsaNex
// calls. The grid itself (cells, painting, mouse and keys) lives in UpgradeHelpers.Spread.FpSpread.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }
    public enum SelectionPolicy { Single, Range, MultiRange }
    public enum SelectionUnit { Cell, Row, Column }
}

namespace FarPoint.Win.Spread.CellType
{
    public class GeneralCellType
    {
        public StringTrimming StringTrim { get; set; }
    }
}

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    [Flags] public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4, Sheet = 8 }
    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect }
    public enum TextTipPolicy { Off, Fixed, Floating, FixedFocusOnly, FloatingFocusOnly }
    [Flags] public enum ClipboardOptions { NoHeaders = 0, ColumnHeaders = 1, RowHeaders = 2, AllHeaders = 3 }
    public enum HeaderAutoText { Blank, Numbers, Letters }
    public enum SplitBoxPolicy { Always, AsNeeded, Never }
    public enum ScrollBarPolicy { AsNeeded, Always, Never }
    public enum ScrollBarTrackPolicy { Off, Vertical, Horizontal, Both }
    public enum PrintOrientation { Auto, Portrait, Landscape }
    public enum PrintPageOrder { Auto, DownThenOver, OverThenDown }
    public enum PrintType { All, CellRange, CurrentPage, PageRange }
    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }
    public enum SpreadActions { None }
    public enum SelectionStyles { None, SelectionColors, SelectionRenderer, Both }
    public enum ButtonDrawModes { Always, CurrentCell, CurrentColumn, CurrentRow }

    public class TipAppearance
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }

    public struct Keystroke
    {
        public Keystroke(Keys keyCode, Keys modifiers) { KeyCode = keyCode; Modifiers = modifiers; }
        public Keys KeyCode { get; }
        public Keys Modifiers { get; }
    }

    public class InputMap
    {
        readonly Dictionary<Keystroke, object> map = new Dictionary<Keystroke, object>();
        public void Put(Keystroke key, object action) { map[key] = action; }
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int row, int column, MouseButtons button) { Row = row; Column = column; Button = button; }
        /// <summary>0-based data row and column, as the library numbers them.</summary>
        public int Row { get; }
        public int Column { get; }
        public MouseButtons Button { get; }
    }

    public class Column
    {
        public float Width { get; set; } = 60;
        public bool Visible { get; set; } = true;
    }

    public class ColumnCollection : IEnumerable<Column>
    {
        readonly List<Column> list = new List<Column>();
        public Column this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
        internal void SetCount(int n)
        {
            while (list.Count < n) list.Add(new Column());
            if (list.Count > n) list.RemoveRange(n, list.Count - n);
        }
        public IEnumerator<Column> GetEnumerator() { return list.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class StyleInfo
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public object CellType { get; set; }
        public object Renderer { get; set; }
        public string Parent { get; set; }
    }

    public class SheetHeader
    {
        internal SheetHeader(bool visible, float width) { Visible = visible; Columns.SetCount(1); Columns[0].Width = width; }
        public HeaderAutoText AutoText { get; set; }
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
        public bool Visible { get; set; }
        public ColumnCollection Columns { get; } = new ColumnCollection();
    }

    public class SheetView : ISupportInitialize
    {
        public string SheetName { get; set; }
        public Model.ReferenceStyle ReferenceStyle { get; set; }
        public SheetHeader ColumnHeader { get; private set; }
        public SheetHeader RowHeader { get; private set; }
        public SelectionStyles SelectionStyle { get; set; }
        public OperationMode OperationMode { get; set; }
        public Model.SelectionPolicy SelectionPolicy { get; set; }
        public Model.SelectionUnit SelectionUnit { get; set; }
        public ColumnCollection Columns { get; } = new ColumnCollection();
        /// <summary>0-based, as the library numbers rows and columns.</summary>
        public int ActiveRowIndex { get; private set; }
        public int ActiveColumnIndex { get; private set; }

        public SheetView() { Reset(); }

        /// <summary>
        /// Here Reset only rebuilds the headers and selection style, and keeps the columns,
        /// operation mode and selection settings. FarPoint Spread's Reset returns the whole sheet
        /// to its defaults.
        /// </summary>
        public void Reset()
        {
            ColumnHeader = new SheetHeader(true, 0);
            RowHeader = new SheetHeader(true, 40);
            SelectionStyle = SelectionStyles.SelectionColors;
        }

        public void SetActiveCell(int row, int column)
        {
            ActiveRowIndex = row;
            ActiveColumnIndex = column;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SheetViewCollection : Collection<SheetView>
    {
        public void AddRange(SheetView[] sheets)
        {
            Clear();
            foreach (var s in sheets) Add(s);
        }
    }

    public class FpSpread : Control, ISupportInitialize
    {
        public FpSpread()
        {
            Sheets.Add(new SheetView());
            VerticalScrollBar = new VScrollBar { Visible = false, Dock = DockStyle.Right };
            HorizontalScrollBar = new HScrollBar { Visible = false, Dock = DockStyle.Bottom };
            Controls.Add(VerticalScrollBar);
            Controls.Add(HorizontalScrollBar);
        }

        public SheetViewCollection Sheets { get; } = new SheetViewCollection();
        /// <summary>
        /// This stub always gives the first sheet. In FarPoint Spread, the active sheet follows
        /// ActiveSheetIndex, which this stub lacks.
        /// </summary>
        public SheetView ActiveSheet { get { return Sheets[0]; } }
        public VScrollBar VerticalScrollBar { get; }
        public HScrollBar HorizontalScrollBar { get; }

        /// <summary>
        /// This stub ignores every argument, so keys put into an InputMap trigger nothing. FarPoint
        /// Spread binds them to their actions for the given mode.
        /// </summary>
        public void SetInputMap(InputMapMode mode, OperationMode operationMode, InputMap map) { }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
