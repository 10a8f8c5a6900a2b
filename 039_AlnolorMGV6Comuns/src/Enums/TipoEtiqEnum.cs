/*
 * Names three kinds of label: primary without derivation (0), primary with derivation (1), and
 * derived from another label (2).
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoEtiqEnum
    {
        [Description("Primária - Sem derivação")]
        [TraducaoTag(115065)]
        SemDerivacao = 0,

        [Description("Primária - Com derivação")]
        [TraducaoTag(115066)]
        ComDerivacao = 1,

        [Description("Derivada da Etiqueta:")]
        [TraducaoTag(115067)]
        DerivadaDaEtiqueta = 2
    }
}
