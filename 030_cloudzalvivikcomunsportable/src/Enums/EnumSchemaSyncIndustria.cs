/*
 * Industry-sync schemas with explicit values starting at 1, so 0 names none.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumSchemaSyncIndustria
    {
        CPM = 1,
        MGDLC = 2
    }
}
