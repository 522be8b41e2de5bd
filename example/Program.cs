// Example host: does the ERP's part. It creates the platform and engine stand-ins, loads the rows that the
// validation procedure returns from a semicolon-separated file, and drives clsSaft as the ERP does.
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using DorsaNex;
using ErpBS100;
using StdPlatBS100;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: DorsaNex.Example <rows.csv> <start yyyy-MM-dd> <end yyyy-MM-dd> [portaria]");
            return 2;
        }
        var plataforma = new StdPlatBS();
        plataforma.PrefUtilStd.GrelhaCor1 = ColorTranslator.ToOle(Color.FromArgb(245, 245, 245));
        plataforma.PrefUtilStd.GrelhaCor2 = ColorTranslator.ToOle(Color.FromArgb(225, 238, 250));
        var motor = new ErpBS(plataforma);
        motor.Contexto.CodEmp = "DEMO";
        motor.Contexto.UtilizadorActual = "demo";
        motor.Dados.Tables.Add(LeLinhas(args[0], "GCP_ValidaCriacaoSAFT"));

        var saft = new clsSaft();
        saft.InicializaValidador(plataforma, motor, false, clsSaft.EnumAplValidador.L100, clsSaft.EnumTipoExportacao.Integrado, args.Length > 3 ? args[3] : "");
        bool valido = saft.Valida(DateTime.Parse(args[1], CultureInfo.InvariantCulture), DateTime.Parse(args[2], CultureInfo.InvariantCulture));
        Console.WriteLine("Valida: " + valido);
        Console.WriteLine("Erros: " + saft.DaMsgErros());
        Console.WriteLine("Avisos: " + saft.DaMsgWarnings());
        saft.MostraForm();
        Console.WriteLine("SQL committed:");
        foreach (var sql in motor.DSO.SqlExecutado) Console.WriteLine(sql.Replace("\r", Environment.NewLine));
        return 0;
    }

    /// <summary>A header line with the column names, then one row a line.</summary>
    static DataTable LeLinhas(string path, string procedimento)
    {
        var table = new DataTable(procedimento);
        var lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToList();
        foreach (var col in lines[0].Split(';')) table.Columns.Add(col.Trim(), typeof(string));
        foreach (var line in lines.Skip(1)) table.Rows.Add(line.Split(';').Take(table.Columns.Count).Cast<object>().ToArray());
        return table;
    }
}
