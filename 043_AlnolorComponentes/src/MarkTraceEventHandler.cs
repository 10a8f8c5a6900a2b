/*
 * Delegate type for handlers taking a sender and a MarkTraceEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void MarkTraceEventHandler(object sender, MarkTraceEventArgs e);
