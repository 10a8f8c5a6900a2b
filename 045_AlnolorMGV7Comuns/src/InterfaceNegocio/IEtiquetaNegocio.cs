/*
 * Contract for labels. It selects them by scale type, store, code or number, with flags for
 * whether complements, derived labels, fields and images are included. It also gives the next
 * number, copies labels, updates field positions, reads heights and variables, and filters through
 * advanced search fields.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IEtiquetaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
	{
		EtiquetaTO etiquetaTO { get; set; }

		void ImportaDataRow(System.Data.DataRow dados);

		List<EtiquetaTO> SelecionaEtiquetasPorTipoBalancaELoja(int codigoTipoBalanca);

		List<EtiquetaTO> SelecionaEtiquetasPorTipoBalanca(int codigoTipoBalanca);

		List<AbstractTO> SelecionaTOs(bool comComplementos);

		List<EtiquetaTO> SelecionaEtiquetaTOs(bool comDerivadas, bool comCampos, bool comImagens);

		bool VerificaSeEtiquetaTrabalhaComImagem(int codEtiquetaLoja);

		List<EtiquetaTO> SelecionaApenasCamposPrincipais();

		List<AbstractTO> SelecionaEtiquetasSecundarias(int codigoEtq, bool selecionaComplementos);

		/// <summary>
		/// comComplementos defaults to true here and in
		/// SelecionaPorNumeroEtiquetaSemModoSupervisao, but to false in SelecionaEtqPorNumero, so
		/// leaving it out gives different results.
		/// </summary>
		EtiquetaTO SelecionaPorCodigo(int codigo, bool comComplementos = true);

		EtiquetaTO SelecionaPorNumeroEtiquetaSemModoSupervisao(int codigo, bool comComplementos = true);

		EtiquetaTO SelecionaEtqPorNumero(int etqNumero, bool comComplementos = false);

		List<EtiquetaTO> SelecionaEtiquetasPorLoja();

		List<int> SelecionaDetalhesEtiquetaPorEtiqueta(int codigoEtiqueta);

		bool ExisteCompatibilidadeModeloBalanca(int codTipoBalanca, int codEtiqueta);

		int PegaProximoNumeroEtiqueta();

		int CopiaEtiqueta(int numeroNovaEtq);

		void AtualizaXYConfCampo(string XouY, int valor, int codigoEtq);

		/// <summary>
		/// Besides its int return, this hands back codigoEtq and codEtqLoja through out parameters.
		/// </summary>
		int SelecionaEtiquetaBalanca(int codBalanca, out int codigoEtq, out int codEtqLoja);

		List<int> SelecionaAlturaEtiquetas();

		Dictionary<string, string> ObtemVariaveisEtiquetaParaCarga();

		List<EtiquetaTO> SelecionaEtiquetasPorFiltroAvancado(CamposPesquisaAvancada dadosFiltro, bool selecaoEtiquetaAtiva = false);

		/// <summary>
		/// Looks for the label number within the list the caller gives and returns an int code.
		/// </summary>
		int LocalizaCodigoEtiqueta(int etqNum, IList<EtiquetaTO> lista);

		List<EtiquetaTO> ListaEtiquetasComFlexibilizacaoTotal();
	}
}
