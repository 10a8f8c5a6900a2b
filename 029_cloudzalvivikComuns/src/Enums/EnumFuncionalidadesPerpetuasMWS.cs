/*
 * Five int codes, 3002 to 3006, with no attributes; they don't overlap the 3010 to 3013 codes of
 * EnumFuncionalidadesFluxosMWS.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFuncionalidadesPerpetuasMWS
    {
        Inventario = 3002,
        Enderecamento = 3003,
        MOV10 = 3004,
        MOV20 = 3005,
        MOV30 = 3006,
    }
}
