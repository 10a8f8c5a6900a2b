/*
 * Enumerates accumulated-data kinds for export, numbered 0 to 3, then from 5 onward.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum EnumDadosAcumuladosParaExportar
    {
        [TraducaoTag(114003)]
        PeformanceDeVendas,

        [TraducaoTag(114038)]
        Transacoes,

        [TraducaoTag(114026)]
        EtiquetasImpressas,

        [TraducaoTag(114052)]
        Sobrecarga,

        /// <summary>
        /// The explicit 5 skips 4, so ModoQuebra becomes 6 and TransacoesCanceladas 7.
        /// </summary>
        [TraducaoTag(114139)]
        TransaçõesPorOperador = 5,

        [TraducaoTag(114143)]
        ModoQuebra,

        [TraducaoTag(114600)]
        TransacoesCanceladas
    }
}
