/*
 * Contract for labels installed in a store. It covers lookups by code, by label and by store and
 * scale type, insertion, removal inside a TransactionFacade the caller supplies, and one call that
 * both associates and dissociates labels.
 */
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IEtiquetaLojaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
	{
		EtiquetaLojaTO FEtiquetaLojaTO { get; set; }

		IList<int> RegistrosInseridos { get; set; }

		#region Instaladas

		EtiquetaLojaTO SelecionaEtiquetaLojaPorCodigo(int codigoEtiquetaLoja);

		EtiquetaLojaTO SelecionaEtiquetaLojaPorCodigoEtiquetaSemSupervisao(int codigoEtiqueta);

		bool InsereEtiquetaLojaSemModoSupervisao();

		EtiquetaLojaTO SelecionaEtiquetaLojaPorEtiqueta(int codigoEtiqueta);

		IList<EtiquetaLojaTO> SelecionaEtiquetaLojaPorLoja();

		/// <summary>
		/// The three flags default to false, so callers pass only the filters they need.
		/// </summary>
		IList<EtiquetaLojaTO> SelecionaEtiquetaLojaPorLojaETipoBalanca(int codigoLoja, int codigoTipoBalanca, bool selecaoEtiquetaAtiva = false, bool tresPrecosUmPrecoAtivo = false, bool tresPrecosTodosPrecoAtivo = false);

		/// <summary>
		/// The caller provides the TransactionFacade, so this removal runs within the caller's
		/// transaction.
		/// </summary>
		void ExcluiEtiquetasAssociadaALoja(List<EtiquetaLojaTO> listaEtiquetasParaDesassociar, TransactionFacade transactionFacade);

		/// <summary>
		/// Takes labels to associate and store labels to dissociate, and returns a list of
		/// EtiquetaLojaTO; listaEtiquetasUsadasImpressor defaults to null.
		/// </summary>
		List<EtiquetaLojaTO> ManipulaEtiquetaLoja(List<EtiquetaTO> etiquetasParaAssociar, List<EtiquetaLojaTO> etiquetasParaDesassociar,
            List<EtiquetaLojaTO> listaEtiquetasUsadasImpressor = null);

		#endregion

		EtiquetaLojaTO SelecionaNumeroEtiquetaRondomica(int codTipoDeBalanca);
	}
}
