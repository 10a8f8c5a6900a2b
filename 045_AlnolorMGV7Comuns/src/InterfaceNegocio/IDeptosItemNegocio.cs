/*
 * Contract for the department-to-item association keyed by item code: delete all, save a list,
 * select, and check whether one department is linked to an item.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IDeptosItemNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		DeptosItemTO FDeptosItemTO { get; set; }

		DeptosItemTO ValorPadrao();

		void ApagaTodosDeptosItem(int codigoItem);

		void SalvaListaDeptosItem(List<DeptosItemTO> lista, int codigoItem);

		List<DeptosItemTO> SelecionaPorItem(int codigoItem);
			
		bool VerificaSeDeptoEstaAssociado(int codigoDepto, int codigoItem);
	}
}
