/*
 * Plain holder for one label's code, its image as a string and its last update time.
 */
using Alnolor.MGV7.Comuns;
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class DadosSolicitacaoSincronizacaoEtiquetasTO
    {
        public int CodigoEtiqueta { get; set; }

        public string ImagemEtiqueta { get; set; }

        public DateTime DataAtualizacao { get; set; }
    }


}
