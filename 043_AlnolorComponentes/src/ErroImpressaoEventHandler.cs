/*
 * Delegate type for handlers taking a sender and an ErroImpressaoEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void ErroImpressaoEventHandler(object sender, ErroImpressaoEventArgs e);
