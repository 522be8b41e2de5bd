using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

using Microsoft.VisualBasic;
using UpgradeHelpers.Spread;

namespace DorsaNex
{
	internal static class Geral
	{
		public static StdPlatBS100.StdPlatBS g_Plataforma = null;
		public static ErpBS100.ErpBS g_Motor = null;
		
		public const string cABRV_APL_GCP = "GCP";
		public const string cABRV_APL_CBL = "CBL";
		public const int imVendas = 11;
		
		/// <summary>
		/// A topic id of 0 or less opens the help with an empty topic. hWnd and strWindow are not
		/// used.
		/// </summary>
		internal static void EvocaHelp(int lngTopicID, int hWnd = 0, string strWindow = "JanelaCompleta")
		{
			if (lngTopicID <= 0)
			{
				g_Plataforma.FuncoesGlobais.ExecutaAjuda("");
			}
			else
			{
				g_Plataforma.FuncoesGlobais.ExecutaAjuda(Convert.ToString(lngTopicID));
			}
		}
		
		
		
		/// <summary>
		/// Dada uma data devolve o exercício económico a que pertence.
		/// </summary>
		/// <param name="data">Data para a qual se pretende obter o exercício económico.</param>
		/// <returns>Exercício económico a que pertence a data.</returns>
		internal static int DaExercicioEconomico(DateTime data)
		{
			int result = 0;
			
			//Obtém o ano da data
			result = data.Year;
			
			DateTime comparativo = DateAndTime.DateSerial(result, (int)g_Motor.Contexto.IFMesInicio, 1);
			DateTime comparativo2 = comparativo.AddDays(-1).AddYears(1);
			// comparativo2 is the last day of the year that starts on comparativo. Only the date
			// part is compared, so any time on that last day still counts as inside it.
			if (data.Date > comparativo2)
			{
				result++;
			}
			else if (data < comparativo)
			{
				result--;
			}
			
			return result;
		}
	}
}
