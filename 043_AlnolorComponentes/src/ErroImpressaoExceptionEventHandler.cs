/*
 * Delegate type for handlers taking a sender and an ErroImpressaoExcexaoEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void ErroImpressaoExcecaoEventHandler(object sender, ErroImpressaoExcexaoEventArgs e);
