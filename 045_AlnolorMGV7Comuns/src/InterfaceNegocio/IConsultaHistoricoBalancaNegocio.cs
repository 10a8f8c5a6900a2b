/*
 * Contract for reading scale communication history and its details, and for getting text
 * descriptions of configuration, request state and communication type.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using EntidadesImportacao = Alnolor.MGV7.Comuns.EntidadesImportacao;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public interface IConsultaHistoricoBalancaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		/// <summary>
		/// The scale code is nullable and the statuses arrive as a single string, not a list.
		/// </summary>
		List<HistoricoComunicacaoTO> ConsultaHistorico(Nullable<int> codBalannca, string listaStatusTransmissao, int qtdeMaxRegistros);

		/// <summary>
		/// Takes a HistoricoComunicacaoTO, the element type that ConsultaHistorico returns.
		/// </summary>
		List<DetalhesHistoricoComunicacaoTO> ConsultaDetalhesHistorico(HistoricoComunicacaoTO historicoComunicacaoTO);

		string RecuperaConfiguracaoComunicacao(TipoEnvioEnum tipoEnvioEnum);
		string RecuperaEstadoSolicitacao(int codigoEstadoSolicitacao, int numeroSolicitacao);

		/// <summary>
		/// params array, so any number of states may be passed, including none.
		/// </summary>
		IEnumerable<EntidadesImportacao.ERetornoComunicacao> ObtemComunicacoes(params EstadoComunicacaoEnum[] estados);

		string RecuperaTipoComunicacao(TipoConfiguracaoComunicacaoEnum tipoComunicacaoEnum);
	}
}
