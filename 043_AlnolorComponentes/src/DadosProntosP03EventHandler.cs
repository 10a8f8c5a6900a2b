/*
 * Delegate type for handlers taking a sender and a DadosProntosP03EventArgs.
 */
namespace Alnolor.Componentes;

public delegate void DadosProntosP03EventHandler(object sender, DadosProntosP03EventArgs e);
