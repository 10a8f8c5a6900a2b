/*
 * Numbers the plano-fundo presentation choices 0 to 5 in order; Centralizado (0) and Centralizada
 * (2) are separate values, and only the first two carry attributes.
 */
using Alnolor.Componentes.Atributos;
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

[DefaultValue(ApresentacaoPlanoFundoEnum.Centralizado)]
public enum ApresentacaoPlanoFundoEnum
{
    [TraducaoTag(1153)]
    [Description("CentralizadoXX")]
    Centralizado,
    [TraducaoTag(1154)]
    [Description("AmpliadoXX")]
    Ampliado,
        Centralizada,
        Alongada,
        Ampliada,
        PlanoFundoLheEtiqueta,
    }
