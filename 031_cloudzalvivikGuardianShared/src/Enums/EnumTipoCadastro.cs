/*
 * Kinds of registry record, with None = 0 as the default and explicit values 1 to 10 for the real
 * kinds.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumTipoCadastro
    {
        None = 0,

        Transportadora = 1,

        Emissor = 2,

        Item = 3,

        Motorista = 4,

        Fluxo = 5,

        ConfiguracaoOperacao = 6,

        Fila = 7,

        ConfiguracaoGeral = 8,

        CfgOperacaoCompativelAutorizacaoAgendamento = 9,

        PontoControle = 10

    }
}
