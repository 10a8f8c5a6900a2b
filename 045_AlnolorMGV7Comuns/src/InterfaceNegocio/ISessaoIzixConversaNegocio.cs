/*
 * Manages Izix conversation sessions: a session is looked up by user identifier and label codes,
 * sessions are created, updated or deactivated by GUID, and a batch of conversations not yet sent
 * to the cloud is fetched.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ISessaoIzixConversaNegocio : IAbstractNegocio
    {
        SessaoIzixConversaTO FSessaoIzixConversaTO { get; set; }
        SessaoIzixConversaTO SelecionaPorIdentificadorUsuario(string guidUsuario, List<int> rotulos);
        /// <summary>
        /// limiteDados defaults to 50 when omitted.
        /// </summary>
        List<SessaoIzixConversaTO> SelecionaConversasNaoEnviadasParaCloud(int limiteDados = 50);
        string CriarSessaoUsuario(string usuarioLogado, List<int> rotulos);
        SessaoIzixConversaTO CriarNovaSessaoIzix(string identificadorUsuario, string sessionId, List<int> rotulos);
        void AtualizarSessao(SessaoIzixConversaTO sessao);
        void DesativarConversa(string guidConversa);
    }
}
