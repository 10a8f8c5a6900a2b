/*
 * Lists three sizes, each with a TraducaoTag number and a Description text; the values skip 2, so
 * Reduzidissima is stored as 3.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TamanhoINEnum : int
    { 
        [TraducaoTag(115080)]
        [Description("Normal")]
        Normal = 0,
        [TraducaoTag(115081)]
        [Description("Reduzida")]
        Reduzida = 1,
        [TraducaoTag(115082)]
        [Description("Reduzidíssima")]
        Reduzidissima = 3
    }
}
