/*
 * Contract for supplier-to-item associations selected by item or supplier code, with list saving,
 * an existence check and report-query support.
 */
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IFornecedorItemNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable, IConsultaRelatorioNegocio
	{
		FornecedorItemTO FFornecedorItemTO { get; set; }

		FornecedorItemTO ValorPadrao();
		
		void ApagaTodosDeptosItem(int codigoItem);

		void SalvaListaFornecedoresItem(List<FornecedorItemTO> lista, int codigoItem);

		List<FornecedorItemTO> SelecionaPorItem(int codigoItem);

		List<FornecedorItemTO> SelecionaPorFornecedor(int codigoFornecedor);

		bool ExisteFornecedorAssociadoAoItem(int codigoFornecedor, int codigoItem);

		List<AbstractTO> SelecionaTodos();

		/// <summary>
		/// Returns an int-keyed dictionary of int sets, so repeated values under a key collapse and
		/// lookups are hashed.
		/// </summary>
		Dictionary<int, HashSet<int>> CarregaAssociacoesFornecedorItem();
	}
}
