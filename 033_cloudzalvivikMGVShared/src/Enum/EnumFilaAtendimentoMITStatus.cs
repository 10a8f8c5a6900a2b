/*
 * Lists queue-service status events, numbered 0 to 5, with no descriptions or tags.
 */
namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumFilaAtendimentoMITStatus
{
    CriacaoSenha = 0,

    AtualizacaoPosFila = 1,

    Incerto = 2,

    Desistencia = 3,

    Atraso = 4,

    Adiantado = 5,
}
