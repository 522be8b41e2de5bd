/*
 * Helpers for FarPoint-style FpSpread grids: clearing data rows, painting alternating row colours
 * from the platform's user preferences, reading and writing a cell's value, formatting a column
 * from one call, and widening or narrowing columns so they fill the grid's width. Most methods
 * work by moving the grid's active cell (Col, Row) or its block (Col, Row, Col2, Row2 with
 * BlockMode) and then setting a property, so that shared cursor state is the channel between them.
 * Only GetGRID_ValorCelula and SetGRID_ValorCelula put the active cell back afterwards; the other
 * helpers leave it wherever they last placed it. The colour and value helpers read
 * Geral.g_Plataforma, so that field must be assigned before they run.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using Microsoft.VisualBasic;
using System.Drawing;
using UpgradeHelpers.Spread;

namespace DorsaNex{
	internal static class stdSpread
	{
		
		
		/// <summary>
		/// Most constants are plain ints, but a few are typed as the wrapper's enums
		/// (FPActionConstants, FpCellType, CharacterCasing, CellHorizontalAlignment), so they can
		/// be assigned straight to grid properties, as FormataCelulaGrelha does with the case and
		/// alignment values.
		/// </summary>
		public const int SS_ACTION_ACTIVE_CELL = 0;
		public const int SS_ACTION_GOTO_CELL = 1;
		public const int SS_ACTION_SELECT_BLOCK = 2;
		public const FPActionConstants SS_ACTION_CLEAR = FPActionConstants.SS_ACTION_CLEAR;
		public const int SS_ACTION_DELETE_COL = 4;
		public const int SS_ACTION_DELETE_ROW = 5;
		public const int SS_ACTION_INSERT_COL = 6;
		public const int SS_ACTION_INSERT_ROW = 7;
		public const int SS_ACTION_RECALC = 11;
		public const int SS_ACTION_CLEAR_TEXT = 12;
		public const int SS_ACTION_PRINT = 13;
		public const int SS_ACTION_DESELECT_BLOCK = 14;
		public const int SS_ACTION_DSAVE = 15;
		public const int SS_ACTION_SET_CELL_BORDER = 16;
		public const int SS_ACTION_ADD_MULTISELBLOCK = 17;
		public const int SS_ACTION_GET_MULTI_SELECTION = 18;
		public const int SS_ACTION_COPY_RANGE = 19;
		public const int SS_ACTION_MOVE_RANGE = 20;
		public const int SS_ACTION_SWAP_RANGE = 21;
		public const int SS_ACTION_CLIPBOARD_COPY = 22;
		public const int SS_ACTION_CLIPBOARD_CUT = 23;
		public const int SS_ACTION_CLIPBOARD_PASTE = 24;
		public const int SS_ACTION_SORT = 25;
		public const int SS_ACTION_COMBO_CLEAR = 26;
		public const int SS_ACTION_COMBO_REMOVE = 27;
		public const int SS_ACTION_RESET = 28;
		public const int SS_ACTION_SEL_MODE_CLEAR = 29;
		public const int SS_ACTION_VMODE_REFRESH = 30;
		public const int SS_ACTION_SMARTPRINT = 32;
		
		/// <summary>
		/// The four values are distinct powers of two, as are the border types below (1, 2, 4, 8,
		/// 16).
		/// </summary>
		public const int SS_SELBLOCKOPT_COLS = 1;
		public const int SS_SELBLOCKOPT_ROWS = 2;
		public const int SS_SELBLOCKOPT_BLOCKS = 4;
		public const int SS_SELBLOCKOPT_ALL = 8;
		
		public const int SS_AUTOSIZE_NO = 0;
		public const int SS_AUTOSIZE_MAX_COL_WIDTH = 1;
		public const int SS_AUTOSIZE_BEST_GUESS = 2;
		
		public const int SS_BACKCOLORSTYLE_OVERGRID = 0;
		public const int SS_BACKCOLORSTYLE_UNDERGRID = 1;
		
		public const int SS_CELL_TYPE_DATE = 0;
		/// <summary>
		/// The FpCellType members here are the ones FormataCelulaGrelha compares Tipo against,
		/// after casting them to int.
		/// </summary>
		public const FpCellType SS_CELL_TYPE_EDIT = FpCellType.TextBox;
		public const FpCellType SS_CELL_TYPE_FLOAT = FpCellType.Number;
		public const int SS_CELL_TYPE_INTEGER = 3;
		public const int SS_CELL_TYPE_PIC = 4;
		public const FpCellType SS_CELL_TYPE_STATIC_TEXT = FpCellType.Label;
		public const int SS_CELL_TYPE_TIME = 6;
		public const int SS_CELL_TYPE_BUTTON = 7;
		public const FpCellType SS_CELL_TYPE_COMBOBOX = FpCellType.ComboBox;
		public const FpCellType SS_CELL_TYPE_PICTURE = FpCellType.Picture;
		public const FpCellType SS_CELL_TYPE_CHECKBOX = FpCellType.CheckBox;
		public const int SS_CELL_TYPE_OWNER_DRAWN = 11;
		
		public const int SS_BORDER_TYPE_NONE = 0;
		public const int SS_BORDER_TYPE_OUTLINE = 16;
		public const int SS_BORDER_TYPE_LEFT = 1;
		public const int SS_BORDER_TYPE_RIGHT = 2;
		public const int SS_BORDER_TYPE_TOP = 4;
		public const int SS_BORDER_TYPE_BOTTOM = 8;
		public const int SS_BORDER_STYLE_DEFAULT = 0;
		public const int SS_BORDER_STYLE_SOLID = 1;
		public const int SS_BORDER_STYLE_DASH = 2;
		public const int SS_BORDER_STYLE_DOT = 3;
		public const int SS_BORDER_STYLE_DASH_DOT = 4;
		public const int SS_BORDER_STYLE_DASH_DOT_DOT = 5;
		public const int SS_BORDER_STYLE_BLANK = 6;
		public const int SS_BORDER_STYLE_FINE_SOLID = 11;
		public const int SS_BORDER_STYLE_FINE_DASH = 12;
		public const int SS_BORDER_STYLE_FINE_DOT = 13;
		public const int SS_BORDER_STYLE_FINE_DASH_DOT = 14;
		public const int SS_BORDER_STYLE_FINE_DASH_DOT_DOT = 15;
		
		public const int SS_HEADER_BLANK = 0;
		public const int SS_HEADER_NUMBERS = 1;
		public const int SS_HEADER_LETTERS = 2;
		
		public const int SS_CHECKBOX_TEXT_LEFT = 0;
		public const int SS_CHECKBOX_TEXT_RIGHT = 1;
		/// <summary>
		/// These two are static readonly fields, not constants, so they cannot appear in case
		/// labels or as default parameter values.
		/// </summary>
		public static readonly System.Windows.Forms.CharacterCasing SS_CELL_EDIT_CASE_UPPER_CASE = System.Windows.Forms.CharacterCasing.Upper;
		public static readonly System.Windows.Forms.CharacterCasing SS_CELL_EDIT_CASE_NO_CASE = System.Windows.Forms.CharacterCasing.Normal;
		public const int SS_CELL_EDIT_CASE_LOWER_CASE = 0;
		
		public const int SS_CURSOR_STYLE_USER_DEFINED = 0;
		public const int SS_CURSOR_STYLE_DEFAULT = 1;
		public const int SS_CURSOR_STYLE_ARROW = 2;
		public const int SS_CURSOR_STYLE_DEFCOLRESIZE = 3;
		public const int SS_CURSOR_STYLE_DEFROWRESIZE = 4;
		
		public const int SS_CURSOR_TYPE_DEFAULT = 0;
		public const int SS_CURSOR_TYPE_COLRESIZE = 1;
		public const int SS_CURSOR_TYPE_ROWRESIZE = 2;
		public const int SS_CURSOR_TYPE_BUTTON = 3;
		public const int SS_CURSOR_TYPE_GRAYAREA = 4;
		public const int SS_CURSOR_TYPE_LOCKEDCELL = 5;
		public const int SS_CURSOR_TYPE_COLHEADER = 6;
		public const int SS_CURSOR_TYPE_ROWHEADER = 7;
		
		public const int SS_OP_MODE_NORMAL = 0;
		public const int SS_OP_MODE_READONLY = 1;
		public const int SS_OP_MODE_ROWMODE = 2;
		public const int SS_OP_MODE_SINGLE_SELECT = 3;
		public const int SS_OP_MODE_MULTI_SELECT = 4;
		public const int SS_OP_MODE_EXT_SELECT = 5;
		
		public const int SS_SORT_ORDER_NONE = 0;
		public const int SS_SORT_ORDER_ASCENDING = 1;
		public const int SS_SORT_ORDER_DESCENDING = 2;
		
		public const int SS_SORT_BY_ROW = 0;
		public const int SS_SORT_BY_COL = 1;
		public const int SS_USER_RESIZE_COL = 1;
		public const int SS_USER_RESIZE_ROW = 2;
		public const int SS_USER_RESIZE_DEFAULT = 0;
		public const int SS_USER_RESIZE_ON = 1;
		public const int SS_USER_RESIZE_OFF = 2;
		
		public const int SS_VSCROLLSPECIAL_NO_HOME_END = 1;
		public const int SS_VSCROLLSPECIAL_NO_PAGE_UP_DOWN = 2;
		public const int SS_VSCROLLSPECIAL_NO_LINE_UP_DOWN = 4;
		
		public const int SS_POSITION_UPPER_LEFT = 0;
		public const int SS_POSITION_UPPER_CENTER = 1;
		public const int SS_POSITION_UPPER_RIGHT = 2;
		public const int SS_POSITION_CENTER_LEFT = 3;
		public const int SS_POSITION_CENTER_CENTER = 4;
		public const int SS_POSITION_CENTER_RIGHT = 5;
		public const int SS_POSITION_BOTTOM_LEFT = 6;
		public const int SS_POSITION_BOTTOM_CENTER = 7;
		public const int SS_POSITION_BOTTOM_RIGHT = 8;
		
		public const int SS_SCROLLBAR_NONE = 0;
		public const int SS_SCROLLBAR_H_ONLY = 1;
		public const int SS_SCROLLBAR_V_ONLY = 2;
		public const int SS_SCROLLBAR_BOTH = 3;
		
		public const int SS_PRINTORIENT_DEFAULT = 0;
		public const int SS_PRINTORIENT_PORTRAIT = 1;
		public const int SS_PRINTORIENT_LANDSCAPE = 2;
		
		public const int SS_PRINT_ALL = 0;
		public const int SS_PRINT_CELL_RANGE = 1;
		public const int SS_PRINT_CURRENT_PAGE = 2;
		public const int SS_PRINT_PAGE_RANGE = 3;
		
		public static readonly FarPoint.Win.Spread.CellHorizontalAlignment SS_CELL_H_ALIGN_LEFT = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
		public static readonly FarPoint.Win.Spread.CellHorizontalAlignment SS_CELL_H_ALIGN_RIGHT = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
		public const int SS_CELL_H_ALIGN_CENTER = 2;
		
		public const int SS_CELL_BUTTON_NORMAL = 0;
		public const int SS_CELL_BUTTON_TWO_STATE = 1;
		public const int SS_CELL_BUTTON_ALIGN_BOTTOM = 0;
		public const int SS_CELL_BUTTON_ALIGN_TOP = 1;
		public const int SS_CELL_BUTTON_ALIGN_LEFT = 2;
		public const int SS_CELL_BUTTON_ALIGN_RIGHT = 3;
		
		public const int SS_BDM_ALWAYS = 0;
		public const int SS_BDM_CURRENT_CELL = 1;
		public const int SS_BDM_CURRENT_COLUMN = 2;
		public const int SS_BDM_CURRENT_ROW = 4;
		
		public const int SS_CELL_DATE_FORMAT_DDMONYY = 0;
		public const int SS_CELL_DATE_FORMAT_DDMMYY = 1;
		public const int SS_CELL_DATE_FORMAT_MMDDYY = 2;
		public const int SS_CELL_DATE_FORMAT_YYMMDD = 3;
		
		public const int SS_CELL_EDITMODE_EXIT_NONE = 0;
		public const int SS_CELL_EDITMODE_EXIT_UP = 1;
		public const int SS_CELL_EDITMODE_EXIT_DOWN = 2;
		public const int SS_CELL_EDITMODE_EXIT_LEFT = 3;
		public const int SS_CELL_EDITMODE_EXIT_RIGHT = 4;
		public const int SS_CELL_EDITMODE_EXIT_NEXT = 5;
		public const int SS_CELL_EDITMODE_EXIT_PREVIOUS = 6;
		public const int SS_CELL_EDITMODE_EXIT_SAME = 7;
		public const int SS_CELL_EDITMODE_EXIT_NEXTROW = 8;
		
		public const int SS_CELL_EDIT_CHAR_SET_ASCII = 0;
		public const int SS_CELL_EDIT_CHAR_SET_ALPHA = 1;
		public const int SS_CELL_EDIT_CHAR_SET_ALPHANUMERIC = 2;
		public const int SS_CELL_EDIT_CHAR_SET_NUMERIC = 3;
		
		public const int SS_CELL_STATIC_V_ALIGN_BOTTOM = 0;
		public const int SS_CELL_STATIC_V_ALIGN_CENTER = 1;
		public const int SS_CELL_STATIC_V_ALIGN_TOP = 2;
		
		public const int SS_CELL_TIME_12_HOUR_CLOCK = 0;
		public const int SS_CELL_TIME_24_HOUR_CLOCK = 1;
		
		public const int SS_CELL_UNIT_NORMAL = 0;
		public const int SS_CELL_UNIT_VGA = 1;
		public const int SS_CELL_UNIT_TWIPS = 2;
		
		public const int SS_VALUE_TYPE_LONG = 0;
		public const int SS_VALUE_TYPE_DOUBLE = 1;
		public const int SS_VALUE_TYPE_STR = 2;
		public const int SS_VALUE_TYPE_CELL = 3;
		public const int SS_VALUE_TYPE_RANGE = 4;
		
		public const int SS_VALUE_STATUS_OK = 0;
		public const int SS_VALUE_STATUS_ERROR = 1;
		public const int SS_VALUE_STATUS_EMPTY = 2;
		
		public const int SS_REFSTYLE_DEFAULT = 0;
		public const int SS_REFSTYLE_A1 = 1;
		public const int SS_REFSTYLE_R1C1 = 2;
		
		public const int SS_CUSTFUNC_WANTCELLREF = 1;
		public const int SS_CUSTFUNC_WANTRANGEREF = 2;
		
		/// <summary>
		/// Clears rows 1 to DataRowCnt across columns 1 to MaxCols in one block action, and does
		/// nothing when the grid reports no data rows. The optional re-colouring runs even when
		/// nothing was cleared. Afterwards the active cell is left at column 1, row 1.
		/// </summary>
		internal static void GRIDLimpaGrelha(FpSpread Grelha, bool FormataGrelha = false)
		{
			int wLinha = 0;
			
			if (Grelha.DataRowCnt > 0)
			{
				Grelha.Col = 1;
				Grelha.Row = 1;
				Grelha.Col2 = Grelha.MaxCols;
				wLinha = Grelha.DataRowCnt;
				if (wLinha == 0)
				{
					wLinha = 1;
				}
				Grelha.Row2 = wLinha;
				
				// BlockMode makes the Action apply to the whole Col..Row2 rectangle instead of
				// just the active cell. Turning it off again keeps later property writes limited
				// to a single cell.
				Grelha.BlockMode = true;
				Grelha.Action = FPActionConstants.SS_ACTION_CLEAR;
				Grelha.BlockMode = false;
			}
			
			if (FormataGrelha)
			{
				GRIDFormataCorGrelha(Grelha);
			}
		}
		
		/// <summary>
		/// A first preference colour whose Val is 0 only sets the under-grid background style, with
		/// no banding. Otherwise bands are painted only when neither preference colour equals
		/// C_COR_DEFEITO. If either one equals it, the grid keeps its current BackColorStyle.
		/// </summary>
		internal static void GRIDFormataCorGrelha(FpSpread Grelha)
		{
			if (Conversion.Val(Geral.g_Plataforma.PrefUtilStd.GrelhaCor1) == 0.0)
			{
				Grelha.BackColorStyle = BackColorStyleConstants.BackColorStyleUnderGrid;
			}
			else
			{
				const int C_COR_DEFEITO = 16777215;
				
				// Repainting is held off while every row is coloured one at a time, and switched
				// back on at the end.
				Grelha.ReDraw = false;
				if (Geral.g_Plataforma.PrefUtilStd.GrelhaCor1 != C_COR_DEFEITO && Geral.g_Plataforma.PrefUtilStd.GrelhaCor2 != C_COR_DEFEITO)
				{
					GRIDBandasHorizontais(Grelha, 1, Grelha.MaxRows, Convert.ToInt32(Geral.g_Plataforma.PrefUtilStd.GrelhaCor1), Convert.ToInt32(Geral.g_Plataforma.PrefUtilStd.GrelhaCor2));
					Grelha.BackColorStyle = BackColorStyleConstants.BackColorStyleUnderGrid;
				}
				Grelha.ReDraw = true;
			}
		}
		
		/// <summary>
		/// Rows with an even index get Cor1 and rows with an odd index get Cor2, each across
		/// columns 1 to MaxCols. When GRIDFormataCorGrelha calls this with rows 1 to MaxRows, row 1
		/// gets the second preference colour and row 2 the first.
		/// </summary>
		private static void GRIDBandasHorizontais(FpSpread Grelha, int LinhaI, int LinhaF, int Cor1, int Cor2)
		{
			int X = LinhaI;
			for (X = LinhaI; X <= LinhaF; ++X)
			{
				if (X % 2 == 0)
				{
					GRIDColorirArea(Grelha, 1, X, Grelha.MaxCols, X, Cor1);
				}
				else
				{
					GRIDColorirArea(Grelha, 1, X, Grelha.MaxCols, X, Cor2);
				}
			}
		}
		
		/// <summary>
		/// X values are columns and Y values are rows. Cor is an OLE colour integer, turned into a
		/// Color by ColorTranslator.FromOle. The block coordinates stay set to this area after the
		/// call.
		/// </summary>
		internal static void GRIDColorirArea(FpSpread Grelha, int X1, int Y1, int x2, int y2, int Cor)
		{
			Grelha.BlockMode = true;
			Grelha.Col = X1;
			Grelha.Row = Y1;
			Grelha.Col2 = x2;
			Grelha.Row2 = y2;
			Grelha.BackColor = System.Drawing.ColorTranslator.FromOle(Cor);
			Grelha.BlockMode = false;
		}
		
		/// <summary>
		/// The active cell is moved to the target only because CellType is read from the active
		/// cell. A combo box cell returns its Value passed through FInt and turned into text, so
		/// the caller gets a number rather than the shown item. Any other cell returns its text.
		/// Note the argument order: row then column, while GetText takes column then row.
		/// </summary>
		internal static string GetGRID_ValorCelula(FpSpread mGrelha, int lngLinha, int lngColuna)
		{
			string result = "";
			string strValorAux = null;
			
			int lngColunaOriginal = mGrelha.Col;
			int lngLinhaOriginal = mGrelha.Row;
			
			mGrelha.Col = lngColuna;
			mGrelha.Row = lngLinha;
			
			if (mGrelha.CellType == FpCellType.ComboBox)
			{
				result = Convert.ToString(Geral.g_Plataforma.Utils.FInt(Convert.ToString(mGrelha.Value)));
			}
			else
			{
				strValorAux = mGrelha.GetText(lngColuna, lngLinha);
				result = UpgradeHelpers.Helpers.ReflectionHelper.GetPrimitiveValue<string>(strValorAux);
			}
			
			// Restoring the caller's active cell lets this be called in the middle of code that
			// relies on Col and Row.
			mGrelha.Col = lngColunaOriginal;
			mGrelha.Row = lngLinhaOriginal;
			
			return result;
		}
		
		/// <summary>
		/// This is the write-side counterpart of GetGRID_ValorCelula. For a combo box the string
		/// goes through FInt and is stored as Value. Other cells receive the text unchanged. The
		/// active cell is restored the same way.
		/// </summary>
		internal static void SetGRID_ValorCelula(FpSpread mGrelha, int lngLinha, int lngColuna, string value)
		{
			int lngColunaOriginal = mGrelha.Col;
			int lngLinhaOriginal = mGrelha.Row;
			
			mGrelha.Col = lngColuna;
			mGrelha.Row = lngLinha;
			
			if (mGrelha.CellType == FpCellType.ComboBox)
			{
				mGrelha.Value = Geral.g_Plataforma.Utils.FInt(value);
			}
			else
			{
				mGrelha.SetText(lngColuna, lngLinha, value);
			}
			
			mGrelha.Col = lngColunaOriginal;
			mGrelha.Row = lngLinhaOriginal;
		}
		
		/// <summary>
		/// Sets up column Coluna in one call. With lngRow &lt;= 0 the title goes to row 0 and the
		/// type and its settings go to row -1. With a positive lngRow, for example 5, the title
		/// text and the type both go to row 5 alone. Every Type* setting after the CellType
		/// assignment applies to that same Row, maxRow.
		/// </summary>
		internal static void FormataCelulaGrelha(FpSpread Grelha, int Coluna, string Titulo, int TamanhoColuna, int DecArredonda = -1, int Tipo = (int)SS_CELL_TYPE_STATIC_TEXT, bool Esconder = false, bool Maiusculas = false, bool Bloquear = false, int TamanhoMaxColuna = 0, string ConteudoCombo = "", int lngRow = -1)
		{
			int minRow = 0;
			int maxRow = 0;
			
			if (lngRow > 0)
			{
				minRow = lngRow;
				maxRow = lngRow;
			}
			else
			{
				minRow = 0;
				maxRow = -1;
			}
			
			Grelha.Col = Coluna;
			Grelha.Row = minRow;
			Grelha.Text = Titulo;
			
			Grelha.Row = maxRow;
			Grelha.CellType = (FpCellType)Tipo;
			
			if (Tipo == (int)FpCellType.ComboBox)
			{
				// Combo cells are made non-editable. The item list is replaced only when
				// ConteudoCombo is non-empty, so an empty string keeps any list already there.
				Grelha.TypeComboBoxEditable = false;
				if (Strings.Len(ConteudoCombo) > 0)
				{
					Grelha.TypeComboBoxList = ConteudoCombo;
				}
			}
			else
			{
				if (Tipo == (int)FpCellType.TextBox || Tipo == (int)FpCellType.Label)
				{
					Grelha.TypeHAlign = SS_CELL_H_ALIGN_LEFT;
					if (Maiusculas)
					{
						Grelha.TypeEditCharCase = SS_CELL_EDIT_CASE_UPPER_CASE;
					}
					else
					{
						Grelha.TypeEditCharCase = SS_CELL_EDIT_CASE_NO_CASE;
					}
					// A TamanhoMaxColuna of 0 or less falls back to an edit length of 260.
					if (TamanhoMaxColuna > 0)
					{
						Grelha.TypeEditLen = TamanhoMaxColuna;
					}
					else
					{
						Grelha.TypeEditLen = 260;
					}
				}
				else
				{
					// Every type other than combo, text box and label is right-aligned, including
					// numbers and check boxes.
					Grelha.TypeHAlign = SS_CELL_H_ALIGN_RIGHT;
				}
			}
			
			// Number cells accept values from 0 up to 9.9999999999E+09, so negatives fall outside
			// the range. The separators come from the current culture. Decimal places are set only
			// when DecArredonda is above 0; the default -1 and 0 both keep the grid's setting.
			if (Tipo == (int)FpCellType.Number)
			{
				Grelha.TypeNumberShowThousandsSeparator = true;
				Grelha.TypeNumberMax = 9.9999999999E+09;
				Grelha.TypeNumberMin = 0;
				
				Grelha.TypeNumberDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				Grelha.TypeNumberThousandsSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
				
				Grelha.TypeEditLen = 260;
				
				if (DecArredonda > 0)
				{
					Grelha.TypeNumberDecimalPlaces = DecArredonda;
				}
			}
			
			// This receives maxRow, so the check-box set-up targets the same row or range as the
			// type set above, and it re-applies the same Row and Col.
			if (Tipo == (int)FpCellType.CheckBox)
			{
				FormataCelulaChekBoxGrelha(Grelha, maxRow, Coluna);
			}
			
			// Width, hidden state and lock are applied last. Grelha.Col still equals Coluna here,
			// and Lock applies to the row or range now in Row.
			Grelha.SetColWidth(Coluna, TamanhoColuna, true);
			Grelha.SetColHidden(Grelha.Col, Esconder);
			Grelha.Lock = Bloquear;
		}
		
		/// <summary>
		/// Returns without change when the grid is narrower than dblValorMinimo. Otherwise it
		/// measures the gap between the grid's width and the visible columns' total width, minus
		/// the vertical scroll bar and any row header, and gives that gap to the columns. A
		/// negative gap shrinks them.
		/// </summary>
		internal static void STDRedimensionaGrelha(FpSpread objGrelha, double dblValorMinimo = 0, int Col = -1, double dblValorMinimoCol = 0)
		{
			if (objGrelha.Width < dblValorMinimo)
			{
				return;
			}
			
			int Colunas = 0;
			float larguraTotal = 0;
			float newLarguraColuna = 0;
			
			// Contar as colunas visiveis
			foreach (FarPoint.Win.Spread.Column Cl in ((FarPoint.Win.Spread.FpSpread)objGrelha).ActiveSheet.Columns)
			{
				if (Cl.Visible == true)
				{
					Colunas++;
					larguraTotal += Cl.Width;
				}
			}
			
			// Example: width 600, three visible columns totalling 450, a 20-wide scroll bar and no
			// row header give a gap of 130.
			newLarguraColuna = objGrelha.Width - larguraTotal - ((FarPoint.Win.Spread.FpSpread)objGrelha).VerticalScrollBar.Size.Width;
			
			if (objGrelha.RowHeadersShow == true)
			{
				newLarguraColuna -= ((FarPoint.Win.Spread.FpSpread)objGrelha).ActiveSheet.RowHeader.Columns[0].Width;
			}
			
			// With no column chosen, each visible column gets Floor(gap / count). For a gap of 130
			// over three columns that is 43 each, with 1 left unused. For a gap of -31 it is -11
			// each, because Floor rounds down. A column whose width would go below zero is
			// skipped.
			if (Col <= 0)
			{
				//Distribuir o que falta por todas as colunas
				float newLarguraCol = (float) System.Math.Floor(newLarguraColuna / Colunas);
				
				foreach (FarPoint.Win.Spread.Column Cl in ((FarPoint.Win.Spread.FpSpread)objGrelha).ActiveSheet.Columns)
				{
					if (Cl.Visible == true && Cl.Width + newLarguraCol >= 0)
					{
						Cl.Width += newLarguraCol;
					}
				}
			}
			else
			{
				// Col is 1-based while the Columns collection is 0-based. The whole gap goes to
				// this one column, but only when it is visible and its new width would be at least
				// dblValorMinimoCol.
				var Cell = ((FarPoint.Win.Spread.FpSpread)objGrelha).ActiveSheet.Columns[Col - 1];
				if (Cell.Visible == true && (Cell.Width + newLarguraColuna >= dblValorMinimoCol))
					Cell.Width += newLarguraColuna;
			}
		}
		
		/// <summary>
		/// Turns the cell at Linha, Coluna into a centred check box whose value is 0. Picture slot
		/// 1 gets the "CHK" image and slots 0, 2 and 3 get "UNCHK". Both images come from the image
		/// list on frmPriSpreadIcons.DefInstance.
		/// </summary>
		private static void FormataCelulaChekBoxGrelha(FpSpread Grelha, int Linha, int Coluna)
		{
			Grelha.Row = Linha;
			Grelha.Col = Coluna;
			Grelha.CellType = FpCellType.CheckBox;
			Grelha.TypeCheckCenter = true;
			Grelha.Value = 0;
			
			Grelha.TypeCheckPicture[0] = daImagemChekBoxGrelha(1);
			Grelha.TypeCheckPicture[1] = daImagemChekBoxGrelha(0);
			Grelha.TypeCheckPicture[2] = daImagemChekBoxGrelha(1);
			Grelha.TypeCheckPicture[3] = daImagemChekBoxGrelha(1);
		}
		
		/// <summary>
		/// An argument of 0 returns the "CHK" image, and any other value returns "UNCHK".
		/// </summary>
		private static System.Drawing.Image daImagemChekBoxGrelha(int i)
		{
			if (i == 0)
			{
				return frmPriSpreadIcons.DefInstance.ImagensControlos.Images["CHK"];
			}
			else
			{
				return frmPriSpreadIcons.DefInstance.ImagensControlos.Images["UNCHK"];
			}
		}
		
		
		const int C_DD_FORECOLOR = 0xBF7A21;
		const int C_DD_CLICKCOLOR = 0x5A1799;
	}
}
