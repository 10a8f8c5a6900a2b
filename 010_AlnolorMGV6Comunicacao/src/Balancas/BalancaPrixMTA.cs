/*
 * Configures a Prix scale that talks over FTP and turns the base class's transfer events into a
 * progress percentage for the scale state. The constructor sets transport, timeouts and flags, and
 * hooks three event handlers. The send-progress handler keeps per-attempt byte counters that
 * ZeraVariaveisProcessoEnvio clears and that also reset whenever the base class's Tentativa
 * changes. The result reaches MarcaEstadoBalanca.
 */
using System;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;


namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrixMTA : BalancaPrixTransferenciaArquivo
    {
        /// <summary>
        /// Holds the Tentativa value the counters below belong to, so a change of attempt restarts
        /// them.
        /// </summary>
        private int IdUltimaTentativaConexao = 0;
        /// <summary>
        /// Last cumulative TotalEnviado seen for UltimoArquivoDownload, used to turn cumulative
        /// reports into increments.
        /// </summary>
        private long UltimoBytesTotalDownloadMTA = 0;
        private string UltimoArquivoDownload = string.Empty;
        /// <summary>
        /// Bytes accumulated across all files in the current attempt; the percentage numerator.
        /// </summary>
        private long DeltaBytesDownload = 0;
        /// <summary>
        /// Percentage denominator: for uploads it is filled once with the total of all files to
        /// transmit, and for downloads it is the current file size.
        /// </summary>
        private long TotalBytesDownloadBalanca = 0;

        public BalancaPrixMTA()
        {
            this.MeioComunicacao = MeioComunicacao.FTP;
            this.TimeOutEnvioMTAEmMs = 20000;
            this.NotificacoesAssincronasMTA = false;
            this.ZipaImagensBmp = true;
            this.TimeOutRecepcao = 20000;
            this.TimeOutVerificacaoEstado = 10000;
            this.AcumuladosFormatoZip = true;
            this.BalancaNotificaProcessamento = true;
            // Registro ativos que irão influenciar diretamente no processamento //
            this.onErroFTP -= BalancaPrixMTA_onErroFTP;
            // Removing before adding keeps each handler subscribed once even if this runs again on
            // the same instance.
            this.onErroFTP += BalancaPrixMTA_onErroFTP;
            this.onEnvioDados -= BalancaPrixMTA_onEnvioDados;
            this.onEnvioDados += BalancaPrixMTA_onEnvioDados;
            this.OnLogAuditoria -= BalancaPrixMTA_OnLogAuditoria;
            this.OnLogAuditoria += BalancaPrixMTA_OnLogAuditoria;
        }

        /// <summary>
        /// Picks a packet size from 2000 to 2500 inclusive, since the upper bound of Random.Next is
        /// exclusive, before the base opens the connection.
        /// </summary>
        public override bool AbreComunicacao()
        {
            // AJUSTA O TAMANHO DO PACOTE DATA //
            this.TamanhoPacoteMTA = (Int16)(new Random()).Next(2000, 2501);
            // COMPLEMENTA LOG DE AUDITORIA //
            if (this.GeraLogAuditoriaMTA)
            {
                this.GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, "***TamanhoPacoteMTA:" + this.TamanhoPacoteMTA.ToString());
            }
            //RETORNA O RESULATDO DA BASE //
            return base.AbreComunicacao();
        }

        //DISPARA O LOG DE AUDITORIA //
        void BalancaPrixMTA_OnLogAuditoria(object sender, EventoPadrao e)
        {
            this.GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, "***LogComunicacao::" + e.Arg1);
        }

        protected override void ZeraVariaveisProcessoEnvio()
        {
            // Base state is cleared first, then this class's progress counters, so the next send
            // starts from zero.
            base.ZeraVariaveisProcessoEnvio();
            this.IdUltimaTentativaConexao = 0;
            this.TotalBytesDownloadBalanca = 0;
            this.UltimoArquivoDownload = string.Empty;
            this.UltimoBytesTotalDownloadMTA = 0;
            this.DeltaBytesDownload = 0;
        }

        void BalancaPrixMTA_onErroFTP(object sender, EventoPadrao e)
        {
            // Null event arguments go through NullAsString so the message can be built from all
            // five.
            Exception ex = new Exception(string.Format("Erro de Transferência de arquivo: {0} {1} {2} {3} {4}",
                Metodos.NullAsString(e.Arg1), Metodos.NullAsString(e.Arg2),
                Metodos.NullAsString(e.Arg3), Metodos.NullAsString(e.Arg4), Metodos.NullAsString(e.Arg5)));
            this.GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, ex, this.GetType().Name);
        }

        //Evento de Envio de dados Ou_DOWNLOAD
        void BalancaPrixMTA_onEnvioDados(object sender, EnviandoDadosFTPEvento e)
        {
            if (this.ComunicacaoCancelada)
            {
                // Setting CancelarProcesso tells the transfer that raised the event to stop.
                e.CancelarProcesso = true;
            }
            else
            {
                // Download events are ignored unless ProcessaProgressoNoDownload is set.
                if ((!ProcessaProgressoNoDownload && e.ReferenteDownload))
                    return;

                if (!e.ReferenteDownload)
                {
                    if (this.TotalBytesDownloadBalanca == 0)
                        this.TotalBytesDownloadBalanca = this.TotalBytesArquivosParaTransmitir();
                }
                else
                {
                    this.TotalBytesDownloadBalanca = e.TamanhoArquivo;
                }

                // INICIALIZA VARIÁVEIS INTERNAS PARA CADA NOVA TENTATIVA DA RECONECT WORK //
                if (this.IdUltimaTentativaConexao != this.Tentativa)
                {
                    this.IdUltimaTentativaConexao = this.Tentativa;
                    this.UltimoBytesTotalDownloadMTA = 0;
                    this.DeltaBytesDownload = 0;
                }

                // CALCULA O BYTE TOTAL ENVIADO NA TENTATIVA: DELTAATUAL //
                // O INTUITO É INFORMAR NA NOVA TENTATICA O VALOR ACIMA DO QUE FOI REALIZADO NA TENTATIVA ANTERIOR //
                long TotalBytesEnviadosTentativa = 0;
                // A new file name means TotalEnviado restarts for that file, so its whole value is
                // added. With a total of 10000, file A reporting 2000 gives 20%.
                if (this.UltimoArquivoDownload != e.Arquivo)
                {
                    this.UltimoArquivoDownload = e.Arquivo;
                    this.UltimoBytesTotalDownloadMTA = e.TotalEnviado;
                    TotalBytesEnviadosTentativa = this.UltimoBytesTotalDownloadMTA;
                    this.DeltaBytesDownload += this.UltimoBytesTotalDownloadMTA;
                }
                else
                {
                    // For the same file only the growth since the last report is added. If A then
                    // reports 5000, 3000 is added, giving 5000, or 50%.
                    TotalBytesEnviadosTentativa = e.TotalEnviado - this.UltimoBytesTotalDownloadMTA;
                    this.UltimoBytesTotalDownloadMTA += TotalBytesEnviadosTentativa;
                    this.DeltaBytesDownload += TotalBytesEnviadosTentativa;
                }

                // CONCLUSÃO DA ANALISE DE DADOS //
                // O ARQUIVO QUE SE ESTA ENVIANDO CALCULO O PERCENTUAL TOTAL
                double delta = ((double)this.DeltaBytesDownload / (double)this.TotalBytesDownloadBalanca) * 100;
                // The percentage is truncated to an int and stored with the current attempt and
                // unchanged EstadoBalanca.
                this.MarcaEstadoBalanca(this.Tentativa, (int)delta, this.EstadoBalanca);
            }
        }
    }
}
