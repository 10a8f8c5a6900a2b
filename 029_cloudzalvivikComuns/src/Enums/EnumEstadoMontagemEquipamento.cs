/*
 * Assembly states at consecutive fixed values 6832–6834, with AguardandoNS between EmMontagem and
 * Montado.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumEstadoMontagemEquipamento
    {
        EmMontagem = 6832,
        AguardandoNS = 6833,
        Montado = 6834,
    }
}
