/*
 * Callback for a received message; its sequence number is nullable, so a message can arrive
 * without one.
 */
using Alnolor.Componentes.WIM.TSR4000.Enum;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void DadoRecebidoEventHandler(EnumTSR4000TipoMensagem tipoMensagem, int? sequencialMensagem, string mensagem);
}
