using System;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Business contract for the lines of an advertising message.
    /// </summary>
    public interface IMensagemLinhaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        /// <summary>
        /// The line currently loaded.
        /// </summary>
        MensagemLinhaTO MensagemLinha { get; set; }
        /// <summary>
        /// When tbLinhaMsg is given, the lines come from that table instead of a fresh query.
        /// </summary>
        MensagemLinhaTO[] ConsultaPorCodMensagem(string codigoMsgPublicitaria, DataTable tbLinhaMsg = null);

        /// <summary>
        /// Metodo que faz a associacao entre os atributos e busca o ultimo codigo da tabela de mensagem
        /// </summary>
        /// <returns></returns>
        string RecuperaCodigo();
        /// <summary>
        /// Deletes every line of the message.
        /// </summary>
        void ExcluiTodasAsLinhas(int codigomensagem);
    }
}
