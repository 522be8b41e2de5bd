/*
 * Drives each job the way a user reaches it: through clsSaft's public members and the window's
 * toolbar, context menu, mouse and keyboard. Each test builds its own Host and reads results from
 * the grids, the dialog messages the platform kept and the SQL the engine's data service recorded.
 * Several tests rely on the default rows, where rows 1 and 2 of the error grid can be corrected
 * and row 3 cannot.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CblBE100;
using ErpBS100;
using StdPlatBS100;
using Xunit;

namespace DorsaNex.Tests
{
    /// <summary>One test a job, through clsSaft and the window as a user reaches them.</summary>
    public class SaftTests
    {
        [Fact]
        public void Initialize_SetsHostRunsUpgradeAndLoadsWindow()
        {
            // The upgrade list is static, so it is cleared first; one Host then adds a single
            // entry, EMP followed by the company code.
            SafUP100.SafUpgModulo.Actualizacoes.Clear();
            var porEnum = new Host();
            Assert.Same(porEnum.Plat, Geral.g_Plataforma);
            Assert.Same(porEnum.Motor, Geral.g_Motor);
            Assert.Equal(new[] { "EMPT1" }, SafUP100.SafUpgModulo.Actualizacoes);
            Assert.Equal("GCP 16449", porEnum.Form.sprErros.GetText(9, 0));

            var porInt = new Host();
            // The int overload, given the enum values cast to int, must behave like the enum one
            // and report no message.
            porInt.Saft.InicializaValidador(porInt.Plat, porInt.Motor, false, (int)clsSaft.EnumAplValidador.L100, (int)clsSaft.EnumTipoExportacao.Integrado, "");
            Assert.Equal(porEnum.Valida(), porInt.Valida());
            Assert.Equal(porEnum.Form.sprErros.DataRowCnt, porInt.Form.sprErros.DataRowCnt);
            Assert.Empty(porInt.Plat.Dialogos.Mensagens);

            var outraPlat = new StdPlatBS();
            // The property setters write through to Geral's globals. A new platform leaves the
            // engine global untouched, and after a new engine is set, both globals hold the new
            // objects.
            porInt.Saft.Plataforma = outraPlat;
            Assert.Same(porInt.Motor, Geral.g_Motor);
            var outroMotor = new ErpBS(outraPlat);
            porInt.Saft.Motor = outroMotor;
            Assert.Same(outraPlat, Geral.g_Plataforma);
            Assert.Same(outroMotor, Geral.g_Motor);
        }

        [Fact]
        public void Valida_SortsRowsTicksFixableErrorsAndWritesMessages()
        {
            var h = new Host();
            // Valida returns false while any error row exists.
            Assert.False(h.Valida());
            var erros = h.Form.sprErros;
            Assert.Equal(new[] { "E", "E", "E" }, Host.Column(erros, 2));
            // Rows with an Update come ticked and editable. The third row has none, so both its
            // tick cell and its value cell are locked.
            Assert.Equal(new[] { "1", "1", "" }, Host.Column(erros, 1));
            erros.Col = 1; erros.Row = 1; Assert.False(erros.Lock);
            erros.Col = 6; Assert.False(erros.Lock);
            erros.Row = 3; Assert.True(erros.Lock);
            erros.Col = 1; Assert.True(erros.Lock);
            Assert.Equal(new[] { "GCP 16460", "Artigo A1", "Sem certificado" }, Host.Column(erros, 9));
            Assert.Equal(new[] { "Familia F1 sem descricao" }, Host.Column(h.Form.sprAvisos, 9));

            // Warnings alone give true and an empty error grid.
            var avisos = new Host("A;DI;FAM;F1;;;;Aviso;;;;;");
            Assert.True(avisos.Valida());
            Assert.Equal(0, avisos.Form.sprErros.DataRowCnt);

            // LEXZ reads its rows under the Easy procedure name.
            var lexz = new Host(apl: clsSaft.EnumAplValidador.LEXZ, procedimento: "GCP_ValidaCriacaoSAFTEasy");
            lexz.Valida();
            Assert.Equal(3, lexz.Form.sprErros.DataRowCnt);
        }

        static void Svat(Host h)
        {
            // The first diagnostic counts ano - 2019 accounts, which is 2 for 2021. The second
            // always counts 0 and so adds no row.
            h.Motor.Contabilidade.SVAT.Diagnosticos.Add(new DiagnosticDefinition { Caption = "Contas sem taxonomia", Conta = ano => ano - 2019 });
            h.Motor.Contabilidade.SVAT.Diagnosticos.Add(new DiagnosticDefinition { Caption = "Sem falhas", Conta = ano => 0 });
        }

        [Fact]
        public void SvatChecks_AddRowsForPortaria2016_302FromYear2020()
        {
            // Three default errors plus three SVAT rows make six: two rows carry the year, and one
            // diagnostic row holds its count in column 5.
            var h = new Host(portaria: "2016_302", prepara: Svat);
            h.Valida(2021);
            var erros = h.Form.sprErros;
            Assert.Equal(6, erros.DataRowCnt);
            Assert.Equal(new[] { "2021", "2021", "2" }, Host.Column(erros, 5).Skip(3));
            Assert.Equal(new[] { "CBL 9957", "CBL 9959", Properties.Resources.GRID_SVAT_DiagnosticTitle }, Host.Column(erros, 3).Skip(3));
            Assert.Equal(new[] { "CBL 9956", Properties.Resources.SVAT_APRESLIQMISSING, "" }, Host.Column(erros, 9).Skip(3));
            Assert.Equal("Contas sem taxonomia", erros.GetText(4, 6));

            var cbl = new Host(tipo: clsSaft.EnumTipoExportacao.Faturacao, prepara: Svat);
            var tipos = "000";
            // Called directly, the accounting check runs on a Faturacao host too, adding the same
            // three rows and no warnings.
            Assert.False(cbl.Saft.ValidaSAFTContabilidade(new DateTime(2021, 1, 1), new DateTime(2021, 12, 31), false, ref tipos, -1, 1, "2016_302"));
            Assert.Equal(new[] { "CBL 9957", "CBL 9959", Properties.Resources.GRID_SVAT_DiagnosticTitle }, Host.Column(cbl.Form.sprErros, 3));
            Assert.Equal(0, cbl.Form.sprAvisos.DataRowCnt);

            // A locked 2021 exercise together with an AUTOLIQUIDACAO movement leaves only the
            // three default errors, without the two accounting rows a plain 2016_302 run adds.
            var fechado = new Host(portaria: "2016_302", prepara: x =>
            {
                x.Motor.Contabilidade.ExerciciosBloqueados.Add(2021);
                x.Motor.Contabilidade.SVAT.Movimentos.Add((2021, CblBEDocumento.TipoTrancacao.AUTOLIQUIDACAO));
            });
            fechado.Valida(2021);
            Assert.Equal(3, fechado.Form.sprErros.DataRowCnt);

            // The older portaria, or a year before 2020, adds no SVAT rows.
            foreach (var (portaria, ano) in new[] { ("2013_274", 2021), ("2016_302", 2019) })
            {
                var nenhum = new Host(portaria: portaria, prepara: Svat);
                nenhum.Valida(ano);
                Assert.Equal(3, nenhum.Form.sprErros.DataRowCnt);
            }
        }

        [Fact]
        public void Messages_CountErrorsAndWarnings()
        {
            var h = new Host();
            // Unregistered texts come out as module and number. Registering 16442 therefore shows
            // the error count substituted, while the single warning uses 16443 without a count.
            h.Plat.Localizacao.RegistaTexto("GCP", 16442, "%1 erros");
            h.Valida();
            Assert.True(h.Saft.HasErros);
            Assert.True(h.Saft.HasWarnings);
            Assert.Equal("3 erros\r", h.Saft.DaMsgErros());
            Assert.Equal("GCP 16443\r", h.Saft.DaMsgWarnings());

            // One error and two warnings: the single error uses 16441, and the warnings use 16444
            // with their count of 2.
            var um = new Host("E;DI;CLI;C1;;;;x;;;;;\nA;DI;FAM;F1;;;;a;;;;;\nA;DI;FAM;F2;;;;b;;;;;");
            um.Plat.Localizacao.RegistaTexto("GCP", 16444, "%1 avisos");
            um.Valida();
            Assert.Equal("GCP 16441\r", um.Saft.DaMsgErros());
            Assert.Equal("2 avisos\r", um.Saft.DaMsgWarnings());

            var limpo = new Host("");
            limpo.Valida();
            Assert.False(limpo.Saft.HasErros);
            Assert.False(limpo.Saft.HasWarnings);
            Assert.Equal("", limpo.Saft.DaMsgErros() + limpo.Saft.DaMsgWarnings());

            // Without the platform global, both messages come out empty even for a host with
            // errors; later Hosts set the global again.
            Geral.g_Plataforma = null;
            Assert.Equal("", h.Saft.DaMsgErros() + h.Saft.DaMsgWarnings());
        }

        [Fact]
        public void Correct_CommitsTickedUpdatesWithLog()
        {
            var h = new Host();
            h.Valida();
            var erros = h.Form.sprErros;
            // Rows 1 and 2 start ticked, so these clicks untick them, and Corrigir only reports
            // that nothing is ticked.
            Host.Mouse(erros, 1, 1, MouseButtons.Left);
            Host.Mouse(erros, 2, 1, MouseButtons.Left);
            h.Toolbar("barButtonCorrigir");
            Assert.Equal("GCP 16507", h.Plat.Dialogos.Mensagens.Last());
            Assert.Empty(h.Motor.DSO.SqlExecutado);

            Host.Mouse(erros, 2, 1, MouseButtons.Left);
            // Row 2 is the Artigo row. A double-click on column 6 opens a text editor, and Enter
            // writes its text to the cell.
            Host.Mouse(erros, 2, 6, MouseButtons.Left, "OnMouseDoubleClick");
            var editor = erros.Controls.OfType<TextBox>().Single();
            editor.Text = "O'Neil";
            Host.Invoke(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("O'Neil", erros.GetText(6, 2));

            // Without a yes to the confirmation, no SQL runs.
            h.Toolbar("barButtonCorrigir");
            Assert.Empty(h.Motor.DSO.SqlExecutado);

            h.Plat.Dialogos.RespostaPergunta = true;
            h.Toolbar("barButtonCorrigir");
            var sql = h.Motor.DSO.SqlExecutado;
            Assert.Equal(2, sql.Count);
            // The edited value replaces @1@ with its quote doubled. The log row stores the whole
            // statement with its quotes doubled again, the user from the context and a trailing
            // carriage return.
            Assert.Equal("UPDATE Artigo SET Descricao = 'O''Neil' WHERE Artigo = 'A1'", sql[0]);
            Assert.Equal("Insert [LogSaft]\r([Utilizador], [Processo],[Query])\rSELECT 'ana','SAFT PT','UPDATE Artigo SET Descricao = ''O''''Neil'' WHERE Artigo = ''A1''\r'", sql[1]);
            Assert.Equal(0, erros.DataRowCnt);

            var falha = new Host();
            // Only Clientes and LogSaft exist, so the Artigo update fails. SqlExecutado stays
            // empty, even for the Clientes update ticked on row 1, the message carries the
            // database error, and all three rows stay.
            falha.Motor.DSO.Tabelas.UnionWith(new[] { "Clientes", "LogSaft" });
            falha.Plat.Dialogos.RespostaPergunta = true;
            falha.Valida();
            falha.Toolbar("barButtonCorrigir");
            Assert.Empty(falha.Motor.DSO.SqlExecutado);
            Assert.EndsWith("Invalid object name 'Artigo'.", falha.Plat.Dialogos.Mensagens.Last());
            Assert.StartsWith("GCP 2835", falha.Plat.Dialogos.Mensagens.Last());
            Assert.Equal(3, falha.Form.sprErros.DataRowCnt);
            falha.Motor.DSO.Tabelas.Add("Artigo");
            // Once the table exists, the same retry runs three statements.
            falha.Toolbar("barButtonCorrigir");
            Assert.Equal(3, falha.Motor.DSO.SqlExecutado.Count);
        }

        [Fact]
        public void SelectAndInvert_TickUnlockedErrorRows()
        {
            var h = new Host();
            h.Valida();
            var erros = h.Form.sprErros;
            // Clicking a ticked cell unticks it, and Selecionar then ticks every unlocked row
            // again.
            Host.Mouse(erros, 1, 1, MouseButtons.Left);
            Assert.Equal(new[] { "0", "1", "" }, Host.Column(erros, 1));
            h.Menu(erros, 1, 3, "ActiveBar_PopContexto_Selecionar");
            Assert.Equal(new[] { "1", "1", "" }, Host.Column(erros, 1));

            Host.Mouse(erros, 0, 1, MouseButtons.Left);
            // Inversion flips each unlocked tick, the locked row stays blank, and the menu still
            // offered Selecionar.
            var shown = h.Menu(erros, 2, 3, "ActiveBar_PopContexto_InverterSelecao");
            Assert.Equal(new[] { "0", "0", "" }, Host.Column(erros, 1));
            Assert.Contains(shown, i => i.Name == "ActiveBar_PopContexto_Selecionar");

            h.Form.tabGeral.SelectedIndex = 1;
            // On the warnings tab the menu offers neither selection entry.
            shown = h.Menu(h.Form.sprAvisos, 1, 3);
            Assert.DoesNotContain(shown, i => i.Name == "ActiveBar_PopContexto_Selecionar" || i.Name == "ActiveBar_PopContexto_InverterSelecao");
        }

        [Fact]
        public void ContextMenu_SortsExportsPrintsAndFindsOnSelectedTab()
        {
            // A fresh folder for each run keeps this test's export files apart from any others.
            var pasta = Path.Combine(Path.GetTempPath(), "dorsanex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            var h = new Host();
            h.Plat.Spread.PastaExportacao = pasta;
            h.Valida();
            var erros = h.Form.sprErros;
            // Sorting on column 5 reorders whole rows, so after the ascending sort the lock moves
            // with the blank row to row 1.
            h.Menu(erros, 1, 5, "ActiveBar_PopContexto_Descendente");
            Assert.Equal(new[] { "C1", "A|1", "" }, Host.Column(erros, 5));
            h.Menu(erros, 1, 5, "ActiveBar_PopContexto_Ascendente");
            Assert.Equal(new[] { "", "A|1", "C1" }, Host.Column(erros, 5));
            erros.Col = 1; erros.Row = 1; Assert.True(erros.Lock);
            erros.Row = 3; Assert.False(erros.Lock);

            h.Form.tabGeral.SelectedIndex = 1;
            // Each export writes a file named after the grid, with the format's extension, into
            // the platform's export folder.
            foreach (var (item, ext) in new[] { ("ActiveBar_PopContexto_Html", ".html"), ("ActiveBar_PopContexto_MSWord", ".rtf"), ("ActiveBar_PopContexto_MSExcel", ".xls") })
            {
                h.Menu(h.Form.sprAvisos, 1, 3, "ActiveBar_PopContexto_Exportar", item);
                Assert.Contains("Familia F1 sem descricao", File.ReadAllText(Path.Combine(pasta, "sprAvisos" + ext)));
            }
            // Enviar writes only the grid of the selected tab.
            h.Menu(h.Form.sprAvisos, 1, 3, "ActiveBar_PopContexto_Enviar");
            Assert.Contains("Familia F1 sem descricao", File.ReadAllText(Path.Combine(pasta, "sprAvisos.prn")));
            Assert.False(File.Exists(Path.Combine(pasta, "sprErros.prn")));

            h.Form.tabGeral.SelectedIndex = 0;
            // Artigo A1 is on row 2 after the ascending sort. A text that isn't found is reported
            // in a message that quotes it.
            h.Plat.Spread.TextoProcura = "Artigo A1";
            h.Menu(erros, 1, 3, "ActiveBar_PopContexto_Procurar");
            Assert.Equal(2, erros.ActiveRowIndex);
            h.Plat.Spread.TextoProcura = "nada";
            h.Menu(erros, 1, 3, "ActiveBar_PopContexto_Procurar");
            Assert.Contains("nada", h.Plat.Dialogos.Mensagens.Last());
            Directory.Delete(pasta, true);
        }

        [Fact]
        public void Refresh_RerunsLastValidation()
        {
            var h = new Host(portaria: "2016_302");
            h.Valida(2021);
            Assert.Equal(5, h.Form.sprErros.DataRowCnt);
            // A row added to the procedure table after the first run appears after Actualizar. Row
            // 6 still shows 2021, so the rerun keeps the same period.
            h.Motor.Dados.Tables[0].Rows.Add("E", "DI", "CLI", "C9", "", "", "", "novo", "", "", "", "", "");
            h.Toolbar("barButtonActualizar");
            Assert.Equal(6, h.Form.sprErros.DataRowCnt);
            Assert.Equal("2021", h.Form.sprErros.GetText(5, 6));
        }

        [Fact]
        public void HelpAndExit_AskTopicAndKeepPosition()
        {
            var h = new Host();
            h.Toolbar("barButtonAjuda");
            // Ajuda records its help topic on the platform.
            Assert.Equal("32247", h.Plat.FuncoesGlobais.TopicoAjuda);

            var form = h.Form;
            form.Show();
            form.SetBounds(30, 40, 700, 450);
            h.Toolbar("barButtonSair");
            Assert.False(form.Visible);
            // Sair hides the window, and initialising again gives a form at the same place and
            // size.
            h.Saft.InicializaValidador(h.Plat, h.Motor, false, clsSaft.EnumAplValidador.L100);
            Assert.Equal(new System.Drawing.Rectangle(30, 40, 700, 450), h.Form.Bounds);
        }

        [Fact]
        public void MostraForm_ShowsWindowWithCounts()
        {
            var h = new Host(prepara: x =>
            {
                // Registered in prepara, before the validator builds its window.
                x.Plat.Localizacao.RegistaTexto("GCP", 16446, "Erros (%1)");
                x.Plat.Localizacao.RegistaTexto("GCP", 16447, "Avisos (%1)");
            });
            h.Valida();
            string[] captions = null;
            var form = h.Form;
            // The handler reads the tab captions once the window is shown and then closes it. The
            // captions carry a leading space and the counts: 3 errors and 1 warning.
            form.Shown += (s, e) =>
            {
                captions = form.tabGeral.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                form.Close();
            };
            h.Saft.MostraForm();
            Assert.Equal(new[] { " Erros (3)", " Avisos (1)" }, captions);
        }
    }
}
