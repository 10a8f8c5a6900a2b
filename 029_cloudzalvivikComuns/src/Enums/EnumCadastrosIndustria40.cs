/*
 * Industria40 registration screens in the 5000 block, with sparse values: 5000, 5005, 5008 and
 * 5020 to 5024.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCadastrosIndustria40
    {
        Indicador = 5000,
        CadastroTI = 5005,
        Cabecalho = 5008,
        UnidadeMedida = 5020,
        Operador = 5021,
        Setor = 5022,
        Lote = 5023,
        Item = 5024,
    }
}
