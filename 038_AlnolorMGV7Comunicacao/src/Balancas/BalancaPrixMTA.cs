using System;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
	/// <summary>
	/// Classe que representa a balança da Prix no formato MTA de envio.
	/// </summary>
	public class BalancaPrixMTA : BalancaPrixTransferenciaArquivo
	{
		#region Atributos
		private string ArquivoProgressoNosArquivos = string.Empty;
		private int UltimaCompraDeArquivosTeste = 0;
		private long UltimoTamanhoMaximoDosArquivos;
		private long UltimoTotalRestanteDosArquivosDoEnvio;
		private long UltimoTotalEnviadoDoArquivo;
		#endregion

		#region Construtor
		/// <summary>
		/// Construtor para objetos Balanca Prix para Supermercados no formato MTA.
		/// </summary>
		public BalancaPrixMTA()
		{
			MeioComunicacao = MeioComunicacao.MTAClient;
			TimeOutEnvioMTAEmMs = 20000;
			NotificacoesAssincronasMTA = false;
			ZipaImagensBmp = true;
			TimeOutRecepcao = 20000;
			TimeOutVerificacaoEstado = 10000;
			AcumuladosFormatoZip = true;
			BalancaNotificaProcessamento = true;
			SleepEntreEnvioPacotesMTA = false;
			TempoEntreEnvioDadosMTA = 0;
			// Removing before adding keeps each handler attached once, even if subscribed again.
			onErroFTP -= onErroFTPNochinelli;
			onErroFTP += onErroFTPNochinelli;
			onEnvioDados -= FTPNochinelli_onEnvioDados;
			onEnvioDados += FTPNochinelli_onEnvioDados;
			OnLogAuditoria -= FTPNochinelli_OnLogAuditoria;
			OnLogAuditoria += FTPNochinelli_OnLogAuditoria;
		}
		#endregion

		/// <summary>
		/// Abre a comunicação sendo MTA grava o tamanho do pacote, chama a rotina ancestral.
		/// </summary>
		public override bool AbreComunicacao()
		{
			CalculaPAcoteMTA();
			if (GeraLogAuditoriaMTA)
			{
				GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, "TAMANHO DO PACOTE MTA: " + TamanhoPacoteMTA, CategoriaLogAplicacao.EnvioManual);
			}
			// The packet size is set before the base class opens the link.
			return base.AbreComunicacao();
		}

		/// <summary>
		/// Calcula o tamanho do pacote MTA.
		/// </summary>
		protected virtual void CalculaPAcoteMTA()
		{
			// The upper bound of Next is exclusive, so the size is 2000 to 2500 and always fits in
			// a short.
			TamanhoPacoteMTA = (short)new Random().Next(2000, 2501);
		}

		/// <summary>
		/// Evento de log de auditoria.
		/// </summary>
		/// <param name="sender">Origem do evento.</param>
		/// <param name="e">Parâmetros do evento.</param>
		void FTPNochinelli_OnLogAuditoria(object sender, EventoPadrao e)
		{
			GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, "OnLogAuditoria: " + e.Arg1, CategoriaLogAplicacao.EnvioManual);
		}

		/// <summary>
		/// Zera as variáveis do processo de envio.
		/// </summary>
		protected override void ZeraVariaveisProcessoEnvio()
		{
			base.ZeraVariaveisProcessoEnvio();
			UltimaCompraDeArquivosTeste = 0;
			UltimoTotalEnviadoDoArquivo = 0;
			UltimoTotalRestanteDosArquivosDoEnvio = 0;
			ArquivoProgressoNosArquivos = string.Empty;
			UltimoTamanhoMaximoDosArquivos = 0;
		}

		/// <summary>
		/// Evento de erro do FTP.
		/// </summary>
		/// <param name="sender">Origem do evento.</param>
		/// <param name="e">Parâmetros do evento.</param>
		private void onErroFTPNochinelli(object sender, EventoPadrao e)
		{
			Exception excecao = new Exception(string.Format("Excessao Enviada pelo FTP\r\nArg1: {0}\r\nArg2: {1}\r\nArg3: {2}\r\nArg4: {3}\r\nArg5: {4}", Metodos.NullAsString(e.Arg1), Metodos.NullAsString(e.Arg2), Metodos.NullAsString(e.Arg3), Metodos.NullAsString(e.Arg4), Metodos.NullAsString(e.Arg5)));
			GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, excecao, GetType().Name, CategoriaLogAplicacao.EnvioManual);
		}

		/// <summary>
		/// Evento envio de dados para a balança (FTP).
		/// </summary>
		/// <param name="sender">Origem do evento.</param>
		/// <param name="e">Parâmetros do evento.</param>
		private void FTPNochinelli_onEnvioDados(object sender, EnviandoDadosFTPEvento e)
		{
			// Updated before any early return, so even cancelled or ignored events count as
			// activity.
			DataUltimoEnvioDeDadosParaBalanca = DateTime.Now;

			if ((ComunicacaoCancelada || InterrompeComunicacao))
			{
				// Setting CancelarProcesso asks the sender to stop; no progress is recorded after
				// a cancel.
				e.CancelarProcesso = true;
				return;
			}

			// se for para não acumular o progresso no download cai fora
			if ((!ProcessaProgressoNoDownload && e.ReferenteDownload))
			{
				return;
			}

			// atribui o tamanho total do arquivo
			if ((! e.ReferenteDownload))
			{
				// For uploads the total is computed once per sending process and kept until
				// ZeraVariaveisProcessoEnvio clears it.
				if (UltimoTamanhoMaximoDosArquivos == 0)
				{
					UltimoTamanhoMaximoDosArquivos = TotalBytesArquivosParaTransmitir();
				}
			}
			else
			{
				// For downloads the total is replaced on every event with the size of the current
				// file.
				UltimoTamanhoMaximoDosArquivos = e.TamanhoArquivo;
			}

			// A new attempt restarts the byte counts so progress from a failed attempt is not
			// carried over.
			if (UltimaCompraDeArquivosTeste != Tentativa)
			{
				UltimaCompraDeArquivosTeste = Tentativa;
				UltimoTotalEnviadoDoArquivo = 0;
				UltimoTotalRestanteDosArquivosDoEnvio = 0;
			}

			long totalBytesAEnviar;

			// A new file name restarts the per-file count, and its first TotalEnviado is counted
			// in full.
			if (ArquivoProgressoNosArquivos != e.Arquivo)
			{
				ArquivoProgressoNosArquivos = e.Arquivo;
				UltimoTotalEnviadoDoArquivo = e.TotalEnviado;
				totalBytesAEnviar = UltimoTotalEnviadoDoArquivo;
				UltimoTotalRestanteDosArquivosDoEnvio += UltimoTotalEnviadoDoArquivo;
			}
			else
			{
				// TotalEnviado is cumulative per file, so only the growth since the last event is
				// added. Example: 1200 after 800 adds 400.
				totalBytesAEnviar = e.TotalEnviado - UltimoTotalEnviadoDoArquivo;
				UltimoTotalEnviadoDoArquivo += totalBytesAEnviar;
				UltimoTotalRestanteDosArquivosDoEnvio += totalBytesAEnviar;
			}

			// efetua o calculo dos 100% por percentual
			if (UltimoTamanhoMaximoDosArquivos == 0)
			{
				return;
			}
			double componente = (Double)UltimoTotalRestanteDosArquivosDoEnvio / UltimoTamanhoMaximoDosArquivos * 100.00;
			MarcaEstadoBalanca(Tentativa, (int)componente, EstadoBalanca);

		}
	}
}
