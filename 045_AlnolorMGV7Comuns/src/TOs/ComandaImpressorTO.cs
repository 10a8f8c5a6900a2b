/*
 * Gathers what a printed order slip needs: barcode, footer and header settings, minimum and buffet
 * values as text, product names, and tare and sequence-reset flags.
 */
using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class ComandaImpressorTO
    {
        public CodigoEANComandaImpressorTO CodigoBarras { get; set; }

        public RodapeImpressorTO Rodape { get; set; }

        public CabecalhoImpressorTO Cabecalho { get; set; }

        public string ValorMinimoComanda { get; set; }

        public string ValorLivreBuffet { get; set; }

        public List<string> NomesProdutos { get; set; }

        public bool ImprimirTara { get; set; }

        public bool ResetarSequencial { get; set; }
    }
}
