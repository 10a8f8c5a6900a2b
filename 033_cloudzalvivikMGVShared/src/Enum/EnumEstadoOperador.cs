/*
 * Lists operator states with implicit values 0 to 2, in declared order.
 */
namespace cloud.zalvivik.MGV.Shared.Enum;
public enum EnumEstadoOperador
{
    Excluido,
    SemBalanca,
    Logado
}
