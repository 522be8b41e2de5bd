/*
 * Validates data for a SAFT export and lists the findings in two spreadsheet grids, errors on the
 * first tab and warnings on the second. CreateInstance stores the application, export type and
 * ordinance, then runs Form_Load, which formats both grids and binds a platform spread helper to
 * each one. PreencheGrelhas runs the validation query for the chosen application and splits its
 * rows by Tipo. For one ordinance and fiscal years from 2020 on, it appends accounting checks to
 * the errors grid. Toolbar and context-menu clicks go through ActiveBar_ItemClick, and
 * CorrecaoDeErros runs the Update template of each ticked error row in a single logged
 * transaction.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using FarPoint.Win.Spread.Model;
using Microsoft.VisualBasic;
using DorsaNex.Properties;
using StdPlatBE100;
using StdPlatBS100;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Support = UpgradeHelpers.SupportHelper.Support;
using static UpgradeHelpers.Helpers.ReflectionHelper;

namespace DorsaNex
{
    internal partial class frmValidaSaft : StdPlatBS100.frmStdBaseForm
    {
        #region constantes

        /// <summary>
        /// Matches the highest column index below (GRID_Parametro5 = 14), because grid columns here
        /// are numbered from 1.
        /// </summary>
        const int GRID_MaxCols = 14;

        // Tipo de Mensagens
        const string TIPO_Erro = "E";
        /// <summary>
        /// Rows are split only by comparison with TIPO_Erro: any row whose Tipo is not "E" goes to
        /// the warnings grid, whatever its value.
        /// </summary>
        const string TIPO_Aviso = "A";

        // Portarias
        const string Portaria2007_001 = "2007_001";
        const string Portaria2013_160 = "2013_160";
        const string Portaria2013_274 = "2013_274";
        /// <summary>
        /// PreencheGrelhas compares m_strPortaria against this value alone to decide whether the
        /// accounting checks run.
        /// </summary>
        const string Portaria2016_302 = "2016_302";

        // Colunas da Grelha
        const int GRID_Executar = 1;
        const int GRID_TipoMensagem = 2;
        const int GRID_DsgTipoErro = 3;
        const int GRID_DsgParametro = 4;
        const int GRID_ValorActual = 5;
        const int GRID_ValorSugerido = 6;
        const int GRID_Update = 7;
        /// <summary>
        /// Numeric key that DaMensagemErro maps to a localized message; when no case matches, the
        /// text in GRID_Mensagem is kept.
        /// </summary>
        const int GRID_IdMensagem = 8;
        const int GRID_Mensagem = 9;
        const int GRID_Parametro1 = 10;
        const int GRID_Parametro2 = 11;
        const int GRID_Parametro3 = 12;
        const int GRID_Parametro4 = 13;
        const int GRID_Parametro5 = 14;
        #endregion

        #region Variáveis
        /// <summary>
        /// Backing field for HelpContextID in the designer part; the Ajuda button passes it to
        /// Geral.EvocaHelp.
        /// </summary>
        private int _helpContextID = 32247;
        /// <summary>
        /// Spread helper objects created in InicializaObjectosGrelhaPLT and bound to sprErros and
        /// sprAvisos; the context-menu actions for sort, find, print and export run through them.
        /// </summary>
        private StdPlatBE100.StdBESpread m_objSpreadErros = null;
        private StdPlatBE100.StdBESpread m_objSpreadAvisos = null;
        /// <summary>
        /// This field and the four after it are copied from the last PreencheGrelhas call, so the
        /// Actualizar button can repeat the same validation. FromOADate(0) is the OLE zero date.
        /// </summary>
        private System.DateTime m_dtDataInicial = System.DateTime.FromOADate(0);
        private System.DateTime m_dtDataFinal = System.DateTime.FromOADate(0);
        private bool m_blnSAFTSImplificado = false;
        private string m_strTiposLancamento = "";
        private int m_lngNumExportacao = 0;
        /// <summary>
        /// Set through the Portaria setter; an empty value, as the default instance receives, never
        /// equals Portaria2016_302.
        /// </summary>
        private string m_strPortaria = "";
        /// <summary>
        /// Picks the helper DLL version (VersaoDll), whether FormataForm runs in Form_Load, and
        /// which stored procedure DaSQL_LOG calls. CreateInstance always overwrites this initial
        /// value.
        /// </summary>
        private clsSaft.EnumAplValidador m_enuApl = clsSaft.EnumAplValidador.L700;
        /// <summary>
        /// Decides through ValidaLOG and ValidaCBL which groups of checks PreencheGrelhas runs.
        /// </summary>
        private clsSaft.EnumTipoExportacao m_enuTipoExportacao = clsSaft.EnumTipoExportacao.Integrado;
        #endregion

        #region "Instanciação VB6"
        /// <summary>
        /// Emulates the VB6 default form instance. While DefInstance is creating a form, the
        /// constructor in the designer part sees m_InitializingDefInstance set and registers itself
        /// here.
        /// </summary>
        private static frmValidaSaft m_vb6FormDefInstance;
        private static bool m_InitializingDefInstance;
        public static frmValidaSaft DefInstance
        {
            get
            {
                // A disposed form counts as missing, so closing the default instance makes the
                // next access build a new one.
                if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
                {
                    m_InitializingDefInstance = true;
                    // The default instance always uses L100 and Autofaturacao with an empty
                    // ordinance. Autofaturacao is not listed in ValidaCBL, so the accounting
                    // checks never run on it.
                    m_vb6FormDefInstance = CreateInstance(clsSaft.EnumAplValidador.L100, clsSaft.EnumTipoExportacao.Autofaturacao);
                    m_InitializingDefInstance = false;
                }
                return m_vb6FormDefInstance;
            }
            set
            {
                m_vb6FormDefInstance = value;
            }
        }
        #endregion
        #region "Upgrade Support "

        /// <summary>
        /// The three setters must run before Form_Load, because Form_Load reads m_enuApl both to
        /// decide on FormataForm and, through VersaoDll, to build the spread helper class name. For
        /// example, L900 triggers FormataForm and creates "StdPlatBE900.StdBESpread".
        /// </summary>
        public static frmValidaSaft CreateInstance(clsSaft.EnumAplValidador enuApl = clsSaft.EnumAplValidador.L100, clsSaft.EnumTipoExportacao enuTipoExp = clsSaft.EnumTipoExportacao.Autofaturacao, string strPortaria = "")
        {
            var loadedForm = new frmValidaSaft();

            loadedForm.EnuApl = enuApl;
            loadedForm.TipoExportacao = enuTipoExp;
            loadedForm.Portaria = strPortaria;

            loadedForm.Form_Load();
            return loadedForm;
        }

        #endregion
        #region Propriedades
        /// <summary>
        /// Gives the digits put after "StdPlatBE" in the helper class name. Example: LEXZ gives
        /// "710", L760 and L770 give "750", and L700 or any value not listed falls through to
        /// "800".
        /// </summary>
        string VersaoDll
        {
            get
            {
                string result = "800";
                switch (m_enuApl)
                {
                    case clsSaft.EnumAplValidador.LEXZ:
                        result = "710";
                        break;
                    case clsSaft.EnumAplValidador.L760:
                    case clsSaft.EnumAplValidador.L770:
                        result = "750";
                        break;
                    case clsSaft.EnumAplValidador.L900:
                        result = "900";
                        break;
                    case clsSaft.EnumAplValidador.L100:
                        result = "100";
                        break;
                    default:
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// Write-only; these setters take effect only if they are set before Form_Load, as
        /// CreateInstance does.
        /// </summary>
        public clsSaft.EnumAplValidador EnuApl
        {
            set
            {
                m_enuApl = value;
            }
        }

        public clsSaft.EnumTipoExportacao TipoExportacao
        {
            set
            {
                m_enuTipoExportacao = value;
            }
        }

        public string Portaria
        {
            set
            {
                m_strPortaria = value;
            }
        }

        /// <summary>
        /// Reads the grid's DataRowCnt, so this reflects the rows PreencheGrelha wrote into
        /// sprErros.
        /// </summary>
        public bool HasErros
        {
            get
            {
                return sprErros.DataRowCnt > 0;
            }
        }

        public bool HasWarnings
        {
            get
            {
                return sprAvisos.DataRowCnt > 0;
            }
        }

        /// <summary>
        /// PreencheGrelhas and LimpaGrelhas pass this and NumberOfWarnings to FormataTabs for the
        /// tab captions.
        /// </summary>
        public int NumberOfErros
        {
            get
            {
                return sprErros.DataRowCnt;
            }
        }

        public int NumberOfWarnings
        {
            get
            {
                return sprAvisos.DataRowCnt;
            }
        }

        /// <summary>
        /// True for Integrado, Autofaturacao, the three Parcial C/V/R types and ParcialIntegrado.
        /// Contabilidade and ParcialI skip the validation query.
        /// </summary>
        bool ValidaLOG
        {
            get
            {
                switch (m_enuTipoExportacao)
                {
                    case clsSaft.EnumTipoExportacao.Integrado:
                    case clsSaft.EnumTipoExportacao.Autofaturacao:
                    case clsSaft.EnumTipoExportacao.ParcialC:
                    case clsSaft.EnumTipoExportacao.ParcialV:
                    case clsSaft.EnumTipoExportacao.ParcialR:
                    case clsSaft.EnumTipoExportacao.ParcialIntegrado:
                        return true;
                    default:
                        break;
                }
                return false;
            }
        }
        /// <summary>
        /// Integrado and ParcialIntegrado enable both ValidaLOG and ValidaCBL; Contabilidade and
        /// ParcialI enable only this one.
        /// </summary>
        bool ValidaCBL
        {
            get
            {
                switch (m_enuTipoExportacao)
                {
                    case clsSaft.EnumTipoExportacao.Integrado:
                    case clsSaft.EnumTipoExportacao.Contabilidade:
                    case clsSaft.EnumTipoExportacao.ParcialI:
                    case clsSaft.EnumTipoExportacao.ParcialIntegrado:
                        return true;
                    default:
                        break;
                }
                return false;
            }
        }
        #endregion
        #region Métodos auxiliares

        /// <summary>
        /// Inicializa Spreads
        /// </summary>
        void InicializaObjectosGrelhaPLT()
        {
            // Drops both helper references before creating new ones, so a repeated call rebinds
            // both grids. The class name is built from VersaoDll, and each helper's Grelha is then
            // set to its own grid.
            m_objSpreadAvisos = null;
            m_objSpreadErros = null;
            m_objSpreadAvisos = Support.CreateObject(string.Concat("StdPlatBE", VersaoDll, ".StdBESpread"), "", true);
            m_objSpreadErros = Support.CreateObject(string.Concat("StdPlatBE", VersaoDll, ".StdBESpread"), "", true);

            m_objSpreadAvisos.Grelha = sprAvisos;
            m_objSpreadErros.Grelha = sprErros;
        }

        #endregion
        #region Rotina Load / Unload
        /// <summary>
        /// Inicialização das variáveis globais do objecto no inicio de cada utilização
        /// </summary>
        void Form_Load()
        {
            // Order matters: localize, apply the standard form format where it applies, format
            // both grids, restore the saved position, set zero-count captions, then create the
            // spread helpers that need the formatted grids. A failure shows an informative dialog
            // and is not rethrown, so CreateInstance still returns the form.
            try
            {
                Geral.g_Plataforma.Localizacao.LocalizaForm("GCP", this);

                // Only L700 and L900 get the platform's FormataForm; every other application skips
                // it.
                switch (m_enuApl)
                {
                    case clsSaft.EnumAplValidador.L700:
                    case clsSaft.EnumAplValidador.L900:
                        Geral.g_Plataforma.FuncoesGlobais.FormataForm(this);
                        break;
                    default:
                        break;
                }

                FormataGrelha(sprErros);
                FormataGrelha(sprAvisos);

                Geral.g_Plataforma.IniFiles.IniLePosicaoFormEx(this, "GCP", true, true);
                // Both counts are zero here, so neither branch in FormataTabs changes the selected
                // tab; only the captions are set.
                FormataTabs(0, 0);
                InicializaObjectosGrelhaPLT();

                // The right-click handlers are attached here, not in the designer, so they exist
                // only after Form_Load has run.
                sprAvisos.CellRightClick += sprAvisos_CellRightClick;
                sprErros.CellRightClick += sprErros_CellRightClick;
            }
            catch (Exception ex)
            {
                StdAplMostraErro(Geral.g_Plataforma.Localizacao.DaResString("GCP", 2632), (int)StdPlatBS100.StdBSTipos.IconId.PRI_Informativo, ex.Message);
            }
        }

        void FormataTabs(int NumErros, int NumAvisos)
        {
            // Actualiza os totais na 'tab'
            tabGeral.TabPages[0].Text = " " + Geral.g_Plataforma.Strings.Formata(Geral.g_Plataforma.Localizacao.DaResString("GCP", 16446), new object[] { NumErros });
            // Each caption puts the count into a localized format string, with a leading space.
            tabGeral.TabPages[1].Text = " " + Geral.g_Plataforma.Strings.Formata(Geral.g_Plataforma.Localizacao.DaResString("GCP", 16447), new object[] { NumAvisos });

            // A tab is selected only when exactly one kind has rows. Example: 3 errors and 0
            // warnings opens tab 0, while 2 errors and 5 warnings keeps whatever tab is current.
            if ((NumErros > 0) && (NumAvisos == 0))
            {
                // Abre na situação de erros
                tabGeral.SelectedIndex = 0;
            }
            else if ((NumAvisos > 0) && (NumErros == 0))
            {
                // Abre na situação avisos
                tabGeral.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Resizes both grids with the same arguments used in frmValidaSaft_Shown; any failure is
        /// ignored, so resizing never shows a dialog.
        /// </summary>
        void Form_Resize(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                stdSpread.STDRedimensionaGrelha(sprErros, 5.0, 9, 0.0);
                stdSpread.STDRedimensionaGrelha(sprAvisos, 5.0, 9, 0.0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the window position under the same "GCP" key that Form_Load reads back with
        /// IniLePosicaoFormEx, then drops the helper references.
        /// </summary>
        void Form_Closed(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                Geral.g_Plataforma.IniFiles.IniGravaPosicaoForm(this, "GCP", true, true);

                m_objSpreadAvisos = null;
                m_objSpreadErros = null;
            }
            catch
            {
            }
        }

        #endregion

        #region MÉTODOS DA BARRA DE MENUS
        /// <summary>
        /// The BarManager's single ItemClick handler serves both the toolbar buttons and the popup
        /// items, choosing the action by the upper-cased item Name. Renaming an item in the
        /// designer silently drops it into the default branch.
        /// </summary>
        void ActiveBar_ItemClick(System.Object eventSender, DevExpress.XtraBars.ItemClickEventArgs eventArgs)
        {
            DevExpress.XtraBars.BarItem Button = eventArgs.Item;
            StdPlatBE100.StdBESpread objSpread = null;

            try
            {
                // The grid acted on follows the selected tab: tab 0 means the errors helper, any
                // other tab the warnings helper.
                if (tabGeral.SelectedIndex == 0)
                    objSpread = m_objSpreadErros;
                else
                    objSpread = m_objSpreadAvisos;

                switch (Button.Name.ToUpper())
                {
                    case "BARBUTTONACTUALIZAR":
                        // Repeats the last validation with the stored parameters.
                        // m_strTiposLancamento is passed by ref, so when it is empty the "000"
                        // that DaSQL_LOG substitutes is written back into the field.
                        PreencheGrelhas(m_dtDataInicial, m_dtDataFinal, m_blnSAFTSImplificado, ref m_strTiposLancamento, m_lngNumExportacao);
                        break;
                    case "BARBUTTONCORRIGIR":
                        // Works on sprErros whichever tab is open.
                        CorrecaoDeErros();
                        break;
                    case "BARBUTTONAJUDA":
                        Geral.EvocaHelp(HelpContextID, 0, "JanelaCompleta");
                        break;
                    case "BARBUTTONSAIR":
                        Close();
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_SELECIONAR":
                        SeleccionarRegistos(objSpread.Grelha);
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_INVERTERSELECAO":
                        // Passing true toggles each row's tick instead of setting it.
                        SeleccionarRegistos(objSpread.Grelha, true);
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_ASCENDENTE":
                        // The sort direction must be set on the helper before ExecutaAccao runs
                        // the order action.
                        objSpread.SentidoOrdenacao = StdBETipos.StdSpreadOrderType.spOrderAscending;
                        Geral.g_Plataforma.Spread.ExecutaAccao(objSpread, StdBETipos.StdSpreadAction.spActOrder);
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_DESCENDENTE":
                        objSpread.SentidoOrdenacao = StdBETipos.StdSpreadOrderType.spOrderDescending;
                        Geral.g_Plataforma.Spread.ExecutaAccao(objSpread, StdBETipos.StdSpreadAction.spActOrder);
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_ENVIAR":
                        Geral.g_Plataforma.Spread.ExecutaAccao(objSpread, StdBETipos.StdSpreadAction.spActPrint);
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_PROCURAR":
                        Geral.g_Plataforma.Spread.ExecutaAccao(objSpread, StdBETipos.StdSpreadAction.spActFind);
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_HTML":
                        // Each export item sets the helper's format (HTML, RTF or XLS) before
                        // starting the same export action.
                        objSpread.TipoExportacao = StdBETipos.StdSpreadExportType.spExpHTML;
                        Geral.g_Plataforma.Spread.ExecutaAccao(objSpread, StdBETipos.StdSpreadAction.spActExport);
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_MSWORD":
                        objSpread.TipoExportacao = StdBETipos.StdSpreadExportType.spExpRTF;
                        Geral.g_Plataforma.Spread.ExecutaAccao(objSpread, StdBETipos.StdSpreadAction.spActExport);
                        break;
                    case "ACTIVEBAR_POPCONTEXTO_MSEXCEL":
                        objSpread.TipoExportacao = StdBETipos.StdSpreadExportType.spExpXLS;
                        Geral.g_Plataforma.Spread.ExecutaAccao(objSpread, StdBETipos.StdSpreadAction.spActExport);
                        break;
                    default:
                        break;
                }

                objSpread = null;
            }
            catch (Exception ex)
            {
                // Errors from any action are shown in a dialog and not rethrown, so a failed
                // correction leaves the form open.
                objSpread = null;
                Geral.g_Plataforma.Dialogos.MostraErro(Geral.g_Plataforma.Localizacao.DaResString("GCP", 2835), StdPlatBS100.StdBSTipos.IconId.PRI_Exclamacao, ex.Message);
            }
        }

        /// <summary>
        /// Seleciona Registos da Grelha
        /// </summary>
        /// <param name="Grelha"></param>
        void SeleccionarRegistos(UpgradeHelpers.Spread.FpSpread Grelha, bool Inverte = false)
        {
            // With no selection, only the active row is handled. Otherwise every range is walked.
            // A range reported as row -1 at both ends is treated as rows 1 to DataRowCnt; for
            // example, selecting a whole column with 12 data rows visits rows 1 to 12.
            int Col = 0, Linha = 0, Col2 = 0, Linha2 = 0;

            if (Grelha.SelectionCount == 0)
            {
                SeleccionaRegisto(Grelha, Grelha.ActiveRowIndex, Inverte);
            }
            else
            {
                for (int i = 0; i <= Grelha.SelectionCount - 1; i++)
                {
                    Grelha.GetSelection(i, ref Col, ref Linha, ref Col2, ref Linha2);
                    if (Linha == -1 && Linha2 == -1)
                    {
                        Linha = 1;
                        Linha2 = Grelha.DataRowCnt;
                    }

                    // Each row is passed on; SeleccionaRegisto itself skips rows past the data and
                    // locked rows.
                    for (int j = Linha; j <= Linha2; j++)
                        SeleccionaRegisto(Grelha, j, Inverte);
                }
            }
        }

        void SeleccionaRegisto(UpgradeHelpers.Spread.FpSpread Grelha, int Linha, bool Inverte = false)
        {
            bool blnValor = false;
            string strValor = null;
            int lngExec = 0;

            // Verifica se a linha está dentro do limite da grelha
            if (!(Linha > Grelha.DataRowCnt))
            {
                // Row and Col must point at the Executar cell before Lock is read, because Lock
                // reports the current cell. PreencheGrelha and GRID_BloqueiaGrelha lock that cell
                // on rows that cannot be fixed and on padding rows.
                Grelha.Row = Linha;
                Grelha.Col = GRID_Executar;

                // Salta registos bloqueados
                if (Grelha.Lock)
                    return;

                // When inverting, the current text is read as a boolean and negated; otherwise the
                // row is always ticked.
                if (Inverte)
                {
                    strValor = Grelha.GetText(GRID_Executar, Linha);
                    blnValor = Geral.g_Plataforma.Utils.FBool(strValor);
                    blnValor = !blnValor;
                }
                else
                    blnValor = true;

                // Abs makes the stored text "1" for true whatever sign FInt gives, and "0" for
                // false; CorrecaoDeErros later reads that text back with FBool.
                lngExec = System.Math.Abs(Geral.g_Plataforma.Utils.FInt(blnValor));
                Grelha.SetText(GRID_Executar, Linha, lngExec.ToString());
            }
        }

        #endregion

        #region Formatação das Grelhas

        void FormataGrelha(UpgradeHelpers.Spread.FpSpread spr)
        {
            string strValor = null;
            // True only for the warnings grid, compared by control name without regard to case. It
            // changes how the Executar column is formatted and which caption the suggested-value
            // column gets.
            bool blnEnconde = spr.Name.ToUpper() == sprAvisos.Name.ToUpper();

            // uso padrão para grelhas
            Geral.g_Plataforma.Spread.FormatacaoStd(spr, true);
            // Sets 14 columns to match the GRID_ constants; the 20 rows are only a start, since
            // LimpaGrelhas and PreencheGrelha reset MaxRows later.
            spr.MaxCols = GRID_MaxCols;
            spr.MaxRows = 20;
            // Overrides the Cells-and-Rows block options set in the designer, so selection works
            // on cells only.
            spr.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            spr.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            // MultiRange lets the user select several separate ranges, and SeleccionarRegistos
            // walks each of them.
            spr.ActiveSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
            spr.ActiveSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
            spr.EditEnterAction = UpgradeHelpers.Spread.EditEnterActionConstants.EditEnterActionNext;
            spr.ScrollBars = UpgradeHelpers.Spread.FPScrollBarsConstants.ScrollBarsBoth;
            spr.TextTip = FarPoint.Win.Spread.TextTipPolicy.Floating;
            spr.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.ColumnHeaders;
            // Executar starts as static text for the whole column; PreencheGrelha turns it into a
            // checkbox only on error rows that can be fixed.
            stdSpread.FormataCelulaGrelha(spr, GRID_Executar, Geral.g_Plataforma.Localizacao.DaResString("GCP", 5429), 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, blnEnconde); // check box
            // The internal columns (type, Update, message id, parameters) all receive true in this
            // argument position, while the Mensagem column below does not.
            stdSpread.FormataCelulaGrelha(spr, GRID_TipoMensagem, Geral.g_Plataforma.Localizacao.DaResString("GCP", 16448), 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, true);
            stdSpread.FormataCelulaGrelha(spr, GRID_Update, "Update", 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, true); // Update
            stdSpread.FormataCelulaGrelha(spr, GRID_IdMensagem, "Id Mensagem", 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, true); // Id Mensagem
            stdSpread.FormataCelulaGrelha(spr, GRID_Mensagem, Geral.g_Plataforma.Localizacao.DaResString("GCP", 16449), 50, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT); // Mensagem
            stdSpread.FormataCelulaGrelha(spr, GRID_Parametro1, "Parametro 1", 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, true); // Parametro1
            stdSpread.FormataCelulaGrelha(spr, GRID_Parametro2, "Parametro 2", 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, true); // Parametro2
            stdSpread.FormataCelulaGrelha(spr, GRID_Parametro3, "Parametro 3", 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, true); // Parametro3
            stdSpread.FormataCelulaGrelha(spr, GRID_Parametro4, "Parametro 4", 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, true); // Parametro4
            stdSpread.FormataCelulaGrelha(spr, GRID_Parametro5, "Parametro 5", 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, true); // Parametro5
            stdSpread.FormataCelulaGrelha(spr, GRID_DsgParametro, Geral.g_Plataforma.Localizacao.DaResString("GCP", 1347), 15);
            stdSpread.FormataCelulaGrelha(spr, GRID_DsgTipoErro, Geral.g_Plataforma.Localizacao.DaResString("GCP", 16450), 15);
            // The warnings grid uses a different resource for the suggested-value caption than the
            // errors grid.
            strValor = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16451);
            if (blnEnconde)
                strValor = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16452);
            stdSpread.FormataCelulaGrelha(spr, GRID_ValorSugerido, strValor, 15);
            stdSpread.FormataCelulaGrelha(spr, GRID_ValorActual, Geral.g_Plataforma.Localizacao.DaResString("GCP", 4395), 15, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, false, false, true);
            stdSpread.GRIDFormataCorGrelha(spr);
        }

        /// <summary>
        /// Runs a query on the caller's connection and returns the rows as a DataTable. A timeout
        /// of 0 or less leaves the command's default timeout in place.
        /// </summary>
        internal static DataTable DBSelect(
    SqlConnection connection
  , string sql
  , int timeout = 0 )
        {
            // create the command
            SqlCommand command = new SqlCommand( sql , connection );

            // set timeout when, specified or force
            if( timeout > 0 )
                command.CommandTimeout = timeout;

            // create the data adapter
            using( SqlDataAdapter adapter = new SqlDataAdapter( command ) )
            {
                // result
                DataTable result = new DataTable();
                // DataAdapter.Fill opens the connection if it is closed and closes it again
                // afterwards, so callers may pass a closed connection.
                adapter.Fill( result );
                return result;
            }
        }

        #endregion
        #region Métodos Preenchimento Grelha
        /// <summary>
        /// Clears both grids, then adds rows from up to three sources: the validation query (when
        /// ValidaLOG), the fiscal-year checks, and the diagnostics run (when ValidaCBL, ordinance
        /// 2016_302 and year 2020 or later). It ends by refreshing the tab captions. Any exception
        /// clears both grids and shows a dialog instead of rethrowing.
        /// </summary>
        public void PreencheGrelhas(System.DateTime DataInicial, System.DateTime DataFinal, bool SAFTSImplificado, ref string TiposLancamento, int NumExportacao)
        {
            DataView lstErros = null;
            int exercicioEconomico = 0;
            string strQueryTaxonomia = "";
            bool limpaGrelhaErros = false, limpaGrelhaAvisos = false;
            int lngTimeOut = 0;

            try
            {
                Cursor = Cursors.WaitCursor;
                // The parameters are stored before any work, so Actualizar repeats this call even
                // if it fails partway.
                m_dtDataInicial = DataInicial;
                m_dtDataFinal = DataFinal;
                m_blnSAFTSImplificado = SAFTSImplificado;
                m_strTiposLancamento = TiposLancamento;
                m_lngNumExportacao = NumExportacao;

                // Clears both grids, including the warnings grid.
                LimpaGrelhas(true);

                // These flags let the first source that produces rows clear its grid, while later
                // sources append after the rows already written.
                limpaGrelhaErros = true;
                limpaGrelhaAvisos = true;

                #region Valida Tabela LOG
                if (ValidaLOG)
                {
                    // TiposLancamento is passed by ref, so an empty value comes back as "000" to
                    // this caller's variable as well.
                    string strQuery = DaSQL_LOG(DataInicial, DataFinal, SAFTSImplificado, ref TiposLancamento, NumExportacao);
                    DataTable resultTable = Geral.g_Motor.ConsultaDataTable(strQuery);
                    lstErros = new DataView(resultTable);

                    // Erros
                    lstErros.RowFilter = Geral.g_Plataforma.Sql.FormatSQL("Tipo='@1@'", TIPO_Erro);
                    // The view is filtered to Tipo = "E" before filling, and its Count then gives
                    // the number of error rows.
                    PreencheGrelha(sprErros, lstErros, limpaGrelhaErros);
                    InsereLinhasBranco(sprErros);
                    // Stays true only while no rows have been written. Example: 3 errors here make
                    // it false, so the accounting rows below start at row 4 instead of clearing
                    // the grid.
                    limpaGrelhaErros = (limpaGrelhaErros && (lstErros.Count == 0));

                    // Avisos
                    lstErros.RowFilter = Geral.g_Plataforma.Sql.FormatSQL("Tipo<>'@1@'", TIPO_Erro);
                    // The same view is refiltered to every Tipo other than "E", so one query
                    // result feeds both grids.
                    PreencheGrelha(sprAvisos, lstErros, limpaGrelhaAvisos);
                    InsereLinhasBranco(sprAvisos);
                    limpaGrelhaAvisos = (limpaGrelhaAvisos && (lstErros.Count == 0));

                    lstErros = null;
                }
                #endregion

                #region Valida Diario das Taxonomias PCN
                // The fiscal year is derived from DataInicial only; DataFinal plays no part in the
                // gate below.
                exercicioEconomico = Geral.DaExercicioEconomico(DataInicial);
                // Example: ordinance "2016_302" with Integrado and a fiscal year of 2020 runs
                // these checks; the same settings for 2019, or any other ordinance, skip them.
                if (ValidaCBL == true && m_strPortaria == Portaria2016_302 && exercicioEconomico >= 2020)
                {
                    var queryMessage = string.Empty;

                    // An unlocked fiscal year (Bloqueado false) adds one error row whose message
                    // is a localized format string holding the year.
                    if (Geral.g_Motor.Contabilidade.GetParamsExercicio(exercicioEconomico).Bloqueado == false)
                    {
                        queryMessage = Geral.g_Plataforma.Strings.Formata(Geral.g_Motor.DSO.Plat.Localizacao.DaResStringApl(9956, "CBL"), new object[] { exercicioEconomico });
                        strQueryTaxonomia = DaSQL_CBL_SVAT_ValidaExercicio(exercicioEconomico, Geral.g_Motor.DSO.Plat.Localizacao.DaResStringApl(9957, "CBL"), queryMessage);

                        DataTable resultTable = Geral.g_Motor.ConsultaDataTable(strQueryTaxonomia);
                        lstErros = new DataView(resultTable);

                        // Erros
                        PreencheGrelha(sprErros, lstErros, limpaGrelhaErros);
                        // Each of these single-row results is appended to, or clears, the errors
                        // grid according to limpaGrelhaErros.
                        InsereLinhasBranco(sprErros);
                        limpaGrelhaErros = (limpaGrelhaErros && (lstErros.Count == 0));

                        lstErros = null;
                    }

                    // When the year has no AUTOLIQUIDACAO movement, another one-row error is
                    // added, with its message taken from the project resources.
                    if (Geral.g_Motor.Contabilidade.SVAT.ExisteMovimento(exercicioEconomico, CblBE100.CblBEDocumento.TipoTrancacao.AUTOLIQUIDACAO) == false)
                    {
                        queryMessage = Resources.SVAT_APRESLIQMISSING;
                        strQueryTaxonomia = DaSQL_CBL_SVAT_ValidaExercicio(exercicioEconomico, Geral.g_Motor.DSO.Plat.Localizacao.DaResStringApl(9959, "CBL"), queryMessage);

                        DataTable resultTable = Geral.g_Motor.ConsultaDataTable(strQueryTaxonomia);
                        lstErros = new DataView(resultTable);

                        // Erros
                        PreencheGrelha(sprErros, lstErros, limpaGrelhaErros);
                        InsereLinhasBranco(sprErros);
                        limpaGrelhaErros = (limpaGrelhaErros && (lstErros.Count == 0));

                        lstErros = null;
                    }

                    // Executar diagnósticos
                    using (var result = new DataTable())
                    {
                        // The columns match the names PreencheGrelha reads, so the diagnostic rows
                        // can go through the same fill routine.
                        result.Columns.AddRange(new DataColumn[]
                        {
                                    new DataColumn("Tipo")
                                ,   new DataColumn("TipoErro")
                                ,   new DataColumn("Parametro")
                                ,   new DataColumn("ValorActual")
                                ,   new DataColumn("Update")
                                ,   new DataColumn("ValorSugerido")
                                ,   new DataColumn("IdMensagem")
                                ,   new DataColumn("Mensagem")
                                ,   new DataColumn("Parametro1")
                                ,   new DataColumn("Parametro2")
                                ,   new DataColumn("Parametro3")
                                ,   new DataColumn("Parametro4")
                                ,   new DataColumn("Parametro5")
                        });

                        // Wait blocks this call on the UI thread until the diagnostics finish, so
                        // the task results below are read only after they are complete.
                        Geral.g_Motor.Contabilidade.SVAT.RunDiagnosticsAsync
                        (
                                      Geral.g_Motor.Contexto.CodEmp
                                    , Geral.g_Motor.Contabilidade.Params.TipoLancamentoBase
                                    , exercicioEconomico
                                    , Geral.g_Motor.Contabilidade.GetParamsExercicio(exercicioEconomico).TipoExercicioCBL
                                    , Geral.g_Motor.Contexto.MoedaBase
                        ).Wait();

                        // Only tasks with a nonzero Count become rows. Each row is an "E" row with
                        // the task caption as parameter and the count as current value; its Update
                        // and suggested value are null, so PreencheGrelha leaves the row locked
                        // and unticked.
                        foreach (var task in Geral.g_Motor.Contabilidade.SVAT.DiagnosticTasks(Geral.g_Motor.Contexto.CodEmp).Where(p => p.Count > 0))
                        {
                            result.Rows.Add(new object[] { "E", Resources.GRID_SVAT_DiagnosticTitle, task.Definition.Caption, task.Count, null, null, null, null, null, null, null, null, null });
                        }

                        lstErros = new DataView(result);

                        // Erros
                        PreencheGrelha(sprErros, lstErros, limpaGrelhaErros);
                        // This is the last fill of the errors grid, which is why limpaGrelhaErros
                        // is not updated afterwards.
                        InsereLinhasBranco(sprErros);
                    }

                    UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut(Geral.g_Motor.DSO.BDAPL, lngTimeOut);
                }
                #endregion

                // Captions and tab choice come from the grids' DataRowCnt, after every source has
                // been written.
                FormataTabs(NumberOfErros, NumberOfWarnings);
                Cursor = UpgradeHelpers.Helpers.ReflectionHelper.CursorDefault;

            }
            catch (Exception ex)
            {
                // Restores the cursor and empties both grids, so a failed run never leaves partial
                // results behind.
                Cursor = UpgradeHelpers.Helpers.ReflectionHelper.CursorDefault;
                stdSpread.GRIDLimpaGrelha(sprAvisos, false);
                stdSpread.GRIDLimpaGrelha(sprErros, false);
                StdAplMostraErro(Geral.g_Plataforma.Localizacao.DaResString("GCP", 2632), (int)StdPlatBS100.StdBSTipos.IconId.PRI_Informativo, ex.Message);
            }
        }

        /// <summary>
        /// Overload chain: any omitted argument defaults to NumExportacao -1, TiposLancamento
        /// "000", SAFTSImplificado false, and the OLE zero date for missing dates.
        /// </summary>
        public void PreencheGrelhas(System.DateTime DataInicial, System.DateTime DataFinal, bool SAFTSImplificado, ref string TiposLancamento)
        {
            PreencheGrelhas(DataInicial, DataFinal, SAFTSImplificado, ref TiposLancamento, -1);
        }

        public void PreencheGrelhas(System.DateTime DataInicial, System.DateTime DataFinal, bool SAFTSImplificado)
        {
            // The local "000" passes through the ref parameter, so changes made by DaSQL_LOG do
            // not reach the caller.
            string TiposLancamento = "000";
            PreencheGrelhas(DataInicial, DataFinal, SAFTSImplificado, ref TiposLancamento, -1);
        }
        public void PreencheGrelhas(System.DateTime DataInicial, System.DateTime DataFinal)
        {
            string TiposLancamento = "000";
            PreencheGrelhas(DataInicial, DataFinal, false, ref TiposLancamento, -1);
        }

        public void PreencheGrelhas(System.DateTime DataInicial)
        {
            string TiposLancamento = "000";
            PreencheGrelhas(DataInicial, System.DateTime.FromOADate(0), false, ref TiposLancamento, -1);
        }

        public void PreencheGrelhas()
        {
            string TiposLancamento = "000";
            PreencheGrelhas(System.DateTime.FromOADate(0), System.DateTime.FromOADate(0), false, ref TiposLancamento, -1);
        }

        /// <summary>
        /// Writes one grid row per view row. With LimpaGrelha false, rows are appended after
        /// DataRowCnt, and MaxRows is cut to exactly that count plus the new rows, which removes
        /// any padding rows left by InsereLinhasBranco. Redraw is suspended during the fill and
        /// restored on both paths; the exception is rethrown to PreencheGrelhas.
        /// </summary>
        void PreencheGrelha(UpgradeHelpers.Spread.FpSpread spr, DataView objLista, bool LimpaGrelha = true)
        {
            int i = 0;
            string strTipoMens = "", strValorSugerido = "", strUpdate = "";
            bool blnPodeExportar = false;

            try
            {
                if (LimpaGrelha == true)
                {
                    i = 0;
                    stdSpread.GRIDLimpaGrelha(spr, false);
                }
                else
                {
                    i = spr.DataRowCnt;
                }

                spr.ReDraw = false;
                spr.MaxRows = i + objLista.Count;
                foreach (DataRowView currReg in objLista)
                {
                    i++;

                    // FStr ?? "" keeps null or DBNull values from reaching Strings.Len and the
                    // ToUpper calls in DaDsgTipoErro and DaDsgParametro.
                    strTipoMens = Geral.g_Plataforma.Utils.FStr(currReg["Tipo"]) ?? "";
                    strValorSugerido = Geral.g_Plataforma.Utils.FStr(currReg["ValorSugerido"]) ?? "";
                    strUpdate = Geral.g_Plataforma.Utils.FStr(currReg["Update"]) ?? "";

                    // só os erros apresentam o checkbox enconde.
                    // Os avisos não
                    if (strTipoMens == TIPO_Erro)
                    {
                        // An error can be fixed only when both a suggested value and an Update
                        // template are present. Example: ValorSugerido "X" with a non-empty Update
                        // makes a ticked checkbox; an empty Update leaves static text and locks
                        // the row.
                        blnPodeExportar = (Strings.Len(strValorSugerido) > 0) && (Strings.Len(strUpdate) > 0);
                        if (blnPodeExportar)
                        {
                            stdSpread.FormataCelulaGrelha(spr, GRID_Executar, Geral.g_Plataforma.Localizacao.DaResString("GCP", 5429), 10, -1, (int)stdSpread.SS_CELL_TYPE_CHECKBOX, false, false, false, 0, "", i); // check box
                            // Fixable rows start ticked, because the value written is "1".
                            stdSpread.SetGRID_ValorCelula(spr, i, GRID_Executar, Math.Abs(Geral.g_Plataforma.Utils.FInt(blnPodeExportar)).ToString());
                            // The suggested value becomes an editable cell, so the user can change
                            // what CorrecaoDeErros substitutes into the Update template.
                            stdSpread.FormataCelulaGrelha(spr, GRID_ValorSugerido, Geral.g_Plataforma.Localizacao.DaResString("GCP", 16451), 15, -1, (int)stdSpread.SS_CELL_TYPE_EDIT); // Valor Sugerido
                        }

                        // Row and Col must be set before each Lock assignment, because Lock
                        // applies to the current cell. Non-error rows skip this block and keep the
                        // column's default lock state.
                        spr.Col = GRID_Executar;
                        spr.Row = i;
                        // bloqueia parametros caso não seja possivel corrigir Docto
                        spr.Lock = !blnPodeExportar;

                        spr.Col = GRID_ValorSugerido;
                        spr.Row = i;
                        // bloqueia ValorSugerido caso não seja possivel corrigir Docto
                        spr.Lock = !blnPodeExportar;
                    }

                    // Writes every column, including the hidden data columns, because
                    // FormataMensagem and CorrecaoDeErros read their values back from the grid.
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_TipoMensagem, strTipoMens);
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_DsgTipoErro, DaDsgTipoErro(Geral.g_Plataforma.Utils.FStr(currReg["TipoErro"]) ?? ""));
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_DsgParametro, DaDsgParametro(Geral.g_Plataforma.Utils.FStr(currReg["Parametro"]) ?? ""));
                    // The suggested value is written after the cell type is chosen, so an editable
                    // cell shows it.
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_ValorSugerido, strValorSugerido);
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_ValorActual, Geral.g_Plataforma.Utils.FStr(currReg["ValorActual"]) ?? "");
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_Update, strUpdate);
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_IdMensagem, Geral.g_Plataforma.Utils.FStr(currReg["IdMensagem"]) ?? "");
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_Mensagem, Geral.g_Plataforma.Utils.FStr(currReg["Mensagem"]) ?? "");
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_Parametro1, Geral.g_Plataforma.Utils.FStr(currReg["Parametro1"]) ?? "");
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_Parametro2, Geral.g_Plataforma.Utils.FStr(currReg["Parametro2"]) ?? "");
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_Parametro3, Geral.g_Plataforma.Utils.FStr(currReg["Parametro3"]) ?? "");
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_Parametro4, Geral.g_Plataforma.Utils.FStr(currReg["Parametro4"]) ?? "");
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_Parametro5, Geral.g_Plataforma.Utils.FStr(currReg["Parametro5"]) ?? "");

                    // Runs last, because it reads the id, default text and parameters that were
                    // just written into this row.
                    FormataMensagem(spr, i);
                }
                spr.ReDraw = true;
            }
            catch (Exception)
            {
                spr.ReDraw = true;
                throw;
            }
        }

        /// <summary>
        /// Same clear-or-append logic as PreencheGrelha, but it fills only four columns: fixed
        /// localized texts plus the Conta field as the current value.
        /// </summary>
        void PreencheGrelhaCBL(UpgradeHelpers.Spread.FpSpread spr, DataView objLista, bool LimpaGrelha = true)
        {
            int i = 0;

            try
            {
                if (LimpaGrelha == true)
                {
                    i = 0;
                    stdSpread.GRIDLimpaGrelha(spr, false);
                }
                else
                {
                    i = spr.DataRowCnt;
                }

                spr.ReDraw = false;
                spr.MaxRows = i + objLista.Count;
                foreach (DataRowView currReg in objLista)
                {
                    i++;

                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_DsgTipoErro, Geral.g_Plataforma.Localizacao.DaResString("CBL", 9751));
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_DsgParametro, Geral.g_Plataforma.Localizacao.DaResString("CBL", 624));
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_ValorActual, Geral.g_Plataforma.Utils.FStr(currReg["Conta"]) ?? "");
                    stdSpread.SetGRID_ValorCelula(spr, i, GRID_Mensagem, Geral.g_Plataforma.Localizacao.DaResString("CBL", 9829));
                }

                spr.ReDraw = true;
            }
            catch (Exception)
            {
                spr.ReDraw = true;
                throw;
            }
        }

        /// <summary>
        /// Completa a grelha com linhas em branco até 50 linhas
        /// </summary>
        /// <param name="Grelha"></param>
        void InsereLinhasBranco(UpgradeHelpers.Spread.FpSpread Grelha)
        {
            // Pads a grid up to 50 rows. Example: with MaxRows 12, vlBranco is 38, so rows 13 to
            // 50 are added, their Executar cells set to static text, and all 14 columns of those
            // rows locked. With 50 or more rows nothing changes.
            int i = 0, vlBranco = 0, min = 0;

            // Verifica se a grelha tem menos de 50 linhas
            // se tiver inser linhas em branco

            i = Grelha.MaxRows;
            min = i + 1;
            vlBranco = (50 - Grelha.MaxRows);

            if (vlBranco > 0)
            {
                Grelha.MaxRows = Grelha.MaxRows + vlBranco;
                int max = Grelha.MaxRows;
                // Resetting Executar to static text keeps a checkbox from appearing on padding
                // rows.
                for (i = min; i <= max; i++)
                {
                    Grelha.Col = GRID_Executar;
                    Grelha.Row = i;
                    Grelha.CellType = UpgradeHelpers.Spread.FpCellType.CellTypeStaticText;
                }

                stdSpread.GRIDFormataCorGrelha(Grelha);
                // Locks from the first padding row only, so data rows keep the lock states
                // PreencheGrelha gave them.
                GRID_BloqueiaGrelha(Grelha, min, 1, Grelha.MaxRows, Grelha.MaxCols);
            }
        }

        void GRID_BloqueiaGrelha(UpgradeHelpers.Spread.FpSpread Grelha, int LinhaInit, int ColInit, int LinhaEnd, int ColEnd)
        {
            // With BlockMode on, the Lock assignment covers the whole Row..Row2, Col..Col2 range;
            // turning it off again makes later single-cell Lock assignments affect one cell only.
            Grelha.BlockMode = true;
            Grelha.Row = LinhaInit;
            Grelha.Row2 = LinhaEnd;
            Grelha.Col = ColInit;
            Grelha.Col2 = ColEnd;
            Grelha.Lock = true;
            Grelha.BlockMode = false;
        }

        /// <summary>
        /// Formata a mensagem da linha com os respetivos parâmetros
        /// </summary>
        /// <param name="spr"></param>
        void FormataMensagem(UpgradeHelpers.Spread.FpSpread spr, int lngLinha)
        {
            // Reads back the cells PreencheGrelha just wrote. DaMensagemErro chooses the template,
            // falling back to the query's own message text.
            int lngIdMens = Geral.g_Plataforma.Utils.FInt(stdSpread.GetGRID_ValorCelula(spr, lngLinha, GRID_IdMensagem));
            string strDefault = stdSpread.GetGRID_ValorCelula(spr, lngLinha, GRID_Mensagem);
            string strValorSugerido = stdSpread.GetGRID_ValorCelula(spr, lngLinha, GRID_ValorSugerido);
            string strParametro = stdSpread.GetGRID_ValorCelula(spr, lngLinha, GRID_Parametro1);
            string strParametro2 = stdSpread.GetGRID_ValorCelula(spr, lngLinha, GRID_Parametro2);
            string strParametro3 = stdSpread.GetGRID_ValorCelula(spr, lngLinha, GRID_Parametro3);
            string strParametro4 = stdSpread.GetGRID_ValorCelula(spr, lngLinha, GRID_Parametro4);
            string strParametro5 = stdSpread.GetGRID_ValorCelula(spr, lngLinha, GRID_Parametro5);
            string strMensErro = DaMensagemErro(lngIdMens, strDefault, strValorSugerido);

            try
            {
                // Only the first three parameters are substituted, and each one counts only when
                // all before it are non-empty. Example: Parametro1 "A", Parametro2 "" and
                // Parametro3 "C" formats with "A" alone.
                if (Strings.Len(strParametro) > 0)
                {
                    if (Strings.Len(strParametro2) > 0)
                        if (Strings.Len(strParametro3) > 0)
                            strMensErro = Geral.g_Plataforma.Strings.Formata(strMensErro, new object[] { strParametro, strParametro2, strParametro3 });
                        else
                            strMensErro = Geral.g_Plataforma.Strings.Formata(strMensErro, new object[] { strParametro, strParametro2 });
                    else
                        strMensErro = Geral.g_Plataforma.Strings.Formata(strMensErro, new object[] { strParametro });
                }
                // If Formata throws, the catch skips this write, so the cell keeps the unformatted
                // message text.
                stdSpread.SetGRID_ValorCelula(spr, lngLinha, GRID_Mensagem, strMensErro);
            }
            catch
            {
            }

        }

        string DaDsgParametro(string strParametro)
        {
            string strDsgMetodo = null;

            // Callers pass FStr(...) ?? "", so the argument is never null here. The match ignores
            // case, and unknown codes are returned unchanged. CDOC and CAE share the same
            // resource.
            switch (strParametro.ToUpper())
            {
                case "DV":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16453); // DV
                    break;
                case "EMP":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 13384); // Empresa
                    break;
                case "CLI":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 1386); // Cliente
                    break;
                case "TER":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 2145);
                    break;
                case "CDOC":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16454); // Caracter invalido documento
                    break;
                case "LDOC":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16455); // Tamanho invalido documento
                    break;
                case "ART":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 2583); // Artigo
                    break;
                case "IVA":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 10940); // Código IVA
                    break;
                case "FAM":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 4141);
                    break;
                case "PAI":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 8728);
                    break;
                case "DIS":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16456); // Tamanho invalido Distrito
                    break;
                case "ME":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 14610);
                    break;
                case "CAE":
                    strDsgMetodo = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16454); // Caracter inválido CAE
                    break;
                case "ECBL":
                    // ECBL returns straight from the project resources instead of a "GCP" platform
                    // string.
                    return Resources.RES_ExercicioCBL;
                default:
                    break;
            }
            return strDsgMetodo ?? strParametro;
        }

        string DaDsgTipoErro(string strTipoErro)
        {
            string strDsgTipoErro = null;

            // Same pattern as DaDsgParametro: three known codes, matched without regard to case,
            // and any other value shown as it is. Example: "di" maps to the localized text, while
            // "XYZ" stays "XYZ".
            switch (strTipoErro.ToUpper())
            {
                case "DI":
                    strDsgTipoErro = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16457); // Dados inválidos
                    break;
                case "PCONF":
                    strDsgTipoErro = Geral.g_Plataforma.Localizacao.DaResString("GCP", 2520); // Parametrização da Conformidade
                    break;
                case "CAR":
                    strDsgTipoErro = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16458); // Caracter inválido
                    break;
                default:
                    break;
            }
            return strDsgTipoErro ?? strTipoErro;
        }

        /// <summary>
        /// Maps a message id to a localized template. Ids with no case (48, for instance) and ids
        /// that match a case whose string comes back empty both return strDefault, which is the
        /// query's own text.
        /// </summary>
        string DaMensagemErro(int lngId, string strDefault = "", string ValorSugerido = "")
        {

            string strMens = "";

            switch (lngId)
            {
                case 1:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16459);
                    break;
                case 2:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16460);
                    break;
                case 3:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16461);
                    break;
                case 4:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16462);
                    break;
                case 5:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16463);
                    break;
                case 6:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16464);
                    break;
                case 7:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16465);
                    break;
                case 8:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16466);
                    break;
                case 9:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16467);
                    break;
                case 10:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16468);
                    break;
                case 11:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16469);
                    break;
                case 12:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16470);
                    break;
                case 13:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16471);
                    break;
                case 14:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16472);
                    break;
                case 15:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16473);
                    break;
                case 16:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16474);
                    break;
                case 17:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16475);
                    break;
                case 18:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16476);
                    break;
                case 19:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16477);
                    break;
                case 20:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16478);
                    break;
                case 21:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16479);
                    break;
                case 22:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16480);
                    break;
                case 23:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16481);
                    break;
                case 24:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16482);
                    break;
                case 25:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16483);
                    break;
                case 26:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16484);
                    break;
                case 27:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16485);
                    break;
                case 28:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16486);
                    break;
                case 29:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 18271);
                    break;
                case 30:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16487);
                    break;
                case 31:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16488);
                    break;
                case 32:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16489);
                    break;
                case 33:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16490);
                    break;
                case 34:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16491);
                    break;
                case 35:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16492);
                    break;
                case 36:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16493);
                    break;
                case 37:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16494);
                    break;
                case 38:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16495);
                    break;
                case 39:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16496);
                    break;
                case 40:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16497);
                    break;
                case 41:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16498);
                    break;
                case 42:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16499);
                    // For ids 42 and 46 only, a second resource is appended after a space when a
                    // suggested value exists.
                    if (Strings.Len(ValorSugerido) > 0)
                    {
                        strMens = strMens + " " + Geral.g_Plataforma.Localizacao.DaResString("GCP", 16511);
                    }

                    break;
                case 43:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16500);
                    break;
                case 44:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16501);
                    break;
                case 45:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16502);
                    break;
                case 46:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16503);
                    if (Strings.Len(ValorSugerido) > 0)
                    {
                        strMens = strMens + " " + Geral.g_Plataforma.Localizacao.DaResString("GCP", 16511);
                    }

                    break;
                case 47:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 16992);
                    break;
                case 49:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 18665);
                    break;
                case 50:
                    strMens = Geral.g_Plataforma.Localizacao.DaResString("GCP", 18281);
                    break;
                default:
                    break;
            }
            // Strings.Len treats null as length 0, so a null resource string also falls back to
            // strDefault.
            return (Strings.Len(strMens) == 0) ? strDefault : strMens;
        }

        string DaSQL_CBL_Taxonomias(int Ano, string PlanoTaxonomia)
        {
            string strQuery = "";

            // FormatSQL fills the @n@ placeholders in order with the arguments after the template:
            // the plan goes in quotes as @1@ and the year as @2@.
            strQuery = "SELECT * FROM dbo.[CBL_PlanosAlt_ValidaContasPBasePAlt]( '@1@', @2@, '', -1, 1 )";

            return Geral.g_Plataforma.Sql.FormatSQL(strQuery, PlanoTaxonomia, Ano);
        }

        string DaSQL_LOG(System.DateTime DataInicial, System.DateTime DataFinal, bool SAFTSImplificado, ref string TiposLancamento, int NumExportacao)
        {
            string strResult = "";

            // LEXZ calls a separate procedure that takes no TiposLancamento; every other
            // application goes to the else branch.
            if (m_enuApl == clsSaft.EnumAplValidador.LEXZ)
            {
                #region Quando a aplicação é Administração (LEXZ)

                strResult = "";
                strResult = strResult + "EXEC [GCP_ValidaCriacaoSAFTEasy] @DataInicial        =  @1@\r";
                strResult = strResult + "                         ,   @DataFinal          =  @2@\r";
                strResult = strResult + "                         ,   @SAFTSImplificado   =  @3@\r";
                strResult = strResult + "                         ,   @NumExportacao      =  @4@\r";

                return Geral.g_Plataforma.Sql.FormatSQL(strResult, DataInicial, DataFinal, SAFTSImplificado, NumExportacao);

                #endregion
            }
            else
            {
                #region GCP/PCC700/ WSChorus
                strResult = "";

                strResult = strResult + "EXEC [GCP_ValidaCriacaoSAFT] @DataInicial        =  @1@\r";
                strResult = strResult + "                         ,   @DataFinal          =  @2@\r";
                strResult = strResult + "                         ,   @SAFTSImplificado   =  @3@\r";
                // TiposLancamento is the only argument wrapped in quotes in this template; the
                // others are formatted by FormatSQL.
                strResult = strResult + "                         ,   @TiposLancamento    = '@4@'\r";
                strResult = strResult + "                         ,   @NumExportacao       =  @5@\r";

                // An empty value becomes "000", and because the parameter is by ref the caller
                // sees that value too.
                if (Strings.Len(TiposLancamento) == 0)
                    TiposLancamento = "000";

                return Geral.g_Plataforma.Sql.FormatSQL(strResult, DataInicial, DataFinal, SAFTSImplificado, TiposLancamento, NumExportacao);
                #endregion
            }
        }

        #endregion

        #region Correção e Sugestão de Valores

        /// <summary>
        /// Works on sprErros only. It returns silently when the grid has no data, shows a message
        /// when nothing is ticked, and asks for confirmation. Each ticked row's Update template is
        /// then filled with that row's suggested value, and all of them are joined with "\r" into
        /// one batch for ExecutaCorrecao.
        /// </summary>
        void CorrecaoDeErros()
        {
            string strSQL = "";
            string ValorSugerido = "";

            #region Apenas é possivel corrigir quando os parametros são enconde

            if (sprErros.DataRowCnt == 0)
                return;

            //checka se há algum erro selecionado
            if (!TemErrosSeleccionados())
            {
                Geral.g_Plataforma.Dialogos.MostraMensagem((StdPlatBS100.StdBSTipos.TipoMsg)StdPlatBS100.StdBSConstantes.StdBSTipoMsgConstants.PRI_Informativa, Geral.g_Plataforma.Localizacao.DaResString("GCP", 16507), StdPlatBS100.StdBSTipos.IconId.PRI_Informativo, "", 1, false);
                return;
            }
            bool lgcConfirma = System.Convert.ToBoolean(Geral.g_Plataforma.Dialogos.MostraPerguntaSimples(Geral.g_Plataforma.Localizacao.DaResString("GCP", 16504)));

            if (!lgcConfirma)
                return;
            #endregion

            string strExec = "";
            int lngLinhas = sprErros.DataRowCnt, i = 0;
            for (i = 1; i <= lngLinhas; i++)
            {
                // Locked rows hold static or empty Executar text, which FBool reads as false, so
                // only ticked fixable rows reach the batch.
                if (Geral.g_Plataforma.Utils.FBool(stdSpread.GetGRID_ValorCelula(sprErros, i, GRID_Executar)))
                {
                    strSQL = stdSpread.GetGRID_ValorCelula(sprErros, i, GRID_Update);
                    ValorSugerido = stdSpread.GetGRID_ValorCelula(sprErros, i, GRID_ValorSugerido);
                    // The suggested value read here is the current cell text, so any edit the user
                    // made in the grid is what gets used.
                    strSQL = Geral.g_Plataforma.Sql.FormatSQL(strSQL, ValorSugerido);
                    strExec = strExec + strSQL + "\r";
                }
            }

            // An empty batch means no ticked row produced any SQL, and nothing is executed.
            if (Strings.Len(strExec) > 0)
                ExecutaCorrecao(strExec);
        }

        bool TemErrosSeleccionados()
        {
            int i = 0;
            bool blnexec = false;

            // Scans from the last data row upward and stops at the first ticked row.
            for (i = sprErros.DataRowCnt; i >= 1; i--)
            {
                if (Geral.g_Plataforma.Utils.FBool(stdSpread.GetGRID_ValorCelula(sprErros, i, GRID_Executar)))
                {
                    blnexec = true;
                    break;
                }
            }
            return blnexec;
        }
        /// <summary>
        /// The batch and its log row run in one transaction, so both commit or both roll back.
        /// lgcTrans records whether a rollback is still needed. On failure, the wait dialog is
        /// closed and the exception is rethrown, and ActiveBar_ItemClick then shows it.
        /// </summary>
        void ExecutaCorrecao(string strExec)
        {
            StdPlatBS100.StdBSDialogoEspera DialogoEspera = null;
            bool lgcTrans = false;
            try
            {
                DialogoEspera = Geral.g_Plataforma.Dialogos.MostraDialogoEspera(Geral.g_Plataforma.Localizacao.DaResString("GCP", 16505), (byte)0, StdPlatBS100.StdBSTipos.IconId.PRI_Msg);
                Geral.g_Motor.IniciaTransaccao();
                lgcTrans = true;
                Geral.g_Motor.DSO.ExecuteSQL(strExec);
                CriaLog(strExec);
                Geral.g_Motor.TerminaTransaccao();
                lgcTrans = false;

                DialogoEspera.Termina();
                DialogoEspera = null;

                Geral.g_Plataforma.Dialogos.MostraMensagem((StdPlatBS100.StdBSTipos.TipoMsg)StdPlatBS100.StdBSConstantes.StdBSTipoMsgConstants.PRI_Informativa, Geral.g_Plataforma.Localizacao.DaResString("GCP", 16506), StdPlatBS100.StdBSTipos.IconId.PRI_Informativo, "", 1, false);
                // Only the errors grid is cleared; warnings stay until the user runs Actualizar
                // again.
                LimpaGrelhas();
            }
            catch (Exception)
            {
                if (lgcTrans)
                    Geral.g_Motor.DesfazTransaccao();

                if (DialogoEspera != null)
                {
                    DialogoEspera.Termina();
                    DialogoEspera = null;
                }

                throw;
            }
        }

        void CriaLog(string strSQL)
        {
            string strSQLInsert = "";

            strSQLInsert = strSQLInsert + "Insert [LogSaft]\r";
            strSQLInsert = strSQLInsert + "([Utilizador], [Processo],[Query])\r";
            strSQLInsert = strSQLInsert + "SELECT '@1@','@2@','@3@'\r";

            // Records the current user, the fixed process name "SAFT PT" and the executed batch
            // text as the three values of the LogSaft insert.
            strSQLInsert = Geral.g_Plataforma.Sql.FormatSQL(strSQLInsert, Geral.g_Motor.Contexto.UtilizadorActual, "SAFT PT", strSQL);

            // Runs through the same DSO while ExecutaCorrecao's transaction is open, so the log
            // row shares its commit or rollback.
            Geral.g_Motor.DSO.ExecuteSQL(strSQLInsert);
        }

        #endregion
        #region auxiliar

        /// <summary>
        /// Resets the cursor and the caption type before showing the error. Strings.Len counts null
        /// as 0, so a null detail is passed on as "".
        /// </summary>
        void StdAplMostraErro(string sMensagem, int eIcon = (int)StdPlatBS100.StdBSTipos.IconId.PRI_Exclamacao, string sDetalhe = "")
        {
            Cursor = UpgradeHelpers.Helpers.ReflectionHelper.CursorDefault;
            Geral.g_Plataforma.Dialogos.TipoCaptionMsg = (StdPlatBS100.StdBSTipos.TipoCaptionMsg)StdPlatBS100.StdBSConstantes.TipoCaptionMsg.PRI_End;
            StdPlatBS100.StdBSTipos.IconId eIconOut = (StdPlatBS100.StdBSTipos.IconId)eIcon;
            if (Strings.Len(sDetalhe) != 0)
            {
                Geral.g_Plataforma.Dialogos.MostraErro(sMensagem, eIconOut, sDetalhe);
            }
            else
            {
                Geral.g_Plataforma.Dialogos.MostraErro(sMensagem, eIconOut, "");
            }
        }

        private void sprAvisos_CellRightClick(object eventSender, FarPoint.Win.Spread.CellClickEventArgs eventArgs)
        {
            try
            {
                // The warnings grid hides Selecionar and InverterSelecao before the shared popup
                // opens at the mouse position; the errors handler below shows them.
                TrataSeleccionarGrelhas(false);
                ((PopupMenuBase)Menus["PopContexto"]).ShowPopup(Control.MousePosition);
            }
            catch (Exception ex)
            {
                StdAplMostraErro(Geral.g_Plataforma.Localizacao.DaResString("GCP", 2632), (int)StdPlatBS100.StdBSTipos.IconId.PRI_Informativo, ex.Message);
            }
        }

        private void sprErros_CellRightClick(object eventSender, FarPoint.Win.Spread.CellClickEventArgs eventArgs)
        {
            try
            {
                TrataSeleccionarGrelhas(true);
                ((PopupMenuBase)Menus["PopContexto"]).ShowPopup(Control.MousePosition);
            }
            catch (Exception ex)
            {
                StdAplMostraErro(Geral.g_Plataforma.Localizacao.DaResString("GCP", 2632), (int)StdPlatBS100.StdBSTipos.IconId.PRI_Informativo, ex.Message);
            }
        }

        void TrataSeleccionarGrelhas(bool GrelhaErros)
        {
            if (GrelhaErros)
            {
                // Visibility is set on every right-click, because both grids share one popup menu.
                ActiveBar_PopContexto_Selecionar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                ActiveBar_PopContexto_InverterSelecao.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                ActiveBar_PopContexto_Selecionar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                ActiveBar_PopContexto_InverterSelecao.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        void LimpaGrelhas(bool LimpaGrelhaAvisos = false)
        {
            // Setting MaxRows to 0 before 50 drops every old row. The Executar column is then
            // reformatted as static text, so no checkbox from the last fill remains.
            sprErros.MaxRows = 0;

            stdSpread.FormataCelulaGrelha(sprErros, GRID_Executar, Geral.g_Plataforma.Localizacao.DaResString("GCP", 5429), 10, -1, (int)stdSpread.SS_CELL_TYPE_STATIC_TEXT, false); // check box
            sprErros.MaxRows = 50;
            // Locks all 50 rows across all columns until PreencheGrelha writes new data.
            GRID_BloqueiaGrelha(sprErros, 1, 1, sprErros.MaxRows, sprErros.MaxCols);
            stdSpread.GRIDLimpaGrelha(sprErros, false);

            // Only PreencheGrelhas passes true; after a correction the warnings grid keeps its
            // rows.
            if (LimpaGrelhaAvisos)
            {
                sprAvisos.MaxRows = 0;
                sprAvisos.MaxRows = 50;
                stdSpread.GRIDLimpaGrelha(sprAvisos, false);
            }

            // After a correction this shows zero errors, so if warnings exist FormataTabs switches
            // to the warnings tab.
            FormataTabs(NumberOfErros, NumberOfWarnings);
        }

        string DaSQL_CBL_SVAT_ValidaExercicio( int Ano
                                             , string TipoErro
                                             , string Mensagem )
        {
            // Builds a SELECT with no FROM clause, which always returns exactly one row with the
            // column names PreencheGrelha reads. The year goes into ValorActual, and the error
            // type and message come from the arguments. Tipo is empty, so the row skips the
            // checkbox and lock branch, yet it still lands in sprErros because it is filled
            // without a filter.
            string retVal = string.Empty;

            retVal = retVal + "SELECT  Tipo          = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    ValorSugerido = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    [Update]      = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    TipoErro      = '@2@'" + Environment.NewLine;
            retVal = retVal + "   ,    Parametro     = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    ValorActual   = '@1@'" + Environment.NewLine;
            retVal = retVal + "   ,    IdMensagem    = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    Mensagem      = '@3@'" + Environment.NewLine;
            retVal = retVal + "   ,    Parametro1    = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    Parametro2    = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    Parametro3    = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    Parametro4    = ''   " + Environment.NewLine;
            retVal = retVal + "   ,    Parametro5    = ''   " + Environment.NewLine;

            return Geral.g_Plataforma.Sql.FormatSQL(retVal, Ano, TipoErro, Mensagem);
        }


        private void frmValidaSaft_Shown(object sender, EventArgs e)
        {
            // Sizes both grids once the form is first shown, using the same arguments as
            // Form_Resize.
            stdSpread.STDRedimensionaGrelha(sprAvisos, 5.0, 9, 0.0);
            stdSpread.STDRedimensionaGrelha(sprErros, 5.0, 9, 0.0);
        }

        #endregion

    }
}
