// Plain stand-in for the ERP platform's grid services (StdPlatBS100 Spread, StdPlatBE100 StdBESpread):
// sort, export, print and find on a grid. Not the ERP's code: only the members DorsaNex calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using StdPlatBE100;
using FpGrid = UpgradeHelpers.Spread.FpSpread;

namespace StdPlatBE100
{
    public static class StdBETipos
    {
        public enum StdSpreadOrderType { spOrderAscending, spOrderDescending }
        public enum StdSpreadExportType { spExpHTML, spExpRTF, spExpXLS }
        public enum StdSpreadAction { spActOrder, spActPrint, spActFind, spActExport }
    }

    public class StdBESpread
    {
        public FpGrid Grelha { get; set; }
        public StdBETipos.StdSpreadOrderType SentidoOrdenacao { get; set; }
        public StdBETipos.StdSpreadExportType TipoExportacao { get; set; }
    }
}

namespace StdPlatBS100
{
    public class StdBSSpread
    {
        readonly StdBSDialogos dialogos;
        internal StdBSSpread(StdBSDialogos dialogos) { this.dialogos = dialogos; }

        /// <summary>Where exports and prints go when no save dialog is shown.</summary>
        public string PastaExportacao { get; set; } = Path.GetTempPath();
        /// <summary>The text to find when not interactive.</summary>
        public string TextoProcura { get; set; }
        /// <summary>The file last written by an export or a print.</summary>
        public string UltimoFicheiro { get; private set; }

        public void FormatacaoStd(FpGrid grelha, bool padrao) { }

        public void ExecutaAccao(StdBESpread spread, StdBETipos.StdSpreadAction accao)
        {
            var g = spread.Grelha;
            switch (accao)
            {
                case StdBETipos.StdSpreadAction.spActOrder: Ordena(g, spread.SentidoOrdenacao); break;
                case StdBETipos.StdSpreadAction.spActExport: Exporta(g, spread.TipoExportacao); break;
                case StdBETipos.StdSpreadAction.spActPrint: Imprime(g); break;
                case StdBETipos.StdSpreadAction.spActFind: Procura(g); break;
            }
        }

        /// <summary>Sorts the data rows by the active cell's column, moving whole rows (text, type, lock).</summary>
        static void Ordena(FpGrid g, StdBETipos.StdSpreadOrderType sentido)
        {
            // Only text, cell type and lock travel with a row; colours, alignment and every other
            // cell setting stay at their old positions.
            int col = g.ActiveSheet.ActiveColumnIndex + 1, n = g.DataRowCnt;
            var rows = new List<(string text, UpgradeHelpers.Spread.FpCellType type, bool locked)[]>();
            for (int r = 1; r <= n; r++)
            {
                var row = new (string, UpgradeHelpers.Spread.FpCellType, bool)[g.MaxCols + 1];
                for (int c = 1; c <= g.MaxCols; c++) { g.Col = c; g.Row = r; row[c] = (g.GetText(c, r), g.CellType, g.Lock); }
                rows.Add(row);
            }
            int sinal = sentido == StdBETipos.StdSpreadOrderType.spOrderDescending ? -1 : 1;
            var comparer = Comparer<string>.Create((a, b) => sinal *
                (double.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out double x) && double.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out double y)
                    ? x.CompareTo(y) : string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase)));
            var sorted = rows.OrderBy(x => x[col].text, comparer).ToList();
            g.ReDraw = false;
            for (int r = 1; r <= n; r++)
                for (int c = 1; c <= g.MaxCols; c++)
                {
                    g.Col = c; g.Row = r;
                    g.CellType = sorted[r - 1][c].type;
                    g.Lock = sorted[r - 1][c].locked;
                    g.SetText(c, r, sorted[r - 1][c].text);
                }
            g.ReDraw = true;
        }

        /// <summary>The header row and the data rows, visible columns only.</summary>
        static List<string[]> Linhas(FpGrid g)
        {
            var cols = Enumerable.Range(1, g.MaxCols).Where(c => g.ActiveSheet.Columns[c - 1].Visible).ToList();
            return Enumerable.Range(0, g.DataRowCnt + 1).Select(r => cols.Select(c => g.GetText(c, r)).ToArray()).ToList();
        }

        void Exporta(FpGrid g, StdBETipos.StdSpreadExportType tipo)
        {
            string ext = tipo == StdBETipos.StdSpreadExportType.spExpHTML ? ".html" : tipo == StdBETipos.StdSpreadExportType.spExpRTF ? ".rtf" : ".xls";
            string path = Path.Combine(PastaExportacao, g.Name + ext);
            if (dialogos.Interactivo)
            {
                using (var dlg = new SaveFileDialog { FileName = g.Name + ext, Filter = "*" + ext + "|*" + ext })
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return;
                    path = dlg.FileName;
                }
            }
            var sb = new StringBuilder();
            var linhas = Linhas(g);
            switch (tipo)
            {
                case StdBETipos.StdSpreadExportType.spExpHTML:
                    sb.AppendLine("<html><body><table border=\"1\">");
                    for (int i = 0; i < linhas.Count; i++)
                    {
                        string tag = i == 0 ? "th" : "td";
                        sb.AppendLine("<tr>" + string.Concat(linhas[i].Select(t => "<" + tag + ">" + System.Net.WebUtility.HtmlEncode(t) + "</" + tag + ">")) + "</tr>");
                    }
                    sb.AppendLine("</table></body></html>");
                    break;
                case StdBETipos.StdSpreadExportType.spExpRTF:
                    sb.AppendLine(@"{\rtf1\ansi\deff0");
                    foreach (var l in linhas)
                    {
                        sb.Append(@"\trowd");
                        for (int c = 1; c <= l.Length; c++) sb.Append(@"\cellx" + c * 1440);
                        sb.AppendLine(string.Concat(l.Select(t => @"\intbl " + Rtf(t) + @"\cell")) + @"\row");
                    }
                    sb.AppendLine("}");
                    break;
                default:
                    // The .xls export is tab-separated text, not an Excel workbook; tabs inside a
                    // cell become spaces so columns stay aligned.
                    foreach (var l in linhas) sb.AppendLine(string.Join("\t", l.Select(t => t.Replace('\t', ' '))));
                    break;
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
            UltimoFicheiro = path;
        }

        static string Rtf(string t)
        {
            var sb = new StringBuilder();
            foreach (char ch in t)
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch > 127) sb.Append(@"\u" + (short)ch + "?");
                else sb.Append(ch);
            return sb.ToString();
        }

        /// <summary>The printer is a device: the rows go as plain text to a .prn file beside the exports.</summary>
        void Imprime(FpGrid g)
        {
            var linhas = Linhas(g);
            int cols = linhas[0].Length;
            var largura = Enumerable.Range(0, cols).Select(c => linhas.Max(l => l[c].Length)).ToArray();
            string path = Path.Combine(PastaExportacao, g.Name + ".prn");
            File.WriteAllLines(path, linhas.Select(l => string.Join("  ", l.Select((t, c) => t.PadRight(largura[c]))).TrimEnd()));
            UltimoFicheiro = path;
            dialogos.Mostra("Impressão enviada para " + path, MessageBoxIcon.Information);
        }

        void Procura(FpGrid g)
        {
            string texto = dialogos.Interactivo ? Microsoft.VisualBasic.Interaction.InputBox("Procurar:", "", TextoProcura ?? "") : TextoProcura;
            if (string.IsNullOrEmpty(texto)) return;
            for (int r = 1; r <= g.DataRowCnt; r++)
                for (int c = 1; c <= g.MaxCols; c++)
                    if (g.ActiveSheet.Columns[c - 1].Visible && g.GetText(c, r).IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        g.ActiveSheet.SetActiveCell(r - 1, c - 1);
                        g.Invalidate();
                        return;
                    }
            dialogos.Mostra("Texto não encontrado: " + texto, MessageBoxIcon.Information);
        }
    }
}
