/*
 * Wraps a validation form object behind a COM-visible class. Initialisation stores the platform
 * and ERP engine in the shared Geral fields and, when an engine is given, runs
 * SaftComuns.ActualizaBD. It then creates a fresh form for the chosen application, export type and
 * portaria. The Valida overloads fill in defaults and hand the period to the form's
 * PreencheGrelhas, returning true when it recorded no errors. The flags and message methods read
 * that same form afterwards, so InicializaValidador must run before any of them.
 */
using System;
using System.Runtime.InteropServices;

using StdPlatBS100;

namespace DorsaNex
{
    [Guid("0F470F0C-89B3-4523-AEC8-E5E75B3A3940")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class clsSaft : IclsSaft
    {
        /// <summary>
        /// The application value selects the form's behaviour and is also passed as an integer to
        /// ActualizaBD.
        /// </summary>
        public enum EnumAplValidador
    {
        L700, L750, L760, LEXZ, L800, L810, L770, L900, L100
    }

    public enum EnumTipoExercicioContabilidade
    {
        tePrivado, tePE, teME, teESNL, tePOCP, tePOCEDU, tePOCMS, teEMUN, teSNCAP, teNIC, teOutro
    }

    public enum EnumTipoExportacao
    {
        Integrado, Contabilidade, Faturacao, Autofaturacao, FaturacaoTerceiros, ParcialIntegrado, ParcialFaturacao, ParcialC, ParcialV, ParcialR, ParcialI
    }

    /// <summary>
    /// Null until InicializaValidador runs; validation, flags and messages all dereference it
    /// without a null check.
    /// </summary>
    frmValidaSaft m_objForm = null;
        /// <summary>
        /// Only drops the reference; the form is not disposed here.
        /// </summary>
        ~clsSaft()
        {
            m_objForm = null;
        }

        /// <summary>
        /// Indicador de existirem erros na validação. Válido após chamada a método de validação
        /// </summary>
        public bool HasErros { get { return m_objForm.HasErros; } }
        /// <summary>
        /// Indicador de existirem avisos na validação. Válido após chamada a método de validação
        /// </summary>
        public bool HasWarnings { get { return m_objForm.HasWarnings; } }

        /// <summary>
        /// Define objecto de acesso ao código da Plataforma
        /// </summary>
        public StdPlatBS100.StdPlatBS Plataforma
        {
            // Registers only the platform; a null value leaves the registered platform unchanged,
            // and no form is created.
            set
            {
                InicializaMotores(objPlataforma: value, objMotor: null, EnuApl: EnumAplValidador.L810);
            }
        }

        /// <summary>
        /// Define objecto de acesso ao código do Motor Erp de Gestão
        /// </summary>
        public ErpBS100.ErpBS Motor
        {
            // Registers only the engine and runs ActualizaBD for L810; a null value changes
            // nothing.
            set
            {
                InicializaMotores(objPlataforma: null, objMotor: value, EnuApl: EnumAplValidador.L810);
            }
        }


        /// <summary>
        /// Integer overload for callers that cannot pass the enums. Enum.Parse accepts the number's
        /// text, so 5 becomes L810 (the sixth member) and 0 becomes Integrado.
        /// </summary>
        public void InicializaValidador(StdPlatBS objPlataforma = null, ErpBS100.ErpBS objMotor = null, bool blnMostraForm = false, int EnuApl = (int)EnumAplValidador.L810, int EnuTipoExp = (int)EnumTipoExportacao.Integrado, string strPortaria = "")
        {
            EnumAplValidador Aplicacao;
            EnumTipoExportacao EnuTipoExportacao;
            Aplicacao = (EnumAplValidador)Enum.Parse(typeof(EnumAplValidador), EnuApl.ToString());
            EnuTipoExportacao = (EnumTipoExportacao)Enum.Parse(typeof(EnumTipoExportacao), EnuTipoExp.ToString());
            InicializaValidador(objPlataforma, objMotor, blnMostraForm, Aplicacao, EnuTipoExportacao, strPortaria);
        }

        public void InicializaValidador(StdPlatBS objPlataforma = null, ErpBS100.ErpBS objMotor = null, bool blnMostraForm = false, EnumAplValidador EnuApl = EnumAplValidador.L810, EnumTipoExportacao EnuTipoExp = EnumTipoExportacao.Integrado, string strPortaria = "")
        {
            // Null arguments keep the previously registered platform or engine.
            InicializaMotores(objPlataforma, objMotor, EnuApl);

            // Each call replaces the form, so flags and counts from an earlier validation are not
            // kept; the earlier form is disposed.
            if (m_objForm != null)
                m_objForm.Dispose();
            m_objForm = frmValidaSaft.CreateInstance(EnuApl, EnuTipoExp, strPortaria);

            // The dialog is modal, so this call returns only after the user closes the form.
            if (blnMostraForm)
                MostraForm();
        }


        /// <summary>
        /// The form fills its grids for the period and counts errors and warnings. Because
        /// TiposLancamento is passed by reference, the caller sees any change the form makes.
        /// Warnings alone do not make the result false.
        /// </summary>
        public bool Valida(DateTime DataInicial, DateTime DataFinal, bool SAFTSImplificado, ref string TiposLancamento, int NumExportacao)
        {
            m_objForm.PreencheGrelhas(DataInicial, DataFinal, SAFTSImplificado, ref TiposLancamento, NumExportacao);

            return !m_objForm.HasErros;
        }


        public bool Valida(DateTime DataInicial, DateTime DataFinal, bool SAFTSImplificado, ref string TiposLancamento)
        {
            // -1 is passed as the export number whenever the caller gives none.
            return Valida(DataInicial, DataFinal, SAFTSImplificado, ref TiposLancamento, -1);
        }

        public bool Valida(DateTime DataInicial, DateTime DataFinal, bool SAFTSImplificado)
        {
            // "000" is the default entry types; the local absorbs any change the form writes back.
            string TL = "000";
            return Valida(DataInicial, DataFinal, SAFTSImplificado, ref TL, -1);
        }

        public bool Valida(DateTime DataInicial, DateTime DataFinal)
        {
            string TL = "000";
            return Valida(DataInicial, DataFinal, false, ref TL);
        }

        public bool Valida(DateTime DataInicial)
        {
            string TL = "000";
            // FromOADate(0), the OLE Automation zero date, stands in for the missing end date.
            return Valida(DataInicial, DateTime.FromOADate(0), false, ref TL);
        }

        public bool Valida()
        {
            string TL = "000";
            return Valida(DateTime.FromOADate(0), DateTime.FromOADate(0), false, ref TL);
        }


        /// <summary>
        /// Any TipoExportacao other than -1 switches the form to Contabilidade and sets its
        /// portaria; the number itself is not used, so 0 and 3 act alike. With -1, the type and
        /// portaria set at initialisation stay in force.
        /// </summary>
        public bool ValidaSAFTContabilidade(DateTime DataInicial, DateTime DataFinal, bool SAFTSImplificado, ref string TiposLancamento, int NumExportacao,
                                             [Optional][DefaultParameterValue(-1)] int TipoExportacao, [Optional][DefaultParameterValue("")] string strPortaria)
        {
            if (TipoExportacao != -1)
            {
                m_objForm.TipoExportacao = EnumTipoExportacao.Contabilidade;
                m_objForm.Portaria = strPortaria;
            }
            m_objForm.PreencheGrelhas(DataInicial, DataFinal, SAFTSImplificado, ref TiposLancamento, NumExportacao);
            return !m_objForm.HasErros;
        }


        /// <summary>
        /// One error gives resource 16441 of GCP; two or more give 16442 formatted with the count,
        /// for example 3. Each message ends with a carriage return. Returns "" when there are no
        /// errors or no platform is registered.
        /// </summary>
        public string DaMsgErros()
        {
            string MsgErros = "";
            if (m_objForm.HasErros)
            {

                if (m_objForm.NumberOfErros == 1)
                {
                    if (Geral.g_Plataforma != null)
                        MsgErros = MsgErros + Geral.g_Plataforma.Localizacao.DaResString("GCP", 16441) + "\r";

                }
                else
                {
                    if (Geral.g_Plataforma != null)
                        MsgErros = MsgErros + Geral.g_Plataforma.Strings.Formata(Geral.g_Plataforma.Localizacao.DaResString("GCP", 16442), m_objForm.NumberOfErros) + "\r";

                }
            }
            return MsgErros;
        }


    /// <summary>
    /// Mirrors DaMsgErros, using resources 16443 for a single warning and 16444 formatted with the
    /// warning count.
    /// </summary>
    public string DaMsgWarnings()
    {
            string MsgWarning = "";
            if (m_objForm.HasWarnings)
            {

                if (m_objForm.NumberOfWarnings == 1)
                {
                    if (Geral.g_Plataforma != null)
                        MsgWarning = MsgWarning + Geral.g_Plataforma.Localizacao.DaResString("GCP", 16443) + "\r";
                }
                else
                {
                    if (Geral.g_Plataforma != null)
                        MsgWarning = MsgWarning + Geral.g_Plataforma.Strings.Formata(Geral.g_Plataforma.Localizacao.DaResString("GCP", 16444), m_objForm.NumberOfWarnings) + "\r";
                }
            }
            return MsgWarning;
        }


        /// <summary>
        /// Mostra o form da aplicação
        /// </summary>
        public void MostraForm()
        {
            // Before initialisation this does nothing.
            if (m_objForm != null)
                m_objForm.ShowDialog();
        }


        /// <summary>
        /// Only non-null arguments overwrite the shared fields. Each non-null engine triggers
        /// ActualizaBD with the application converted to an integer, for example L810 as 5.
        /// </summary>
        void InicializaMotores(StdPlatBS objPlataforma = null, ErpBS100.ErpBS objMotor = null, EnumAplValidador EnuApl = EnumAplValidador.L810)
        {
            if (objPlataforma != null)
                Geral.g_Plataforma = objPlataforma;

            if (objMotor != null)
            {
                Geral.g_Motor = objMotor;
                SaftComuns.ActualizaBD(Geral.g_Motor.DSO, Geral.g_Motor.DSO.Plat.Utils.FInt(EnuApl));
            }
        }
    }



}
