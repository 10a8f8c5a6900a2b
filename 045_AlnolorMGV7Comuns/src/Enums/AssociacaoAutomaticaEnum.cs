/*
 * Numbers fourteen choices 0 to 13 in order; DefaultValue names NAO (1), yet a zero-initialized
 * field holds SIM, since DefaultValueAttribute assigns nothing by itself.
 */
using Alnolor.Componentes.Atributos;
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

[DefaultValue(AssociacaoAutomaticaEnum.NAO)]
public enum AssociacaoAutomaticaEnum
{
    [Description("SimXX")]
    [TraducaoTag(106010)]
    SIM,
    [Description("NãoXX")]
    [TraducaoTag(106011)]
    NAO,
    [Description("SimulaçãoXX")]
    [TraducaoTag(106012)]
    SIMULACAO,
        Modelo,
        NaoAssociar,
        BALANCAMGV3,
        MGV,
        /// <summary>
        /// Nao is 7, distinct from NAO (1).
        /// </summary>
        Nao,
        TodosItensComDescricoesPersonalizadas,
        Ativada,
        desassociarTodas,
        TIPOENTIDADES,
        Utilizada,
        NENHUMA,
    }
