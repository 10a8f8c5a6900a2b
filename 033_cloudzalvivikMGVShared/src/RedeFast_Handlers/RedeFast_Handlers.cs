/*
 * Declares typed callbacks in the (sender, payload) shape of .NET event handlers, grouped by area:
 * message packets, scale events, data export, communication updates and scale labels. Each one
 * passes its own payload type instead of EventArgs, so a subscriber receives the specific message
 * without casting.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    //pacotes
    public delegate void PedidoHandler(Object sender, PedidoMessage e);
    public delegate void DebugHandler(Object sender, DebugMessage e);

    //balança
    public delegate void TransacaoBalancaHandler(Object sender, TransacaoBalanca e);
    /// <summary>
    /// Each scale delegate is bound to one payload type, so a method written for one scale
    /// notification cannot be attached where another is expected.
    /// </summary>
    public delegate void ItemAcumuladoBalancaHandler(Object sender, ItemAcumuladoBalanca e);
    public delegate void EstadoBalancaHandler(Object sender, EstadoBalanca e);
    public delegate void LogComunicacaoHandler(Object sender, LogComunicacao e);
    public delegate void CapturaZeroBalancaHandler(Object sender, CapturaZeroBalanca e);
    public delegate void SobrecargaBalancaHandler(Object sender, SobrecargaBalanca e);

    //exportação
    public delegate void ExportaDadosHandler(Object sender, DadosExportacao e);

    //comunicação
    public delegate void AtualizacaoComunicacaoHandler(Object sender, AtualizacaoComunicacao e);

    //etiqueta
    public delegate void EtiquetaBalancaHandler(Object sender, EtiquetaBalanca e);
}
