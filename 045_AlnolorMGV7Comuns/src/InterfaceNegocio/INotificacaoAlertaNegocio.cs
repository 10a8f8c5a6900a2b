using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for alert notifications.
    /// </summary>
    public interface INotificacaoAlertaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades
        
        /// <summary>
        /// Read-only: callers cannot replace the current notification through this contract.
        /// </summary>
        NotificacaoAlertaTO NotificacaoAlertaTO { get; }

        #endregion

        #region Metodos

        /// <summary>
        /// Returns typed notification transfer objects rather than the generic AbstractTO list.
        /// </summary>
        List<NotificacaoAlertaTO> SelecionaNotificacoesNaoLidos();

        /// <summary>
        /// Marca como lido um notificacao no banco
        /// </summary>
        /// <param name="codigo">Código da notificação que deve ser marcada com lida. </param>
        void DefineAlertaLido(int codigo);

        /// <summary>
        /// Inseri uma nova notificação no banco de dados
        /// </summary>
        /// <param name="texto"> Texto da notificação (title + inforChave) String(128). </param>
        /// <param name="emissor">  Emissora da Notificação. </param>
        /// <param name="criticidade">  EnumCriticidadeNotificacaoAlerta. </param>
        /// <param name="categoria">  EnumCategoriaNotificacaoAlerta. </param>
        bool InseriNovaNotificacao(string texto, string emissor, CriticidadeNotificacaoAlertaEnum criticidade, CategoriaNotificacaoAlertaEnum categoria); 
        
        /// <summary>
        /// Verifica existencia de alguma notificacao não lida
        /// </summary>
        bool VerificaExistenciaDeNotificacaoNaoLida();

        /// <summary>
        /// Marca todas as notificacoes como fora marcadas como lidas
        /// </summary>
        void MarcaTodosComoLido();

        #endregion
    }
}
