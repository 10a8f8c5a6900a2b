/*
 * Event callback for the MarkTraceV3 reader, passing the sender and a MarkTraceV3EventArgs
 * payload.
 */
namespace Alnolor.Componentes.Leitores.Tag.MarkTraceV3
{
    public delegate void MarkTraceV3EventHandler(object remetente, MarkTraceV3EventArgs argumentos);
}
