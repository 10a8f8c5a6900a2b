/*
 * A region of a grade. T holds its bound content and W that content's items. ConteudosPermitidos
 * lists the TipoConteudoLight kinds it accepts, and EditavelPeloUsuario is read-only.
 */
using Alnolor.MIT.Comuns.GradeLight;

namespace Alnolor.MIT.Comuns.Interfaces
{
    public interface IRegiao<T, W>
        where T : IDadosAssociadosRegiao<W>
        where W : IConteudoCustomizado
    {
        string Descricao { get; set; }

        bool PreenchimentoObrigatorio { get; set; }

        TipoConteudoLight[] ConteudosPermitidos { get; set; }

        int OrdemDesenho { get; set; }

        T DadosConteudoAssociado { get; set; }

        float FatorDeAnimacao { get; set; }

        bool EmAnimacao { get; set; }

        bool EditavelPeloUsuario { get; }

        bool Espelhada { get; set; }
    }
}
