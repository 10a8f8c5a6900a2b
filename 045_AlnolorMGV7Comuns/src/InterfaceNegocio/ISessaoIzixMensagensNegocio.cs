/*
 * Stores and retrieves Izix session messages: listing by conversation GUID, fetching messages not
 * yet sent to the cloud, a parameterless store call, and rating a message.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ISessaoIzixMensagensNegocio : IAbstractNegocio
    {
        SessaoIzixMensagensTO FSessaoIzixMensagemTO { get; set; }
        /// <summary>
        /// mensagensUsuario defaults to true; in AvaliarMensagem the rating is a nullable bool.
        /// </summary>
        List<SessaoIzixMensagensTO> SelecionaPorGuidConversa(string guidConversa, bool mensagensUsuario = true);
        List<SessaoIzixMensagensTO> SelecionaMensagensNaoEnviadasParaCloud(int limiteDados = 50);
        void ArmazenarMensagemSessao();
        void AvaliarMensagem(string idMensagem, bool? avaliacao, string motivo, string feedback);
    }
}
