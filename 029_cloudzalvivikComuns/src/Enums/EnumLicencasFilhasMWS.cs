/*
 * Five child license codes, 7000 to 7004. Inventario and Enderecamento here differ from the same
 * names in EnumFuncionalidadesPerpetuasMWS, which use 3002 and 3003.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumLicencasFilhasMWS : int
    {
		WebService = 7000,
        MIELabelEasy = 7001,
        MIEPro = 7002,
        Inventario = 7003,
        Enderecamento = 7004
    }
}
