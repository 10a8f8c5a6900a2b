/*
 * Kinds of import result output (debug log, duplicate records, import log) with fixed,
 * non-contiguous numeric codes.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoRetornoImportacao
    {
        LogDebug = 76,
        RegistrosDuplicados = 68,
        LogImportacao = 73
    }
}
