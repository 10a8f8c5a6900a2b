/*
 * A three-way answer stored as -1, 0 and 1, each with a Description and a TraducaoTag, followed by
 * members without attributes.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum PossuiInformacaoEnum : int
    {
        [Description("Irrelevante")]
        [TraducaoTag(119100)]
        Irrelevante = -1,

        [Description("Não")]
        [TraducaoTag(119101)]
        Nao = 0,

        [Description("Sim")]
        [TraducaoTag(119102)]
        Sim = 1,
        /// <summary>
        /// These count on from Sim's 1, so DesconsiderarOpcao is 2 and NaoPossui is 5.
        /// </summary>
        DesconsiderarOpcao,
        NaoAplicavel,
        Possui,
        NaoPossui,
    }
}
