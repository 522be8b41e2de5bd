// Plain stand-in for the ERP's platform (StdPlatBS100, StdPlatBE100), which the host hands in through
// clsSaft.InicializaValidador or Plataforma. Not the ERP's code: only the members DorsaNex calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace StdPlatBS100
{
    public static class StdBSTipos
    {
        public enum IconId { PRI_Informativo, PRI_Exclamacao, PRI_Critico, PRI_Questiona, PRI_Msg }
        public enum TipoMsg { PRI_SimOuNao, PRI_Informativa, PRI_Detalhe }
        public enum TipoCaptionMsg { PRI_Normal, PRI_End }
    }

    public static class StdBSConstantes
    {
        public enum StdBSTipoMsgConstants { PRI_SimOuNao, PRI_Informativa, PRI_Detalhe }
        public enum TipoCaptionMsg { PRI_Normal, PRI_End }
    }

    public class StdPlatBS
    {
        public StdPlatBS()
        {
            Localizacao = new StdBSLocalizacao();
            Strings = new StdBSStrings();
            Sql = new StdBSSql();
            Utils = new StdBSUtils();
            Dialogos = new StdBSDialogos();
            IniFiles = new StdBSIniFiles();
            FuncoesGlobais = new StdBSFuncoesGlobais();
            Spread = new StdBSSpread(Dialogos);
            PrefUtilStd = new StdBSPrefUtil();
            BaseDados = new StdBSBaseDados();
        }

        public StdBSLocalizacao Localizacao { get; }
        public StdBSStrings Strings { get; }
        public StdBSSql Sql { get; }
        public StdBSUtils Utils { get; }
        public StdBSDialogos Dialogos { get; }
        public StdBSIniFiles IniFiles { get; }
        public StdBSFuncoesGlobais FuncoesGlobais { get; }
        public StdBSSpread Spread { get; }
        public StdBSPrefUtil PrefUtilStd { get; }
        public StdBSBaseDados BaseDados { get; }
    }

    /// <summary>The host's language texts: only those the host registers; others read as a neutral label.</summary>
    public class StdBSLocalizacao
    {
        readonly Dictionary<string, string> textos = new Dictionary<string, string>();

        public void RegistaTexto(string apl, int id, string texto) { textos[apl + " " + id] = texto; }

        public string DaResString(string apl, int id)
        {
            return textos.TryGetValue(apl + " " + id, out var t) ? t : apl + " " + id;
        }

        public string DaResStringApl(int id, string apl) { return DaResString(apl, id); }

        public void LocalizaForm(string apl, Form form)
        {
            if (int.TryParse(Convert.ToString(form.Tag), out int id)) form.Text = DaResString(apl, id);
        }
    }

    public class StdBSStrings
    {
        /// <summary>Replaces %1, %2, ... by the arguments.</summary>
        public string Formata(string texto, params object[] args)
        {
            for (int i = args.Length; i >= 1; i--)
                texto = texto.Replace("%" + i, Convert.ToString(args[i - 1], CultureInfo.CurrentCulture));
            return texto;
        }
    }

    public class StdBSSql
    {
        /// <summary>Replaces @1@, @2@, ... by the arguments as SQL literals; the template carries the quotes of text.</summary>
        public string FormatSQL(string sql, params object[] args)
        {
            for (int i = args.Length; i >= 1; i--)
                sql = sql.Replace("@" + i + "@", Literal(args[i - 1]));
            return sql;
        }

        static string Literal(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return "NULL";
                case string s: return s.Replace("'", "''");
                case DateTime d: return "'" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                case bool b: return b ? "1" : "0";
                case Enum e: return Convert.ToInt64(e).ToString(CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return v.ToString().Replace("'", "''");
            }
        }
    }

    public class StdBSUtils
    {
        public string FStr(object v) { return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }

        /// <summary>true gives -1; numbers and numeric text their value; anything else 0.</summary>
        public int FInt(object v)
        {
            switch (v)
            {
                case bool b: return b ? -1 : 0;
                case Enum e: return Convert.ToInt32(e);
                case string s: return double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) ? (int)d : 0;
                case IConvertible c when !(v is DBNull) && !(v is char) && !(v is DateTime): return Convert.ToInt32(c);
                default: return 0;
            }
        }

        public bool FBool(object v)
        {
            switch (v)
            {
                case bool b: return b;
                case string s: return bool.TryParse(s, out bool t) ? t : FInt(s) != 0;
                default: return FInt(v) != 0;
            }
        }
    }

    public class StdBSDialogoEspera
    {
        readonly Form janela;
        internal StdBSDialogoEspera(Form janela) { this.janela = janela; }
        public void Termina() { janela?.Close(); janela?.Dispose(); }
    }

    /// <summary>Message boxes when interactive; every message also goes into Mensagens.</summary>
    public class StdBSDialogos
    {
        public bool Interactivo { get; set; } = true;
        /// <summary>The answer to questions when not interactive.</summary>
        public bool RespostaPergunta { get; set; }
        public List<string> Mensagens { get; } = new List<string>();
        public StdBSTipos.TipoCaptionMsg TipoCaptionMsg { get; set; }

        public void MostraErro(string mensagem, StdBSTipos.IconId icone, string detalhe)
        {
            Mostra(mensagem, MessageBoxIcon.Error, detalhe);
        }

        public void MostraMensagem(StdBSTipos.TipoMsg tipo, string mensagem, StdBSTipos.IconId icone, string detalhe, int botoes, bool semCaption)
        {
            Mostra(mensagem, MessageBoxIcon.Information, detalhe);
        }

        public bool MostraPerguntaSimples(string pergunta)
        {
            Mensagens.Add(pergunta);
            return Interactivo ? MessageBox.Show(pergunta, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes : RespostaPergunta;
        }

        public StdBSDialogoEspera MostraDialogoEspera(string mensagem, byte tipo, StdBSTipos.IconId icone)
        {
            Mensagens.Add(mensagem);
            if (!Interactivo) return new StdBSDialogoEspera(null);
            var janela = new Form { Text = mensagem, Width = 320, Height = 80, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ControlBox = false };
            janela.Controls.Add(new Label { Text = mensagem, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            janela.Show();
            janela.Refresh();
            return new StdBSDialogoEspera(janela);
        }

        internal void Mostra(string mensagem, MessageBoxIcon icone, string detalhe = "")
        {
            if (!string.IsNullOrEmpty(detalhe)) mensagem += Environment.NewLine + detalhe;
            Mensagens.Add(mensagem);
            if (Interactivo) MessageBox.Show(mensagem, "", MessageBoxButtons.OK, icone);
        }
    }

    /// <summary>Form positions, per application and form name, for the platform's lifetime.</summary>
    public class StdBSIniFiles
    {
        readonly Dictionary<string, Rectangle> posicoes = new Dictionary<string, Rectangle>();

        public void IniLePosicaoFormEx(Form form, string apl, bool tamanho, bool posicao)
        {
            if (!posicoes.TryGetValue(apl + "." + form.Name, out var r)) return;
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = r;
        }

        public void IniGravaPosicaoForm(Form form, string apl, bool tamanho, bool posicao)
        {
            posicoes[apl + "." + form.Name] = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
        }
    }

    public class StdBSFuncoesGlobais
    {
        /// <summary>The help topic last asked for; the help viewer is the host's.</summary>
        public string TopicoAjuda { get; private set; }

        public void ExecutaAjuda(string topico)
        {
            TopicoAjuda = topico;
            Console.WriteLine("Help topic: " + topico);
        }

        public void FormataForm(Form form) { }
    }

    /// <summary>The user's grid band colours as OLE colours; 0 means no bands.</summary>
    public class StdBSPrefUtil
    {
        public int GrelhaCor1 { get; set; }
        public int GrelhaCor2 { get; set; }
    }

    public class StdBSBaseDados
    {
        public string DaNomeBDdaEmpresa(string codEmp) { return "EMP" + codEmp; }
    }

    /// <summary>The platform's base form: registers the form's popup menus by name.</summary>
    public class frmStdBaseForm : Form
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public StdPlatBS Platform { get; set; }
        public Dictionary<string, Component> Menus { get; } = new Dictionary<string, Component>();

        public void PostProcessForm(Form form)
        {
            foreach (var f in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (f.GetValue(form) is DevExpress.XtraBars.PopupMenuBase menu && menu.Name != null)
                    Menus[menu.Name] = menu;
        }
    }
}
