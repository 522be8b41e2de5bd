/*
 * Declares the COM-visible contract for driving the validator. Callers first initialise it with
 * platform and ERP engine objects, then run one of the Valida overloads, then read the error and
 * warning flags and messages.
 */
using System;
using System.Runtime.InteropServices;

using StdPlatBS100;

namespace DorsaNex
{
    [ComVisible(true)]
    [Guid("466D82FA-FAF3-4D64-A886-47A7D4BE7743")]
    public interface IclsSaft
    {
        [DispId(13)]
        void MostraForm();

        [DispId(12)]
        string DaMsgWarnings();

        [DispId(11)]
        string DaMsgErros();

        /// <summary>
        /// Each Valida overload has its own DispId, so late-bound COM callers reach each overload
        /// by that number.
        /// </summary>
        [DispId(10)]
        bool Valida();

        [DispId(9)]
        bool Valida(DateTime DataInicial);

        [DispId(8)]
        bool Valida(DateTime DataInicial, DateTime DataFinal);

        [DispId(7)]
        bool Valida(DateTime DataInicial, DateTime DataFinal, bool SAFTSImplificado);

        [DispId(6)]
        bool Valida(DateTime DataInicial, DateTime DataFinal, bool SAFTSImplificado, ref string TiposLancamento);

        [DispId(5)]
        bool Valida(DateTime DataInicial, DateTime DataFinal, bool SAFTSImplificado, ref string TiposLancamento, int NumExportacao);

        /// <summary>
        /// The enum parameters default to L810 and Integrado, so a caller can pass only the objects
        /// it has.
        /// </summary>
        [DispId(4)]
        void InicializaValidador(StdPlatBS objPlataforma = null, ErpBS100.ErpBS objMotor = null, bool blnMostraForm = false, clsSaft.EnumAplValidador EnuApl = clsSaft.EnumAplValidador.L810, clsSaft.EnumTipoExportacao EnuTipoExp = clsSaft.EnumTipoExportacao.Integrado, string strPortaria = "");

        /// <summary>
        /// Motor and Plataforma are write-only: COM callers can assign them but not read them back.
        /// </summary>
        [DispId(3)]
        ErpBS100.ErpBS Motor { set; }

        [DispId(2)]
        StdPlatBS Plataforma { set; }

        [DispId(1)]
        bool HasWarnings { get; }

        [DispId(0)]
        bool HasErros { get; }
    }
}
