/*
 * Bundles a DadosLojaEBalanca and a DadosProtocoloTO into one object with two settable properties.
 */
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.GerenciadorWeb;

namespace GerenciadorWeb
{
    internal class DadosFilaLojaController
    {
        public DadosLojaEBalanca dadosLojaBalanca { get; set; }
        public DadosProtocoloTO dadosTcp { get; set; }
    }
}
