/*
 * Holds per-instance state and calls shared by the communication servers: the player record
 * accepted by a subclass's IniciaOperacao, a reusable status object, download requests and scale
 * opcodes.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Alnolor.MIT.Comuns.Interfaces;
using Alnolor.MIT.Comuns.Enumerates;
using System.ServiceModel.Description;
using Alnolor.MIT.Player.Enumerates;

namespace Alnolor.MIT.Comuns.Implementation
{
    public abstract partial class ServidorDeComunicacaoBase<T> : IDisposable
    {
        #region [ Atributes ]

        /// <summary>
        /// Null until a subclass's IniciaOperacao accepts a player; NotificarParaDownloadIp passes
        /// it on unchecked.
        /// </summary>
        protected PainelComunicacao ClientApplication;

        protected StatusPlayer _status;

        public static bool ReiniciandoBalanca { get; set; }

        #endregion

        #region [ Constructor and Initialize ]
        public ServidorDeComunicacaoBase()
        {
            _status = new StatusPlayer();
        }

        #endregion

        public abstract void IniciaOperacao(TipoAppEnum tipoApp);   
 
        #region [ PlayerFileService ]

        public void NotificarParaDownloadIp()
        {
            IServidorDeArquivosAppPlayer servidor = OperationContext.Current.GetCallbackChannel<IServidorDeArquivosAppPlayer>();

            Log.InfoFormat(Contexts.ServidorDeComunicacao, "Cliente {0} está solicitando tarefas na pasta downloads.", OperationContext.Current.SessionId);

            // Builds download instructions for ClientApplication, with both flags true, and sends
            // them on the caller's callback.
            FileMetadata info = new FileMetadata
            {
                Arquivos = BuscaItem.InstrucoesPara(ClientApplication, TipoComunicacao.ServicoDeArquivos, true, true).ToList()
            };

            servidor.Solicitacao(info);

        }

        public void LimpaFilaDownloads()
        {
            ServidorDeArquivos.LimpaFilaDownloads();
        }

        #endregion

        #region [ PlayerBalanceService ]
        public void EnviaOpcode(int opcode)
        {
            try
            {
                // The int is cast without a range check, so 9 becomes an unnamed OpcodeBalanca.
                // Any exception is logged and swallowed.
                BroadcasterDeComunicacao.ObterInstancia().Despacha((OpcodeBalanca)opcode);
            }
            catch (Exception er)
            {
                Log.Error(Contexts.ServidorDeComunicacao, er.Message);
            }

        }
        #endregion
    }
}
