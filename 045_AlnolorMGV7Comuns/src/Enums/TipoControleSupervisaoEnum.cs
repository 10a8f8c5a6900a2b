/*
 * Lists supervision control modes numbered from 1 up. No member is 0, the value of
 * default(TipoControleSupervisaoEnum), and DefaultValue names LiberacaoGeral (1). The unattributed
 * members run from 3 to 7.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(LiberacaoGeral)]
    public enum TipoControleSupervisaoEnum
    {
        [TraducaoTag(3070)]
        [Description("Liberação geralXX")]
        LiberacaoGeral = 1,

        [TraducaoTag(3071)]
        [Description("Liberação por senhaXX")]
        LiberacaoPorSenha = 2,
        ConferenciaVolume,
        Check,
        PreTara,
        CONTROLADO_SUPERVISAO_TECLADO_1_3,
        CONTROLADO_SUPERVISAO_TECLADO_2_3,
    }
}
