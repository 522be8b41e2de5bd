/*
 * Runs the database upgrade for the current company's module. ActualizaBD gives an upgrade object
 * the ERP's platform and context, then upgrades the company database.
 */
using SafUP100;
using ErpBS100;
using StdPlatBS100;
using ErpDS100;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Data.Common;
using System.Windows.Forms;

namespace DorsaNex
{
	static class SaftComuns
	{
		#region Actualizacao

		internal static void ActualizaBD(ErpDS m_objErpDSO, int EnuApl)
		{
			SafUpgModulo objUpgModulo = new SafUpgModulo();
			if (objUpgModulo != null)
			{
				objUpgModulo.Plataforma = m_objErpDSO.Plat;
				objUpgModulo.Contexto = m_objErpDSO.Contexto;

				// The platform resolves the company database name from the context's company code,
				// and the ERP's application database is passed alongside it.
				objUpgModulo.ActualizaExercicio(m_objErpDSO.Plat.BaseDados.DaNomeBDdaEmpresa(m_objErpDSO.Contexto.CodEmp), m_objErpDSO.BDAPL);

				objUpgModulo = null;
			}
		}

		#endregion
	}
}
