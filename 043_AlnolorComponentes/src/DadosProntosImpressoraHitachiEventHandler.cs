/*
 * Delegate type for handlers taking a sender and a DadosSaidaImpressoraHitachiArgs.
 */
namespace Alnolor.Componentes;

public delegate void DadosProntosImpressoraHitachiEventHandler(object sender, DadosSaidaImpressoraHitachiArgs e);
