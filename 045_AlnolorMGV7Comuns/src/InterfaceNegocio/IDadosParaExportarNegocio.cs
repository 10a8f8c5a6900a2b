using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IDadosParaExportarNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{		
		/// <summary>
		/// Objeto da datatable de dados para exportacao
		/// </summary>
		DadosParaExportarTO DadosParaExportar { get; set; }

		/// <summary>
		/// Tells whether export is switched on before messages are read or marked.
		/// </summary>
		bool ExportacaoAtiva();

		/// <summary>
		/// Marca as informações como exportadas.
		/// </summary>
		void MarcarComoExportada(List<DadosParaExportarTO> mensagens);

		/// <summary>
		/// Apaga mensagem que ficaram muito antigas
		/// </summary>
		/// <param name="tipoMsg"></param>
		void ApagaMensagensVelhas(TipoMsgLogEnum tipoMsg);

		/// <summary>
		/// Returns messages of the given log type not yet marked by MarcarComoExportada.
		/// </summary>
		List<DadosParaExportarTO> Consulta_Nao_Exportadas(TipoMsgLogEnum tipoMsg);
	}
}
