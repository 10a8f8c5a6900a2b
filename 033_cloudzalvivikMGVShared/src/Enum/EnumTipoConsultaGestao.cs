/*
 * Lists management query kinds. Each member's tag equals its own value, and those values are the
 * same numbers EnumTipoConsulta uses for the matching members.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoConsultaGestao
    {
        [TraducaoTag(84205)]
        Todas = 84205,
        [TraducaoTag(8334)]
        Operadores = 8334,
        [TraducaoTag(8335)]
        ModoQuebra = 8335,
        [TraducaoTag(8336)]
        Validade = 8336,
        /// <summary>
        /// Because the numbers match, casting 84496 gives ModuloPesagem here and ModulosPesagem in
        /// EnumTipoConsulta.
        /// </summary>
        [TraducaoTag(84496)]
        ModuloPesagem = 84496,
    }
}
