/*
 * Stages of a vehicle in the plant, numbered from 1 so a default 0 maps to no member; CheckInApp =
 * 6 comes after Saida, not beside CheckIn.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumSituacaoVeiculoPlanta
    {
        [Description("Pré-Cadastro")]
        PreCadastro = 1,

        [Description("CheckIn")]
        CheckIn = 2,

        [Description("Fila")]
        Fila = 3,

        [Description("Operação")]
        Operacao = 4,

        [Description("Saída")]
        Saida = 5,

        [Description("CheckInApp")]
        CheckInApp = 6
    }
}
