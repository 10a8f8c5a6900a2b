/*
 * Declares firmware update requests held as SolicitacaoUpdateTO: insert, update and list them,
 * list monitorings as objects, and fetch software by a CRC string.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAtualizacaoFirmwareNegocio : IAbstractNegocio, IInformacoesEntidade
    {
        SolicitacaoUpdateTO solicitacaoUpdateTO { get; set; }
        void InserePedidoAtualizacao(SolicitacaoUpdateTO solicitacao);
        void AtualizaPedidoUpdateFirmware(SolicitacaoUpdateTO solicitacao);
        List<object> ConsultaMonitoramentos();
        List<SolicitacaoUpdateTO> ConsultaPedidosAtualizacao();
        /// <summary>
        /// Returns object, so callers cast the result to the type they expect.
        /// </summary>
        object ObtemSoftwareDoBancoInterface(string cRC);
    }
}
