using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Formularios.Comuns.Etiqueta
{
    /// <summary>
    /// Tipo do código de barras dos campos de etiqueta (CFC_TIPO_CODIGO_BARRAS) que a pesquisa
    /// avançada filtra. EAN-13 e EAN-8 têm os códigos e tags do cadastro de campos (0 e 2);
    /// Nenhum e ISBN seguem os códigos desse cadastro (0 a 7) e não têm texto traduzido conhecido.
    /// </summary>
    public enum TipoCodBarraCampoEtiqEnum
    {
        [Description("Código de barras EAN-13")]
        [TraducaoTag(115137)]
        EAN13 = 0,
        [Description("Código de barras EAN-8")]
        [TraducaoTag(115139)]
        EAN8 = 2,
        [Description("Nenhum")]
        [TraducaoTag(0)]
        Nenhum = 8,
        [Description("ISBN")]
        [TraducaoTag(0)]
        ISBN = 9
    }

    /// <summary>
    /// Larguras de etiqueta da balança, em milímetros (o valor de cada membro).
    /// </summary>
    public enum LarguraEtqEnum
    {
        [TraducaoTag(5163)]
        sessentamm = 60,
        [TraducaoTag(5164)]
        quarentamm = 40,
        [TraducaoTag(5165)]
        trintamm = 30
    }
}
