/*
 * Collects label detail codes from several numbering schemes in one enum, so values repeat: the
 * printing choices 0 to 3 overlap the derivation kinds 0 to 2, and later implicit members collide
 * with the Fornecedor lines. Equal values compare equal whatever name was written.
 */
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum DetalhesEtiquetaEnum
{
    [Description("Não Imprime")]
    NaoImprime = 0,
    [Description("Imprime na 1a. etiqueta")]
    ImprimeEtiqueta1 = 1,
    [Description("Imprime na 2a. etiqueta")]
    ImprimeEtiqueta2 = 2,
    [Description("Imprime nas duas etiquetas")]
    ImprimeDuasEtiquetas = 3,
    /// <summary>
    /// Primaria, PrimariaDerivacao and DerivadaOutraEtiqueta restart at 0, equal to NaoImprime,
    /// ImprimeEtiqueta1 and ImprimeEtiqueta2.
    /// </summary>
    [Description("Primária")]
    Primaria = 0,
    [Description("Primária com derivação")]
    PrimariaDerivacao = 1,
    [Description("Derivada de uma outra etiqueta")]
    DerivadaOutraEtiqueta = 2,
    /// <summary>
    /// Explicit line codes group by field but not in declaration order: Fornecedor 39 to 43,
    /// Conservacao 45 to 47, Fracionador 66 to 68, CampoExtra 69 to 74, with Hora at 44.
    /// </summary>
    [Description("Fornecedor 1a. linha")]
    FornecedorLinha1 = 39, // 0x00000027
    [Description("Fornecedor 2a. linha")]
    FornecedorLinha2 = 40, // 0x00000028
    [Description("Fornecedor 3a. linha")]
    FornecedorLinha3 = 41, // 0x00000029
    [Description("Fornecedor 4a. linha")]
    FornecedorLinha4 = 42, // 0x0000002A
    [Description("Fornecedor 5a. linha")]
    FornecedorLinha5 = 43, // 0x0000002B
    [Description("Fracionador 1a. linha")]
    FracionadorLinha1 = 66, // 0x00000042
    [Description("Fracionador 2a. linha")]
    FracionadorLinha2 = 67, // 0x00000043
    [Description("Fracionador 3a. linha")]
    FracionadorLinha3 = 68, // 0x00000044
    [Description("Conservação 1a. linha")]
    ConservacaoLinha1 = 45, // 0x0000002D
    [Description("Conservação 2a. linha")]
    ConservacaoLinha2 = 46, // 0x0000002E
    [Description("Conservação 3a. linha")]
    ConservacaoLinha3 = 47, // 0x0000002F
    [Description("Campo Extra 1 1a. linha")]
    CampoExtra1Linha1 = 69, // 0x00000045
    [Description("Campo Extra 1 2a. linha")]
    CampoExtra1Linha2 = 70, // 0x00000046
    [Description("Campo Extra 1 3a. linha")]
    CampoExtra1Linha3 = 71, // 0x00000047
    [Description("Campo Extra 2 1a. linha")]
    CampoExtra2Linha1 = 72, // 0x00000048
    [Description("Campo Extra 2 2a. linha")]
    CampoExtra2Linha2 = 73, // 0x00000049
    [Description("Campo Extra 2 3a. linha")]
    CampoExtra2Linha3 = 74, // 0x0000004A
    [Description("Hora")]
    Hora = 44, // 0x0000002C
    /// <summary>
    /// Departamento (6), EnderecoBalanca (4), Lote (17) and InformacaoNutricional (18) fall below
    /// the line codes.
    /// </summary>
    [Description("Deopartamento")]
    Departamento = 6,
    [Description("Endereço da Balanca na Rede")]
    EnderecoBalanca = 4,
    [Description("Lote")]
    Lote = 17, // 0x00000011
    [Description("Informação Nutricional")]
    InformacaoNutricional = 18, // 0x00000012,
        /// <summary>
        /// Members from here take implicit values counting on from 18: Derivacao is 19 and
        /// Conservacao3 is 41, so Conservacao, Conservacao2 and Conservacao3 equal FornecedorLinha1
        /// to FornecedorLinha3 (39 to 41).
        /// </summary>
        Derivacao,
        ImprimeHora,
        ImprimeDepartamento,
        ImprimeEndereco,
        ImprimeLote,
        PossuiInfoNutricional,
        Fornecedor,
        Fornecedor2,
        Fornecedor3,
        Fornecedor4,
        Fornecedor5,
        Fracionador,
        Fracionador2,
        Fracionador3,
        CampoExtra1,
        CampoExtra12,
        CampoExtra13,
        CampoExtra2,
        CampoExtra22,
        CampoExtra23,
        Conservacao,
        Conservacao2,
        Conservacao3,
    }
