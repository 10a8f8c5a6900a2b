/*
 * Delegate type for handlers taking a sender and a DadosProntosPTOLEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void DadosProntosPTOLEventHandler(object sender, DadosProntosPTOLEventArgs e);
