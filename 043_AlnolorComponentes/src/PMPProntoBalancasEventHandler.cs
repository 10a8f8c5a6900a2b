/*
 * Delegate type for handlers taking a sender and a PMPProntoArgs.
 */
namespace Alnolor.Componentes;

public delegate void PMPProntoBalancasEventHandler(object sender, PMPProntoArgs e);
