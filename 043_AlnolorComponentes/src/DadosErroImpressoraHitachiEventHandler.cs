/*
 * Delegate type for handlers taking a sender and a DadosErroImpressoraHitachiArgs.
 */
namespace Alnolor.Componentes;

public delegate void DadosErroImpressoraHitachiEventHandler(object sender, DadosErroImpressoraHitachiArgs e);
