/*
 * Configures an FTP-client driver and turns FTP events into log entries and progress updates. The
 * constructor subscribes TrataErroFTP, which logs the event arguments as an exception, and
 * TrataEnvioDados, which converts per-file byte counts into an overall percentage. The fields
 * tentativaAtual, arquivoAtual and indiceArquivo persist between progress events and track which
 * file of the current attempt is being sent.
 */
using System;
using System.Reflection;

using Alnolor.Componentes.Eventos;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao.Balancas;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrixFTP : BalancaPrixTransferenciaArquivo
    {
        private int tentativaAtual;
        private string arquivoAtual = string.Empty;
        /// <summary>
        /// Starts at -1 so that the first file name seen becomes index 0.
        /// </summary>
        private int indiceArquivo = -1;

        public BalancaPrixFTP()
        {
            base.MeioComunicacao = Alnolor.Componentes.MeioComunicacao.FTPClient;
            base.UsuarioFTP = "multifunction";
            base.SenhaFTP = "<FTP_PASSWORD>";
            base.onErroFTP += new EventHandler<EventoPadrao>(this.TrataErroFTP);
            base.onEnvioDados += new EventHandler<EnviandoDadosFTPEvento>(this.TrataEnvioDados);
        }

        /// <summary>
        /// Packs the four event arguments (error, IP, file and FTP user) into one message and logs
        /// it with this method's name and the runtime type name.
        /// </summary>
        private void TrataErroFTP(object sender, EventoPadrao e)
        {
            Exception exception = new Exception(string.Format("ERRO:{0}, IP:{1}, Arquivo:{2}, FTPUsuario:{3}", new object[]
            {
                Metodos.NullAsString(e.Arg1),
                Metodos.NullAsString(e.Arg2),
                Metodos.NullAsString(e.Arg3),
                Metodos.NullAsString(e.Arg4)
            }));
            GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, exception, base.GetType().Name, CategoriaLogAplicacao.COMUNICACAO);
        }

        /// <summary>
        /// Download progress is ignored unless ProcessaProgressoNoDownload is set. An upload counts
        /// the media files plus three extra stages, and each file contributes up to 100 points to a
        /// sum divided by the stage count. With two media files there are five stages, so the third
        /// file (index 2) at 50% gives (50 + 200) / 5 = 50.
        /// </summary>
        private void TrataEnvioDados(object sender, EnviandoDadosFTPEvento e)
        {
            if (!ProcessaProgressoNoDownload && e.ReferenteDownload)
            {
                return;
            }

            int totalEtapas;
            if (e.ReferenteDownload)
            {
                totalEtapas = 1;
            }
            else
            {
                totalEtapas = this.QtdeMidiasParaTransmitir() + 3;
            }

            // Integer division runs before the result is widened to double, so the fraction is
            // dropped. For example, 150 of 400 bytes gives 37. A zero TamanhoArquivo counts as complete.
            double percentualArquivo = e.TamanhoArquivo == 0 ? 100L : e.TotalEnviado * 100L / e.TamanhoArquivo;

            // A new attempt restarts counting from the first file.
            if (this.tentativaAtual != Tentativa) {
                indiceArquivo = -1;
                arquivoAtual = string.Empty;
                tentativaAtual = Tentativa;
            }

            // Only a change of file name advances the index, so repeated events for the same file
            // update its percentage rather than adding a stage.
            if (!this.arquivoAtual.Equals(e.Arquivo))
            {
                this.arquivoAtual = e.Arquivo;
                indiceArquivo ++;
            }

            double progressoAnterior = indiceArquivo * 100;
            double progressoTotal = (percentualArquivo + progressoAnterior) / (double)totalEtapas;
            // The cast to int drops any fraction before the progress is reported.
            base.MarcaEstadoBalanca(Tentativa, (int)progressoTotal, EstadoBalanca);
        }
    }
}
