/*
 * Sets up the ERP side for the tests: a platform with its dialogs turned off, an engine on that
 * platform, and a table of validation rows in the engine's data, named after the procedure. An
 * optional callback can then adjust things before clsSaft's validator is initialised. Tests run
 * Valida and reach the validator's window through reflection, using its private form field and the
 * controls' protected mouse and key handlers. Test parallelism is off for the assembly because the
 * validator writes the platform and engine into Geral's static fields, and every Host replaces
 * them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorsaNex;
using ErpBS100;
using StdPlatBS100;
using Xunit;
using Grid = UpgradeHelpers.Spread.FpSpread;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorsaNex.Tests
{
    /// <summary>Does the ERP's part, as the example host does, with the platform's boxes switched off.</summary>
    sealed class Host
    {
        public const string Rows =
            "E;DI;CLI;C1;123;UPDATE Clientes SET NumContrib = '@1@' WHERE Cliente = 'C1';2;;;;;;\n" +
            "E;CAR;ART;A|1;A-1;UPDATE Artigo SET Descricao = '@1@' WHERE Artigo = 'A1';;Artigo %1;A1;;;;\n" +
            "E;PCONF;EMP;;;;;Sem certificado;;;;;\n" +
            "A;DI;FAM;F1;;;;Familia %1 sem %2;F1;descricao;;;";

        public readonly StdPlatBS Plat = new StdPlatBS();
        public readonly ErpBS Motor;
        public readonly clsSaft Saft = new clsSaft();

        /// <summary>
        /// prepara runs after the rows are loaded but before the validator is initialised, so texts
        /// and diagnostics it registers are already in place when the window is built.
        /// </summary>
        public Host(string rows = Rows, clsSaft.EnumAplValidador apl = clsSaft.EnumAplValidador.L100,
                    clsSaft.EnumTipoExportacao tipo = clsSaft.EnumTipoExportacao.Integrado, string portaria = "",
                    string procedimento = "GCP_ValidaCriacaoSAFT", Action<Host> prepara = null)
        {
            // Turned off before the engine is built; tests read the would-be dialogs from
            // Dialogos.Mensagens.
            Plat.Dialogos.Interactivo = false;
            Motor = new ErpBS(Plat);
            Motor.Contexto.CodEmp = "T1";
            Motor.Contexto.UtilizadorActual = "ana";
            Motor.Dados.Tables.Add(Table(procedimento, rows));
            prepara?.Invoke(this);
            Saft.InicializaValidador(Plat, Motor, false, apl, tipo, portaria);
        }

        /// <summary>
        /// Each non-empty line becomes one row. A line with more than 13 fields makes Rows.Add
        /// throw, and an empty string gives an empty table.
        /// </summary>
        public static DataTable Table(string name, string rows)
        {
            var t = new DataTable(name);
            foreach (var c in "Tipo;TipoErro;Parametro;ValorActual;ValorSugerido;Update;IdMensagem;Mensagem;Parametro1;Parametro2;Parametro3;Parametro4;Parametro5".Split(';'))
                t.Columns.Add(c);
            foreach (var line in rows.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                t.Rows.Add(line.Split(';').Cast<object>().ToArray());
            return t;
        }

        public frmValidaSaft Form
        {
            // The field is read again on each access, so after another InicializaValidador call
            // this returns whatever form the field then holds.
            get { return (frmValidaSaft)typeof(clsSaft).GetField("m_objForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Saft); }
        }

        public bool Valida(int ano = 2021) { return Saft.Valida(new DateTime(ano, 1, 1), new DateTime(ano, 12, 31)); }

        /// <summary>Clicks a tool bar button.</summary>
        public void Toolbar(string name)
        {
            // Single throws unless exactly one ToolStrip sits in the bar docks.
            var strip = Form.Controls.OfType<DevExpress.XtraBars.BarDockControl>().SelectMany(d => d.Controls.OfType<ToolStrip>()).Single();
            strip.Items[name].PerformClick();
        }

        /// <summary>Right-clicks a cell of a grid and clicks the context menu's items along a path.</summary>
        public ToolStripItem[] Menu(Grid grid, int row, int col, params string[] path)
        {
            Mouse(grid, row, col, MouseButtons.Right);
            var items = Form.PopContexto.Strip.Items;
            ToolStripItem item = null;
            foreach (var name in path)
            {
                item = items[name];
                items = (item as ToolStripMenuItem)?.DropDownItems;
            }
            // These are the top-level items as they stood after the right-click, taken before the
            // last item is clicked; with an empty path nothing is clicked.
            var shown = Form.PopContexto.Strip.Items.Cast<ToolStripItem>().ToArray();
            item?.PerformClick();
            return shown;
        }

        /// <summary>Presses a mouse button over a cell (row 0 is the column header).</summary>
        public static void Mouse(Grid grid, int row, int col, MouseButtons button, string handler = "OnMouseDown")
        {
            // A grid narrower than 200 pixels is enlarged so that the computed point lies inside
            // it.
            if (grid.Width < 200) grid.Size = new Size(1200, 1200);
            // x is the centre of the column: the visible widths before it plus half its own width.
            // For example, widths 40 and 60 before a column 80 wide give 140; a hidden column adds
            // nothing.
            int x = Enumerable.Range(1, col - 1).Where(c => grid.ActiveSheet.Columns[c - 1].Visible).Sum(c => (int)grid.ActiveSheet.Columns[c - 1].Width)
                    + (int)grid.ActiveSheet.Columns[col - 1].Width / 2;
            // Rows are taken as font height plus 6, so with a font 13 high, row 2 is hit at y =
            // 2·19 + 9 = 47, and row 0 at the middle of the header.
            int h = grid.Font.Height + 6;
            Invoke(grid, handler, new MouseEventArgs(button, handler == "OnMouseDoubleClick" ? 2 : 1, x, row * h + h / 2, 0));
        }

        public static void Invoke(Control c, string method, EventArgs e)
        {
            // The handler must take exactly e's type; otherwise GetMethod finds nothing and the
            // call fails.
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static string[] Column(Grid grid, int col)
        {
            // Only rows 1 to DataRowCnt are read, so blank padding rows are left out.
            return Enumerable.Range(1, grid.DataRowCnt).Select(r => grid.GetText(col, r)).ToArray();
        }
    }
}
