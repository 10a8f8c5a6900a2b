/*
 * Delegate type for handlers taking a sender and a MarkTraceV2EventArgs.
 */
namespace Alnolor.Componentes;

public delegate void MarkTraceV2EventHandler(object sender, MarkTraceV2EventArgs e);
