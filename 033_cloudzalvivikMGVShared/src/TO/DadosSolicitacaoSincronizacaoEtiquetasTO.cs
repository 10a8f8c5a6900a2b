using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// One label of a label synchronization reply: its code, image text, update time and whether it is a derived label.
    /// </summary>
    public class DadosSolicitacaoSincronizacaoEtiquetasTO
    {
        public int CodigoEtiqueta { get; set; }

        public string ImagemEtiqueta { get; set; }

        public DateTime DataAtualizacao { get; set; }

        public bool EtiquetaDerivada { get; set; }
    }
}
