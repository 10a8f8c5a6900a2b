/*
 * Content bound to one area, keyed by IdentificadorArea, with a list of customized items of type
 * T.
 */
using System.Collections.Generic;

namespace Alnolor.MIT.Comuns.Interfaces
{
    public interface IDadosAssociadosRegiao<T> where T : IConteudoCustomizado
    {
        int IdentificadorArea { get; set; }

        int TipoConteudo { get; set; }

        int SequencialConteudo { get; set; }

        string DescricaoConteudo { get; set; }

        List<T> ConteudoCustomizado { get; set; }
    }
}
