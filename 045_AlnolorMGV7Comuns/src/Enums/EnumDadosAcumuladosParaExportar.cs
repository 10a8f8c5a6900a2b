/*
 * Kinds of accumulated data for export. Only the first seven members carry a TraducaoTag.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumDadosAcumuladosParaExportar
    {
        [Alnolor.Componentes.Atributos.TraducaoTag(114003)]
        PeformanceDeVendas,
        
        [Alnolor.Componentes.Atributos.TraducaoTag(114038)]
        Transacoes,
        
        [Alnolor.Componentes.Atributos.TraducaoTag(114026)]
        EtiquetasImpressas,
        
        [Alnolor.Componentes.Atributos.TraducaoTag(114052)]
        Sobrecarga,
        
        /// <summary>
        /// The explicit 5 leaves 4 with no member, so ModoQuebra is 6 and the untagged members
        /// after TransacoesCanceladas run 8 to 12.
        /// </summary>
        [Alnolor.Componentes.Atributos.TraducaoTag(114139)]
        TransaçõesPorOperador = 5, 
        
        [Alnolor.Componentes.Atributos.TraducaoTag(114143)]
        ModoQuebra,

        [Alnolor.Componentes.Atributos.TraducaoTag(114600)]
        TransacoesCanceladas,
        PerformanceVendas,
        ControleSobrecarga,
        TransacaoOperador,
        MidiaEVerba,
        ConsultorPromotor,
    }
}
