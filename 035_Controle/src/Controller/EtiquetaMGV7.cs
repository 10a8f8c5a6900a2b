/*
 * Pairs an MGV7 etiqueta code with the AcaoAtualizacao value for it.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Controle.Controller
{
    public class EtiquetaMGV7
    {

        public int CodigoEtiquetaMGV7 { get ; set; }
        public AcaoAtualizacaoEtiquetaEnum AcaoAtualizacao { get; set; }
      
    }
}
