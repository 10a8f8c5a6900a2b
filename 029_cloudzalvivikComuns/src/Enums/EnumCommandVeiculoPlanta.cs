/*
 * Update commands for a vehicle at the plant, numbered 1 to 4. There is no zero member, so the
 * default value matches none of them.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCommandVeiculoPlanta
    {
        CommandAtualizacaoGuardianFacil = 1,
        CommandAtualizacaoGuardian = 2,
        CommandAtualizacaoGuardianFila = 3,
        CommandAtualizacaoGuardianPatio = 4
    }
}
