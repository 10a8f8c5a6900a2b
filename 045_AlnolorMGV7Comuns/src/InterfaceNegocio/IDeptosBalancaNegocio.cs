/*
 * Contract for the department-to-scale association, keyed by scale code: clearing, saving a list,
 * selecting and importing a DataTable.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IDeptosBalancaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		DeptosBalancaTO FDeptosBalancaTO { get; set; }

		DeptosBalancaTO ValorPadrao();

        bool ApagaTodosDeptosBalancaSemSupervisao(int codigoBalanca);

        /// <summary>
        /// Returns a bool, unlike SalvaListaDeptosBalanca, which takes the same arguments and
        /// returns nothing.
        /// </summary>
        bool InsereDepartamentoBalancaSemModoSupervisao(List<DeptosBalancaTO> lista, int codigoBalanca);

		void ApagaTodosDeptosBalanca(int codigoBalanca);

		void SalvaListaDeptosBalanca(List<DeptosBalancaTO> lista, int codigoBalanca);

		/// <summary>
		/// dtDeptosAssociados defaults to null, so callers may leave it out.
		/// </summary>
		List<DeptosBalancaTO> SelecionaPorBalanca(int codigoBalanca, System.Data.DataTable dtDeptosAssociados = null);

		void ImportaDataTable(System.Data.DataTable tabela);
	}
}
