/*
 * Contract for department lists tied to a promotion-detection configuration code: default value,
 * save, select, delete and DataTable import.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IDeptosDeteccaoPromoAutNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		DeptosDeteccaoPromoAutTO FDeptosConfDeteccaoPromocaoTO { get; set; }

		DeptosDeteccaoPromoAutTO ValorPadrao();

		void SalvaListaDeptosConfDeteccaoPromo(List<DeptosDeteccaoPromoAutTO> lista, int codConf);

		List<DeptosDeteccaoPromoAutTO> SelecionaPorCodigoConfiguracao(int codigoConfiguracao);

		/// <summary>
		/// Returns a bool, while the list save above returns nothing.
		/// </summary>
		bool ApagaTodosDeptosConfDeteccaoPromo(int codigoConfDeteccao);

		void ImportaDataTable(System.Data.DataTable tabela);
	}
}
