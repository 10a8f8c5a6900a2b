/*
 * Maps label-printing options and label field identifiers to explicit numeric codes, each with a
 * Description. Several codes overlap: Primaria, PrimariaDerivacao and DerivadaOutraEtiqueta reuse
 * 0, 1 and 2. Those names therefore alias the printing options with the same values, and
 * Enum.ToString may return either name for such a value.
 */
using System.ComponentModel;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum DetalhesEtiquetaEnum
    {
        [Description("Não Imprime")]
        NaoImprime = 0,

        [Description("Imprime na 1a. etiqueta")]
        ImprimeEtiqueta1 = 1,

        /// <summary>
        /// Prints on the second label only.
        /// </summary>
        [Description("Imprime na 2a. etiqueta")]
        ImprimeEtiqueta2 = 2,

        /// <summary>
        /// 3 is the sum of the single-label values 1 and 2.
        /// </summary>
        [Description("Imprime nas duas etiquetas")]
        ImprimeDuasEtiquetas = 3,

        /// <summary>
        /// Same value as NaoImprime, so default(DetalhesEtiquetaEnum), which is 0, also equals
        /// Primaria, and comparisons cannot tell the two apart.
        /// </summary>
        [Description("Primária")]
        Primaria = 0,

        [Description("Primária com derivação")]
        PrimariaDerivacao = 1,

        [Description("Derivada de uma outra etiqueta")]
        DerivadaOutraEtiqueta = 2,
        /// <summary>
        /// Supplier lines take 39 to 43; Hora takes 44, and the Conservacao lines continue at 45.
        /// </summary>
        [Description("Fornecedor 1a. linha")]
        FornecedorLinha1 = 39,
        [Description("Fornecedor 2a. linha")]
        FornecedorLinha2 = 40,
        [Description("Fornecedor 3a. linha")]
        FornecedorLinha3 = 41,
        [Description("Fornecedor 4a. linha")]
        FornecedorLinha4 = 42,
        [Description("Fornecedor 5a. linha")]
        FornecedorLinha5 = 43,

        /// <summary>
        /// The Fracionador, CampoExtra1 and CampoExtra2 lines run contiguously from 66 to 74, three
        /// per group.
        /// </summary>
        [Description("Fracionador 1a. linha")]
        FracionadorLinha1 = 66,
        [Description("Fracionador 2a. linha")]
        FracionadorLinha2 = 67,
        [Description("Fracionador 3a. linha")]
        FracionadorLinha3 = 68,

        [Description("Conservação 1a. linha")]
        ConservacaoLinha1 = 45,
        [Description("Conservação 2a. linha")]
        ConservacaoLinha2 = 46,
        [Description("Conservação 3a. linha")]
        ConservacaoLinha3 = 47,

        [Description("Campo Extra 1 1a. linha")]
        CampoExtra1Linha1 = 69,
        [Description("Campo Extra 1 2a. linha")]
        CampoExtra1Linha2 = 70,
        [Description("Campo Extra 1 3a. linha")]
        CampoExtra1Linha3 = 71,

        [Description("Campo Extra 2 1a. linha")]
        CampoExtra2Linha1 = 72,
        [Description("Campo Extra 2 2a. linha")]
        CampoExtra2Linha2 = 73,
        [Description("Campo Extra 2 3a. linha")]
        CampoExtra2Linha3 = 74,

        [Description("Hora")]
        Hora = 44,
        [Description("Deopartamento")]
        Departamento = 6,
        [Description("Endereço da Balanca na Rede")]
        EnderecoBalanca = 4,
        [Description("Lote")]
        Lote = 17,
        [Description("Informação Nutricional")]
        InformacaoNutricional = 18,
    }
}
