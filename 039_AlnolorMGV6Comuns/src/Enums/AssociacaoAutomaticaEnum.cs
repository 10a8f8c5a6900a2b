/*
 * Enumerates automatic-association modes numbered from zero; the DefaultValue is NAO, value 1, so
 * it differs from the zero value SIM.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    [DefaultValue(AssociacaoAutomaticaEnum.NAO)]
    public enum AssociacaoAutomaticaEnum
    {
        [TraducaoTag(106010)]
        [Description("SimXX")]
        SIM,
        [TraducaoTag(106011)]
        [Description("NãoXX")]
        NAO,
        [TraducaoTag(106012)]
        [Description("SimulaçãoXX")]
        SIMULACAO,
        /// <summary>
        /// This and the following members, values 3 to 8, carry no TraducaoTag or Description.
        /// </summary>
        AssociacaoDesassociacaoManual,
        AutomaticoDeptoImagemBalanca,
        AssociacaoAutomatica,
        Automatica_Departamentos,
        Desativado,
        SomenteIndividuais,
    }

}
