/*
 * Lists the states a MGV backup can be in, from Pendente through the restore outcomes to Excluido.
 * Each member is tagged with a TraducaoTag number and a Description text.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values start at 1, so default(EnumStatusBackupMGV), which is 0, matches no named member, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum EnumStatusBackupMGV
    {
        [TraducaoTag(125370), Description("PendenteXX")]
        Pendente = 1,

        [TraducaoTag(125371), Description("ProcessandoXX")]
        Processando = 2,

        [TraducaoTag(125357), Description("Realizado com SucessoXX")]
        RealizadoSucesso = 3,

        [TraducaoTag(125358), Description("Realizado com FalhaXX")]
        RealizadoFalha = 4,

        [TraducaoTag(125361), Description("Sendo RestauradoXX")]
        SendoRestaurado = 5,

        [TraducaoTag(125360), Description("Restaurado com SucessoXX")]
        RestauradoSucesso = 6,

        [TraducaoTag(125369), Description("Restaurado com FalhaXX")]
        RestauradoFalha = 7,

        [TraducaoTag(125359), Description("Restaurado ParcialmenteXX")]
        RestauradoParcial = 8,

        [TraducaoTag(125372), Description("ExcluídoXX")]
        Excluido = 9
    }
}
