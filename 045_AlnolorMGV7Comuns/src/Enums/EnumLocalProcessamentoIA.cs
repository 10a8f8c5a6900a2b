/*
 * DefaultValue names Balanca (0). ProcessaNoWM, at 2, has no tag or Description.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(Balanca)]
    public enum EnumLocalProcessamentoIA
    {
        [Alnolor.Componentes.Atributos.TraducaoTag(027544)]
        [Description("BalançaXX")]
        Balanca,

        [Alnolor.Componentes.Atributos.TraducaoTag(027545)]
        [Description("Servidor MGVXX")]
        ServidorMGV,
        ProcessaNoWM
    }
}
