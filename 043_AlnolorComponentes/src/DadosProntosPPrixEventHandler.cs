/*
 * Delegate type for handlers taking a sender and a DadosSaidaPPrixEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void DadosProntosPPrixEventHandler(object sender, DadosSaidaPPrixEventArgs e);
