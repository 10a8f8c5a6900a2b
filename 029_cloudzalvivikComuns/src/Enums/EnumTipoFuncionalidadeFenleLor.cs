/*
 * FenleLor functionality kinds numbered 0 to 11. Desconhecido is 0, so it is also the default(T)
 * value.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoFuncionalidadeFenleLor
    {
        Desconhecido = 0,
        MenuPortal = 1,
        TelaAdministrativa = 2,
        AcaoAdministrativa = 3,
        TelaMinhaConta = 4,
        TelaManufatura = 5,
        API = 6,
        TelaEditorEtiquetas = 7,
        TelaIzix = 8,
        TelaEngenharia = 9,
        TelaAT = 10,
        TelaOTAs = 11
    }
}
