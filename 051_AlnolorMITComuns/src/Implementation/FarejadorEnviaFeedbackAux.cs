using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MIT.Comuns.Interfaces;
using Alnolor.MIT.Comuns.Enumerates;
using System.ServiceModel;

namespace Alnolor.MIT.Comuns.Implementation
{
    public enum MotivoFalhaFeedbackEnum
    {
        FeedbackNaoRecebido,
        ExcecaoAoTratarFeedback
    }

    /// <summary>
    /// Auxiliar de threads do MIT Central para envio das notificações de PendencyID para os MIT Players.
    /// </summary>
    internal class FarejadorEnviaFeedbackAux
    {
        /// <summary>
        /// Lista de threads para associar cada thread a um clientapplication.
        /// </summary>
        private List<FarejaCentralHelper> threadsDaConversa;

        /// <summary>
        /// Referência para as senhas aguardando feedback.
        /// </summary>
        private List<QueueVO> senhasEnviadas;

        /// <summary>
        /// Referência para a lista de parâmetros do feedback.
        /// </summary>
        private List<ParametroGlobalFeedback> parametrosGlobal;

#if CENTRAL_SEM_SERVICO
        private DuplexChannelFactory<IServidorDeArquivosAppPlayer> canalPlayerFileServices;
#endif

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objetoDeThreadsDaConversa">Threads pra invocação dos métodos remotos.</param>
        /// <param name="objetoSenhasEnviadas">Senhas aguardando feedback.</param>
        public FarejadorEnviaFeedbackAux(List<FarejaCentralHelper> objetoDeThreadsDaConversa,
            List<QueueVO> objetoSenhasEnviadas)
        {
            this.threadsDaConversa = objetoDeThreadsDaConversa;
            this.senhasEnviadas = objetoSenhasEnviadas;
            this.ObtemParametrosGlobais();
            this.CriaCanalPlayerFileSevice();
        }

        /// <summary>
        /// Envia notificação com o PendencyID para os players.
        /// </summary>
        /// <param name="sender">Quem despachou o evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        public void EnviaNotificacaoCallBack(object sender, EventArgs e)
        {
            if (this.threadsDaConversa != null && this.threadsDaConversa.Count > 0 && this.senhasEnviadas.Count > 0)
            {
                this.EnviaNotificacaoParaMitPlayer();
            }
        }

        /// <summary>
        /// Rotina que envia as notificações tratando as senhas por Mit Player.
        /// </summary>
        private void EnviaNotificacaoParaMitPlayer()
        {
#if CENTRAL_SEM_SERVICO
            List<string> ipMitsNotificados = new List<string>();
#endif
            
            // Trata cada MitPlayer
            foreach (var farejaCentralHelper in this.threadsDaConversa)
            {
                // Obtém as senhas aguardando feedback para o MitPlayer
                var senhasDoMitPlayer = this.senhasEnviadas.Where(x => x.AppID == farejaCentralHelper.ClientApplication.AppID)
                    .OrderBy(x => x.PendencyId).ToList();

                // 10/04/17 - Caso ocorra falha na comunicação e nao seja devido a falha no recebimento da notificacao
                // pode existir momentaneamente uma thread para um MIT player desconectado, nesse caso ocorre exceção
                // que nao foi tratada porque tentava obter a ultima senha da lista antes de verificar se a lista tinha senhas
                if (senhasDoMitPlayer.Count > 0)
                {
                    var ultimaSenha = senhasDoMitPlayer.Last();
#if CENTRAL_SEM_SERVICO
                    // Obtém o lojaIP do MIT Player.
                    string loja_ip = TratarCaracteresEspeciais(farejaCentralHelper.ClientApplication.LojaIP);
                    if (ipMitsNotificados.Contains(loja_ip))
                        continue;

                    // Adiciona o IP na lista de Lojas já notificadas.
                    ipMitsNotificados.Add(loja_ip);

                    // Notifica o Player 
                    this.NotifyFeedback(farejaCentralHelper.ClientApplication.LojaIP, ultimaSenha.PendencyId);
#else
                    // Notifica o Player com o pendency ID.
                    this.NotifyFeedback(farejaCentralHelper.CallBackExecutedEvent, ultimaSenha.PendencyId);
#endif
                    // Grava Log
                    farejaCentralHelper.GravaNotificacoesFeedbackEmLog(ultimaSenha.PendencyId);
                }
            }
        }

        /// <summary>
        /// Notifica o Mit Player de que existem feedbacks a serem enviados.
        /// </summary>
        /// <param name="lojaIp">IP da Loja do Mit Player a ser notificado.</param>
        /// <param name="pendencyID">Parâmetro da notificação.</param>
#if CENTRAL_SEM_SERVICO
        private void NotifyFeedback(string lojaIp, int pendencyID)
#else
        private void NotifyFeedback(IServidorFeedbackPlayer callBack, int pendencyID)
#endif
        {
#if CENTRAL_SEM_SERVICO
           
            try
            {
                // Cria o canal de comunicação com o Mit Player
                var playerFileServicesChannel = this.canalPlayerFileServices.CreateChannel(
                    new EndpointAddress(
                        string.Format(Constants.PlayerFileService, lojaIp)));
                playerFileServicesChannel.NotifyFeedback(ObtemCallback(), pendencyID);

                Log.Info(Contexts.Farejador, string.Format("Notificação de feedback enviado para IP {0}.", lojaIp));
            }
            catch (FaultException<GenericException> gex)
            {
                Log.Error(Contexts.Farejador, "GenericException: " + gex.Detail.Detail);
            }
            catch (FaultException<ExceptionRemota> ex)
            {
                Log.Error(Contexts.Farejador, "ExceptionRemota: " + ex.Detail.Detail);
            }
            catch (FaultException fex)
            {
                Log.Error(Contexts.Farejador, "FaultException: " + fex.Message);
            }
            catch (CommunicationException cex)
            {
                Log.Error(Contexts.Farejador, "CommunicationException: " + cex.Message);
            }
#else
            try
            {
                callBack.NotifyFeedback(pendencyID);
                Log.Info(Contexts.Farejador, "Notificação de feedback enviado.");
            }
            catch (Exception ex)
            {
                Log.Error(Contexts.Farejador, ex.Message);
            }
#endif
        }
               

        /// <summary>
        /// Action 'pendente' quando os métodos callback estão em execução.
        /// </summary>
        /// <param name="objMensagemFeedBack">Parâmetros de notificação para o MIT Player.</param>
        public void PlayerFileService_CallbackExecuted(MensagemRetornoFeedBack objMensagemFeedBack)
        {
            if (objMensagemFeedBack.Excecao != null)
            {
                // Grava o retorno do feedback no log.
                FarejaCentralHelper helperComExcecao = this.threadsDaConversa.Where(x => x.ClientApplication.AppID == objMensagemFeedBack.AppID).FirstOrDefault();
                if (helperComExcecao != null)
                    helperComExcecao.GravaFeedbackEmLog(
                        null, objMensagemFeedBack.DataHoraRetornoFeedBack,
                        MotivoFalhaFeedbackEnum.ExcecaoAoTratarFeedback);

                return;
            }

            int pendencyId = objMensagemFeedBack.FeedbackRecebido;

            // Verifica se o feedback foi recebido de um MIT Player cujo ID é diferente da lista de threads ativas.
            int mitPlayerId = this.ObtemMitPlayerIDPeloPendencyID(pendencyId);
            FarejaCentralHelper farejadorHelper = this.threadsDaConversa.Where(x => x.ClientApplication.AppID == mitPlayerId).FirstOrDefault();
            if (farejadorHelper == null)
                return;

            // Obtém do array de senhas o objeto que retornou na notificação.
            var feedbackEntregue = this.senhasEnviadas.Where(x => x.PendencyId == pendencyId).ToList();

            // remove todas as senhas que possuem PendencyId com o valor retornado
            this.senhasEnviadas.RemoveAll(x => x.PendencyId == pendencyId);

            // remove todas as senhas que possuem TimeStampSenha inferior ao PendencyId com o valor retornado para o display em questão
            if (feedbackEntregue != null && feedbackEntregue.Count > 0)
            {
                long timeStampSenhaEntregue = feedbackEntregue.Last().TimestampSenha;
                this.senhasEnviadas.RemoveAll(x => x.TimestampSenha <= timeStampSenhaEntregue &&
                    x.DisplayID == feedbackEntregue.Last().DisplayID);
            }

            // Grava o retorno do feedback no log.
            farejadorHelper.GravaFeedbackEmLog(feedbackEntregue.LastOrDefault(), objMensagemFeedBack.DataHoraRetornoFeedBack, null);
            this.RemoveMensagemFeedbackRealizada(mitPlayerId, pendencyId);
        }

        /// <summary>
        /// Método que remove do banco de dados as mensagens de feedback entregues para o MIT Player.
        /// </summary>
        /// <param name="mitPlayerId">>MIT Player que retornou a comunicação do callback.</param>
        /// <param name="pendencyId">PendencyID retornado no callback e que será utilizado para remover as mensagens da lote entregue.</param>
        private void RemoveMensagemFeedbackRealizada(int mitPlayerId, int pendencyId)
        {
            QueueDao objQueueDao = new QueueDao();
            string sqlItens = "and Queue.PendencyID <= " + pendencyId +
                              " and ClientApplication.AppID = " + mitPlayerId + "";
            objQueueDao.ApagaQueue(sqlItens);
        }

        /// <summary>
        /// Método que retorna o Id do MIT Player que enviou o Callback para interiormente realizar operações de remoção dos dados associados ao MIT Player.
        /// </summary>
        /// <param name="pendencyId">Valor do PendencyId retornado do callback e que será utilizado para recuperar o ID do MIT Player.</param>
        /// <returns>Mit Player id (AppID) para identificar o Mit Player que retornou o callback.</returns>
        private int ObtemMitPlayerIDPeloPendencyID(int pendencyId)
        {
            // Realiza filtragem para recuperar o MIT PLayer e o seu Player AppID e identificar o MIT Player que retornou o objeto Callback
            var senha = this.senhasEnviadas.Where(queue => queue.PendencyId == pendencyId).FirstOrDefault();
            return senha != null ? senha.AppID : 0;
        }

        /// <summary>
        /// Cria o channel do serviço remoto na classe para evitar, create/dispose, create/dispose.
        /// Ineficiênte do ponto de vista de performance pois cada chamada remota para o Mit Player cria a classe do channel.
        /// Desta forma, com a criação na classe, a performance é aprimorada.
        /// </summary>
        private void CriaCanalPlayerFileSevice()
        {
            // Cria o channel do serviço na classe para evitar, create/dispose, create/dispose.
#if CENTRAL_SEM_SERVICO
            // Cria uma instância do canal que irá se comunicar com cada um dos Mit Players.
            this.canalPlayerFileServices = new DuplexChannelFactory<IServidorDeArquivosAppPlayer>(
                new InstanceContext(this), WcfUtil.RetornaWSDualHttpBinding(), new EndpointAddress(
                    string.Format(Constants.PlayerFileService, Constants.LOCAL_HOST)));
#endif
        }

        /// <summary>
        /// Obtém os parâmetros do farejador para utilizar IPs e Portas corretos dos servidores.
        /// </summary>
        private void ObtemParametrosGlobais()
        {
            this.parametrosGlobal =
                    new ParametroGlobalDao().QueryParametroGlobal(null).ToList();
        }

        /// <summary>
        /// Recupera o objeto que se faz necessário para o canal remoto executá-lo no callback.
        /// </summary>
        /// <returns>Objeto do método callback do channel bidirecional.</returns>
        public IServidorFeedbackPlayer ObtemCallback()
        {
#if CENTRAL_SEM_SERVICO
            return OperationContext.Current.GetCallbackChannel<IServidorFeedbackPlayer>();
#else
            return null;
#endif
        }

        /// <summary>
        /// Método que retorna o Loja_IP do Mit Player tratado.
        /// </summary>
        /// <param name="lojaIP">Loja do Mit Player para validar se possui caracter especial.</param>
        /// <returns>Loja_IP tratado quanto a caracteres especiais.</returns>
        private string TratarCaracteresEspeciais(string lojaIP)
        {
            lojaIP = lojaIP.Replace("http://", "");
            lojaIP = lojaIP.Replace("https://", "");

            return lojaIP;
        }
    }
}
