/*
 * Analysis periods numbered 1 to 4. Each one has a TraducaoTag so LeitorAtributo can resolve its
 * translation.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumPeriodoAnalise
    {
        [TraducaoTag(973)] Hora = 1,
        [TraducaoTag(974)] Dia = 2,
        [TraducaoTag(975)] Mes = 3,
        [TraducaoTag(976)] Ano = 4
    }
}
