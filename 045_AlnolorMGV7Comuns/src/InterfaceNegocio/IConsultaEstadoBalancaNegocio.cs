/*
 * Contract for querying scale communication state. The request methods return a
 * ConfiguracaoComunicacaoTO and give back a configuration code through an out parameter.
 * RecuperaEstadoBalanca and both RetornaEstadoDaComunicacaoComABalanca overloads take that code as
 * input, so callers first make a request call to obtain it.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public interface IConsultaEstadoBalancaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{		
		/// <summary>
		/// listaBalancas defaults to null, so callers may leave it out, while simultaneo has to be
		/// given.
		/// </summary>
		ConfiguracaoComunicacaoTO ConsultaEstadoBalanca(out int codigoConfiguracaoComunicacao, bool simultaneo, List<int> listaBalancas = null);

		ConfiguracaoComunicacaoTO ConsultaDetalhesBalanca(BalancaTO balancaTO, out int codigoConfiguracaoComunicacao);

		/// <summary>
		/// List overload, where numeroTentativas is 5 unless the caller passes another value.
		/// </summary>
		ConfiguracaoComunicacaoTO ConsultaDetalhesBalanca(List<BalancaTO> balancas, out int codigoConfiguracaoComunicacao, int numeroTentativas = 5);

        ConfiguracaoComunicacaoTO ConsultaDetalhesGerenciadorDeRede(int portaSerialGerencRede, out int codigoConfiguracaoComunicacao);
        
        ConfiguracaoComunicacaoTO SolicitaRecepcaoBackupBalanca(int codigoBalanca, out int codigoConfiguracaoComunicacao);

		/// <summary>
		/// Takes plain scale codes instead of TOs, returns nothing and hands back no configuration
		/// code; programa defaults to "MGV7".
		/// </summary>
		void ConsultaDetalhesBalanca(List<int> balancas, string programa = "MGV7");

		List<EstadoBalancaComunicacaoTO> RecuperaEstadoBalanca(int codigoConfiguracaoComunicacao);

		/// <summary>
		/// With codigoBalanca this returns a per-scale EstadoComunicacaoBalancaEnum; the overload
		/// without it returns an EstadoComunicacaoEnum.
		/// </summary>
		EstadoComunicacaoBalancaEnum RetornaEstadoDaComunicacaoComABalanca(int codigoConfiguracaoComunicacao, int codigoBalanca);

		EstadoComunicacaoEnum RetornaEstadoDaComunicacaoComABalanca(int codigoConfiguracaoComunicacao);
	}
}
