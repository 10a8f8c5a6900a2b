/*
 * Serves the duplex IServidorDeComunicacao contract. Calls that reply fetch the caller's callback
 * channel from OperationContext.Current and answer on it. ConfirmaRecebimento matches player
 * receipts against the shared ServerCallBackDuplexCoordinator dictionary and notifies the sender's
 * service. IniciaOperacao admits a player with farejador only when versions match, and then
 * records it in ClientApplication.
 */
using System;
using System.ServiceModel;
using Alnolor.MIT.Comuns.Interfaces;
using Alnolor.MIT.Comuns.Enumerates;
using System.ServiceModel.Description;
using System.Collections.Concurrent;

namespace Alnolor.MIT.Comuns.Implementation
{
    public partial class ServidorDeComunicacao : ServidorDeComunicacaoBase<IServidorDeComunicacao>, IServidorDeComunicacao
    {
        #region [ PropertiesAndAttributes ]

        /// <summary>
        /// Holds the callback of the last player that called RetornaDataHora,
        /// SolicitacaoStatusPlayer or ComecaHabilitarServidor2Vias. Each of them fetches it again
        /// from the current OperationContext.
        /// </summary>
        private IServidorDeArquivosAppPlayer _callback;

        /// <summary>
        /// Static, so one flag is shared by every instance. ComecaHabilitarServidor sets it true,
        /// and the polling loops in VerificadorVeiculosEmAreaDePreEmbarque run only while it stays
        /// true.
        /// </summary>
        public static bool ServidorHabilitado { get; set; }

        public static EnumServicoLiberado EnumServicoLiberado { get; set; }
        #endregion

        #region [ Callback Veiculos Proximos]

        /// <summary>
        /// Replies on the caller's own callback with the server's local DateTime.Now.
        /// </summary>
        public void RetornaDataHora()
        {
            _callback = OperationContext.Current.GetCallbackChannel<IServidorDeArquivosAppPlayer>();
            _callback.RetornoDataHora(DateTime.Now);
        }

        /// <summary>
        /// Refreshes five programming fields of the instance's reused _status from
        /// ControleProgramacao, then sends that object; the other StatusPlayer fields keep their
        /// earlier values.
        /// </summary>
        public void SolicitacaoStatusPlayer()
        {
            _callback = OperationContext.Current.GetCallbackChannel<IServidorDeArquivosAppPlayer>();

            _status.ProgramacaoDefinitiva = ControleProgramacao.ProgramacaoDefinitivaEmVigor;
            _status.ProgramacaoParaData = ControleProgramacao.ProgramacaoDateEmVigor;
            _status.ProgramacaoParaHorario = ControleProgramacao.ProgramacaoHourEmVigor;
            _status.ProgramacaoParaSequence = ControleProgramacao.ProgramacaoSequenceEmVigor;
            _status.ProgramacaoEmVigor = ControleProgramacao.ObtemDescricaoProgramacaoEmVigor();

            _callback.RetornoStatusPlayer(_status);
        }
        #endregion

        #region Métodos do Servidor de Comunicação

        /// <summary>
        /// Sets the static flag for all sessions and always returns true; no callback is sent.
        /// </summary>
        public bool ComecaHabilitarServidor()
        {
            ServidorHabilitado = true;
            return true;
        }

        public bool ComecaHabilitarServidor2Vias()
        {
            // The callback is fetched from the current OperationContext, so it does not depend on
            // RetornaDataHora or SolicitacaoStatusPlayer having run first.
            _callback = OperationContext.Current.GetCallbackChannel<IServidorDeArquivosAppPlayer>();
            // Reports the enabled state to the caller but leaves ServidorHabilitado unchanged.
            _callback.StatusServidorHabilitado(true);
            return true;
        }

        /// <summary>
        /// Handles a player's receipt for the packet keyed by correlationId. It returns true
        /// whenever no exception is thrown, even for an unknown id or an entry it cannot route.
        /// </summary>
        public bool ConfirmaRecebimento(string correlationId)
        {
            Log.DebugFormat(Contexts.MITPlayer, "Recebendo confirmacao de que cliente {0} recebeu callback {1}", OperationContext.Current.SessionId, correlationId);
            try
            {
                if (ServerCallBackDuplexCoordinator.callbackPacketsSentToClient.ContainsKey(correlationId))
                {
                    var dtoSent = ServerCallBackDuplexCoordinator.callbackPacketsSentToClient[correlationId];
                    // If the packet's recorded channel is no longer open, only a debug line is
                    // written and the entry stays in the dictionary.
                    if (!dtoSent.ServiceChannel.State.Equals(CommunicationState.Opened))
                    {
                        Log.DebugFormat(Contexts.MITPlayer, "### Com eh que eh essa entrada? Porque o canal que a manda esta aberto?? {0} ", dtoSent.SessionId);
                    }
                    else if (dtoSent.Origem != OrigemPacket.None)
                    {
                        // Each known origin is notified through the callbackAppWrapper of the
                        // instance from ObterInstancia(true), then the entry is removed. Any
                        // Origem without a case here leaves the entry in place.
                        switch (dtoSent.Origem)
                        {
                            case OrigemPacket.ServidorDeArquivos:
                                ServidorDeArquivos.ObterInstancia(true).callbackAppWrapper.RetornoEntregaServidorDeArquivos(correlationId);
                                ServerCallBackDuplexCoordinator.callbackPacketsSentToClient.TryRemove(correlationId, out dtoSent);
                                Log.DebugFormat(Contexts.MITPlayer, "Confirmacao de recebimento do packet {0}", correlationId);
                                break;
                            case OrigemPacket.FarejadorWSDualHttp:
                                FarejadorWSDualHttp.ObterInstancia(true).callbackAppWrapper.RetornoEntrega(correlationId);
                                ServerCallBackDuplexCoordinator.callbackPacketsSentToClient.TryRemove(correlationId, out dtoSent);
                                Log.DebugFormat(Contexts.MITPlayer, "Confirmacao de recebimento do packet {0}", correlationId);
                                break;
                            // This branch removes the entry without writing a debug line.
                            case OrigemPacket.FarejadorNetTcp:
                                FarejadorNetTcp.ObterInstancia(true).callbackAppWrapper.RetornoEntrega(correlationId);
                                ServerCallBackDuplexCoordinator.callbackPacketsSentToClient.TryRemove(correlationId, out dtoSent);
                                break;
                        }
                    }
                    else
                    {
                        // Origem None: the entry is dropped and an error is logged.
                        ServerCallBackDuplexCoordinator.callbackPacketsSentToClient.TryRemove(correlationId, out dtoSent);
                        Log.ErrorFormat(Contexts.MITPlayer, "Recebei confirmacao de recebimento do packet {0} mas nao encontrei como notificar a origem", correlationId);
                    }
                }
                else
                {
                    // An id that is not in the dictionary is only logged.
                    Log.ErrorFormat(Contexts.MITPlayer, "Recebei confirmacao de recebimento do packet {0} mas nao sei de qual origem", correlationId);
                }

                Log.DebugFormat(Contexts.MITPlayer, "Cliente {0} confirmado o recebimento do callback {1}", OperationContext.Current.SessionId, correlationId);

                return true;
            }
            catch (Exception ex)
            {
                Log.ErrorFormat(Contexts.MITPlayer,
                    "ConfirmaRecebimento lancou excecao {0}", ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Reads the session id and client IP, then acts by app type. Scale and test apps, and any
        /// type without a case, need nothing here.
        /// </summary>
        public override void IniciaOperacao(TipoAppEnum tipoApp)
        {
            InformacaoDoContexto objInformacoesConexao =
                        new InformacaoDoContexto(OperationContext.Current.IncomingMessageProperties);

            Log.DebugFormat(Contexts.MITPlayer,
                "Client id # {0} conectado a partir do Ip {1}.",
                objInformacoesConexao.IdentificadorSessao, objInformacoesConexao.IpCliente);

            // Enumera os tipos de Conexão que podem ser feitas 
            switch (tipoApp)
            {
                // Caso de aplicativo Mit.Comp.Ballance, TESTES, E APLICATIVOS QUE UTILIZAM A NET.TCP
                case TipoAppEnum.BalancaTeste:
                case TipoAppEnum.Balanca:
                case TipoAppEnum.AppPlayerTeste:
                    break;
                case TipoAppEnum.AppPlayerComFarejador:
                    // Obtém o IP do cliente 
                    string ipCliente = objInformacoesConexao.IpCliente;

                    // Obtém os dados da conexão através do IP do Cliente
                    PainelComunicacao clientApp = this.clientAppDAO.RetornaPorIP(ipCliente);
                    // A missing record leaves the version null, and the check below treats that as
                    // a mismatch.
                    string versaoMitPlayer = clientApp != null ? clientApp.Versao : null;
                    string loja_ip = Constants.ProtocolHTTP + ipCliente;

                    // Obtém o documento que contém as informações do MIT Player no arquivo versao.xml
                    XmlHelper dadosVersao = Constants.ArquivoVersaoMITPlayer;
                    // Obtém a versão do MIT Player atualmente disponível no diretório da Central
                    string versaoMitPlayerCentral = dadosVersao.PegaValorNo(
                        Constants.ApplicationsXPath + TipoAppEnum.AppPlayerComFarejador.ToString()
                        + Constants.VersaoXPath);

                    // The comparison is ordinal and case-sensitive, so a stored 2.1.0 against a
                    // central 2.1.1, or an empty stored version, closes the connection.
                    if (clientApp == null || string.IsNullOrEmpty(versaoMitPlayer) ||
                        (!string.Equals(versaoMitPlayer, versaoMitPlayerCentral)))
                    {
                        Log.DebugFormat(Contexts.MITPlayer, "Client id # {0} desconectado pois versão {1} no banco de dados é diferente da versão {2} da pasta CentralFileSystem, " +
                            "verificar quando se tem mais de uma central no mesmo IIS.", 
                            objInformacoesConexao.IdentificadorSessao, versaoMitPlayer, versaoMitPlayerCentral);
                        // Encerra a conexão do MIT Player
                        this.FecharConexao();
                    }
                    else
                    {
                        // Atualiza as informações do MIT Player conectado
                        clientApp.DataConexao = DateTime.Now;
                        clientApp.LojaIP = loja_ip;
                        // Saves the new connection time and LojaIP. The same object then becomes
                        // ClientApplication, which later calls such as NotificarParaDownloadIp
                        // use.
                        this.clientAppDAO.Update(clientApp);

                        // Guarda o objeto resultante da atualização do MIT Player conectado na conversa do próprio 
                        // MIT Player para referenciá-lo futuramente.
                        ClientApplication = clientApp;
                    }
                    break;
            }
        }
    }
}
