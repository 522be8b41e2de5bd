// Plain stand-in for the ERP's engine (ErpBS100, ErpDS100, CblBE100, SafUP100) and its SQL Server database,
// which the host hands in through clsSaft.InicializaValidador or Motor. Not the ERP's code: only the members
// DorsaNex calls. The company's data are tables the host loads into Dados, one for each procedure's result.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CblBE100;
using ErpDS100;
using StdPlatBS100;

namespace CblBE100
{
    public class CblBEDocumento
    {
        public enum TipoTrancacao { NORMAL, AUTOLIQUIDACAO }
    }
}

namespace ErpBS100
{
    public class ErpContexto
    {
        public string CodEmp { get; set; } = "";
        public int IFMesInicio { get; set; } = 1;
        public string MoedaBase { get; set; } = "EUR";
        public string UtilizadorActual { get; set; } = "";
    }

    public class ErpBS
    {
        public ErpBS(StdPlatBS plataforma)
        {
            Contexto = new ErpContexto();
            DSO = new ErpDS(plataforma, Contexto);
        }

        public ErpContexto Contexto { get; }
        public ErpDS DSO { get; }
        public CblContabilidade Contabilidade { get; } = new CblContabilidade();
        /// <summary>The company's data: a table for each procedure, named after it.</summary>
        public DataSet Dados { get; } = new DataSet();

        static readonly Regex Exec = new Regex(@"^\s*EXEC\s+\[?([\w.]+)\]?", RegexOptions.IgnoreCase);
        static readonly Regex Select = new Regex(@"^\s*SELECT\s+(?:(?<n>\[?\w+\]?)\s*=\s*'(?<v>(?:[^']|'')*)'\s*(?:,\s*|$))+$", RegexOptions.IgnoreCase);

        /// <summary>
        /// EXEC [name] ... gives a copy of the host's table for that procedure; a SELECT of literals alone
        /// (Name = 'value', ...) gives that one row. Anything else fails.
        /// </summary>
        public DataTable ConsultaDataTable(string sql)
        {
            var m = Exec.Match(sql);
            if (m.Success)
            {
                string nome = m.Groups[1].Value;
                if (!Dados.Tables.Contains(nome)) throw new InvalidOperationException("Could not find stored procedure '" + nome + "'.");
                return Dados.Tables[nome].Copy();
            }
            m = Select.Match(sql);
            if (!m.Success) throw new NotSupportedException("The engine stand-in runs only EXEC of a loaded procedure or a SELECT of literals: " + sql);
            var table = new DataTable();
            var row = table.NewRow();
            for (int i = 0; i < m.Groups["n"].Captures.Count; i++)
            {
                string col = m.Groups["n"].Captures[i].Value.Trim('[', ']');
                table.Columns.Add(col, typeof(string));
                row[col] = m.Groups["v"].Captures[i].Value.Replace("''", "'");
            }
            table.Rows.Add(row);
            return table;
        }

        public void IniciaTransaccao() { DSO.Inicia(); }
        public void TerminaTransaccao() { DSO.Termina(); }
        public void DesfazTransaccao() { DSO.Desfaz(); }
    }

    public class CblParamsExercicio
    {
        public bool Bloqueado { get; set; }
        public int TipoExercicioCBL { get; set; }
    }

    public class CblParams
    {
        public string TipoLancamentoBase { get; set; } = "000";
    }

    public class CblContabilidade
    {
        /// <summary>The years the host closed.</summary>
        public HashSet<int> ExerciciosBloqueados { get; } = new HashSet<int>();
        public int TipoExercicioCBL { get; set; }
        public CblParams Params { get; } = new CblParams();
        public CblSVAT SVAT { get; } = new CblSVAT();

        public CblParamsExercicio GetParamsExercicio(int ano)
        {
            return new CblParamsExercicio { Bloqueado = ExerciciosBloqueados.Contains(ano), TipoExercicioCBL = TipoExercicioCBL };
        }
    }

    public class DiagnosticDefinition
    {
        public string Caption { get; set; }
        /// <summary>Counts what the diagnostic finds in a year.</summary>
        public Func<int, int> Conta { get; set; }
    }

    public class DiagnosticTask
    {
        public DiagnosticDefinition Definition { get; set; }
        public int Count { get; set; }
    }

    public class CblSVAT
    {
        readonly Dictionary<string, List<DiagnosticTask>> resultados = new Dictionary<string, List<DiagnosticTask>>();

        /// <summary>The years and kinds of movement the host recorded.</summary>
        public HashSet<(int ano, CblBEDocumento.TipoTrancacao tipo)> Movimentos { get; } = new HashSet<(int, CblBEDocumento.TipoTrancacao)>();
        public List<DiagnosticDefinition> Diagnosticos { get; } = new List<DiagnosticDefinition>();

        public bool ExisteMovimento(int ano, CblBEDocumento.TipoTrancacao tipo) { return Movimentos.Contains((ano, tipo)); }

        public Task RunDiagnosticsAsync(string codEmp, string tipoLancamentoBase, int ano, int tipoExercicioCBL, string moedaBase)
        {
            return Task.Run(() =>
            {
                var tasks = Diagnosticos.Select(d => new DiagnosticTask { Definition = d, Count = d.Conta(ano) }).ToList();
                lock (resultados) resultados[codEmp] = tasks;
            });
        }

        public IEnumerable<DiagnosticTask> DiagnosticTasks(string codEmp)
        {
            lock (resultados) return resultados.TryGetValue(codEmp, out var t) ? t : new List<DiagnosticTask>();
        }
    }
}

namespace ErpDS100
{
    public class ErpDS
    {
        List<string> pendentes;
        int nivel;
        SqlConnection bdapl;

        public ErpDS(StdPlatBS plat, ErpBS100.ErpContexto contexto) { Plat = plat; Contexto = contexto; }

        public StdPlatBS Plat { get; }
        public ErpBS100.ErpContexto Contexto { get; }
        /// <summary>The statements committed, in order.</summary>
        public List<string> SqlExecutado { get; } = new List<string>();

        /// <summary>The company's connection; nothing opens it here.</summary>
        public DbConnection BDAPL
        {
            get
            {
                string bd = Plat.BaseDados.DaNomeBDdaEmpresa(Contexto.CodEmp);
                if (bdapl == null || bdapl.Database != bd) bdapl = new SqlConnection("Data Source=(local);Initial Catalog=" + bd + ";Integrated Security=true");
                return bdapl;
            }
        }

        static readonly Regex Verbo = new Regex(@"^\s*(UPDATE|INSERT|DELETE|EXEC|SELECT)\b", RegexOptions.IgnoreCase);
        static readonly Regex Tabela = new Regex(@"^\s*(?:UPDATE|INSERT(?:\s+INTO)?|DELETE(?:\s+FROM)?)\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);

        /// <summary>The company database's tables; when the host names any, a statement on another fails.</summary>
        public HashSet<string> Tabelas { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Runs a batch a statement at a time (a line outside quotes that starts with UPDATE, INSERT, DELETE or
        /// EXEC starts one), held while a transaction is open. As SQL Server does, an unknown verb or an open
        /// quote fails the whole batch, and a statement on a table the database lacks fails after the statements
        /// before it have run.
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            if (!Verbo.IsMatch(sql)) throw new InvalidOperationException("Incorrect syntax near '" + sql.Trim().Split(' ')[0] + "'.");
            if (sql.Count(ch => ch == '\'') % 2 != 0) throw new InvalidOperationException("Unclosed quotation mark after the character string.");
            var instrucoes = new List<string>();
            bool emTexto = false;
            foreach (var linha in sql.Split('\r'))
            {
                if (!emTexto && (instrucoes.Count == 0 || Tabela.IsMatch(linha) || Regex.IsMatch(linha, @"^\s*EXEC\b", RegexOptions.IgnoreCase))) instrucoes.Add("");
                instrucoes[instrucoes.Count - 1] += linha + "\r";
                emTexto ^= linha.Count(ch => ch == '\'') % 2 != 0;
            }
            foreach (var instrucao in instrucoes)
            {
                if (instrucao.Trim().Length == 0) continue;
                var m = Tabela.Match(instrucao);
                if (m.Success && Tabelas.Count > 0 && !Tabelas.Contains(m.Groups[1].Value)) throw new InvalidOperationException("Invalid object name '" + m.Groups[1].Value + "'.");
                (pendentes ?? SqlExecutado).Add(instrucao.TrimEnd('\r'));
            }
        }

        /// <summary>Transactions nest: only the outermost commits, and a rollback drops them all.</summary>
        internal void Inicia() { if (nivel++ == 0) pendentes = new List<string>(); }
        internal void Termina() { if (--nivel == 0) { SqlExecutado.AddRange(pendentes); pendentes = null; } }
        internal void Desfaz() { nivel = 0; pendentes = null; }
    }
}

namespace SafUP100
{
    public class SafUpgModulo
    {
        /// <summary>The databases the upgrade ran for, in order.</summary>
        public static List<string> Actualizacoes { get; } = new List<string>();

        public StdPlatBS Plataforma { get; set; }
        public ErpBS100.ErpContexto Contexto { get; set; }

        public void ActualizaExercicio(string nomeBD, DbConnection conexao) { Actualizacoes.Add(nomeBD); }
    }
}
