/*
 * Checks rules that several jobs share: fiscal-year dating, how message texts are built from ids
 * and parameters, grid padding, which checks each export type runs, and the error raised for an
 * unsupported version.
 */
using System;
using System.Linq;
using Xunit;

namespace DorsaNex.Tests
{
    /// <summary>The rules the jobs rest on.</summary>
    public class RulesTests
    {
        [Fact]
        public void ExercicioEconomico_FollowsStartMonth()
        {
            // A Host is built because Geral reads the start month from the engine the Host
            // installs. With start month 4, 31 March 2021 falls in 2020 and 1 April in 2021, and
            // the late times check that the time of day doesn't push a date into the next year.
            var h = new Host();
            h.Motor.Contexto.IFMesInicio = 4;
            Assert.Equal(2020, Geral.DaExercicioEconomico(new DateTime(2021, 3, 31)));
            Assert.Equal(2021, Geral.DaExercicioEconomico(new DateTime(2021, 4, 1)));
            Assert.Equal(2021, Geral.DaExercicioEconomico(new DateTime(2022, 3, 31, 23, 59, 0)));
            h.Motor.Contexto.IFMesInicio = 1;
            Assert.Equal(2021, Geral.DaExercicioEconomico(new DateTime(2021, 12, 31, 23, 59, 0)));
            Assert.Equal(2022, Geral.DaExercicioEconomico(new DateTime(2022, 1, 1)));
        }

        [Fact]
        public void MessageIds_AddSuffixOnlyWhenValueSuggested()
        {
            // Ids 42 and 46 with a suggested value gain a second text, while 42 without a value
            // does not. Id 41 gets no second text even with a value, and id 99 keeps the row's own
            // text.
            var h = new Host("E;DI;CLI;C1;9;UPDATE T SET A = '@1@';42;;;;;;\nE;DI;CLI;C1;;;42;;;;;;\nE;DI;CLI;C1;9;UPDATE T SET A = '@1@';46;;;;;;\nE;DI;CLI;C1;9;UPDATE T SET A = '@1@';41;;;;;;\nE;DI;CLI;C1;;;99;texto proprio;;;;;");
            h.Valida();
            Assert.Equal(new[] { "GCP 16499 GCP 16511", "GCP 16499", "GCP 16503 GCP 16511", "GCP 16498", "texto proprio" }, Host.Column(h.Form.sprErros, 9));
        }

        [Fact]
        public void MessageParameters_UpToThreeInOrder()
        {
            // Replacement stops at the first empty parameter: a, empty, c gives a-%2-%3. An empty
            // first parameter replaces nothing, and a fourth parameter is ignored.
            var h = new Host("A;DI;CLI;;;;;%1-%2-%3;a;;;;\nA;DI;CLI;;;;;%1-%2-%3;a;b;;;\nA;DI;CLI;;;;;%1-%2-%3;a;b;c;d;\nA;DI;CLI;;;;;%1-%2-%3;a;;c;;\nA;DI;CLI;;;;;%1-%2-%3;;b;c;;");
            h.Valida();
            Assert.Equal(new[] { "a-%2-%3", "a-b-%3", "a-b-c", "a-%2-%3", "%1-%2-%3" }, Host.Column(h.Form.sprAvisos, 9));
        }

        [Fact]
        public void Grids_PaddedWithLockedBlankRowsUpTo50()
        {
            // With sixty warnings and no errors, the error grid still holds 50 locked blank rows
            // whose tick column is plain text, while the warning grid grows to exactly its 60
            // rows.
            var h = new Host(string.Join("\n", Enumerable.Repeat("A;DI;CLI;;;;;x;;;;;", 60)));
            h.Valida();
            var erros = h.Form.sprErros;
            Assert.Equal(50, erros.MaxRows);
            erros.Col = 6; erros.Row = 50;
            Assert.True(erros.Lock);
            erros.Col = 1;
            Assert.Equal(UpgradeHelpers.Spread.FpCellType.CellTypeStaticText, erros.CellType);
            Assert.Equal(60, h.Form.sprAvisos.MaxRows);
            Assert.Equal(60, h.Form.sprAvisos.DataRowCnt);
        }

        [Theory]
        [InlineData(clsSaft.EnumTipoExportacao.Integrado, true, true)]
        [InlineData(clsSaft.EnumTipoExportacao.Contabilidade, false, true)]
        [InlineData(clsSaft.EnumTipoExportacao.Faturacao, false, false)]
        [InlineData(clsSaft.EnumTipoExportacao.Autofaturacao, true, false)]
        [InlineData(clsSaft.EnumTipoExportacao.FaturacaoTerceiros, false, false)]
        [InlineData(clsSaft.EnumTipoExportacao.ParcialIntegrado, true, true)]
        [InlineData(clsSaft.EnumTipoExportacao.ParcialFaturacao, false, false)]
        [InlineData(clsSaft.EnumTipoExportacao.ParcialC, true, false)]
        [InlineData(clsSaft.EnumTipoExportacao.ParcialV, true, false)]
        [InlineData(clsSaft.EnumTipoExportacao.ParcialR, true, false)]
        [InlineData(clsSaft.EnumTipoExportacao.ParcialI, false, true)]
        public void ExportTypes_ChooseLogAndAccountingChecks(clsSaft.EnumTipoExportacao tipo, bool log, bool contabilidade)
        {
            // The default rows give one warning and three errors only when log is true, and the
            // accounting checks add two error rows. For example, Integrado gives 1 warning and 5
            // errors, and ParcialI gives none and 2.
            var h = new Host(tipo: tipo, portaria: "2016_302");
            h.Valida(2021);
            Assert.Equal(log ? 1 : 0, h.Form.sprAvisos.DataRowCnt);
            Assert.Equal((log ? 3 : 0) + (contabilidade ? 2 : 0), h.Form.sprErros.DataRowCnt);
        }

        [Fact]
        public void Version_WithoutSpreadClass_ReportsError()
        {
            // The L810 version fails while the Host is being built, with a single message that
            // names the spread class.
            var h = new Host(apl: clsSaft.EnumAplValidador.L810);
            Assert.StartsWith("GCP 2632", h.Plat.Dialogos.Mensagens.Single());
            Assert.Contains("StdPlatBE800.StdBESpread", h.Plat.Dialogos.Mensagens.Single());
        }
    }
}
