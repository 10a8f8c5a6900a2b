/*
 * Defines how an item's description is laid out, defaulting to one line. Only the first two
 * members have a translation key and display text.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Values are line counts: 1 line holds 25 characters, 2 lines hold 50.
    /// </summary>
    [DefaultValue(UmaLinha)]
    public enum TipoDescritivoItemEnum
    {
        [TraducaoTag(3072)]
        [Description("1 linha (25 caracteres)XX")]
        UmaLinha = 1,

        [TraducaoTag(3073)]
        [Description("2 linhas (50 caracteres)XX")]
        DuasLinhas = 2,
        /// <summary>
        /// Implicit values follow DuasLinhas: this member is 3 and Etiqueta is 7.
        /// </summary>
        PLUSemEANComFimLinha_TecladoReduzido,
        PLUSemEANSemFimLinha_TecladoReduzido,
        DescritivoCompleto,
        DescritivoAdicional,
        Etiqueta,
    }
}
