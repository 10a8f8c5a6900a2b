/*
 * Four distinct compression levels, traced as nenhuma 0, baixa 0+2 = 2, media 2+3 = 5 and alta 5+4
 * = 9. Every other member is an alias of one of these.
 */
namespace Alnolor.Componentes.Enum;

public enum CompactacaoEnum
{
    nenhuma = 0,
    baixa = CompactacaoEnum.nenhuma + 2,
    media = CompactacaoEnum.baixa + 3,
    alta = CompactacaoEnum.media + 4,
    /// <summary>
    /// Aliases share values, so converting 5 back to text may yield any of its names, and a switch
    /// cannot have two aliases of one value as cases.
    /// </summary>
    Normal = CompactacaoEnum.media,
    Nenhuma = CompactacaoEnum.nenhuma,
    Nenhum = CompactacaoEnum.nenhuma,
    Rapida = CompactacaoEnum.baixa,
    Melhor = CompactacaoEnum.baixa,
    Media = CompactacaoEnum.media,
    Otima = CompactacaoEnum.media,
    MuitoRapida = CompactacaoEnum.baixa,
    Maxima = CompactacaoEnum.alta,
    Maximo = CompactacaoEnum.alta,
    Nivel9 = CompactacaoEnum.alta,
    ZIPMaxima = CompactacaoEnum.alta,
    Comp9 = CompactacaoEnum.alta,
    DEFAULT = CompactacaoEnum.media,
    ZipNormal = CompactacaoEnum.media,
}
