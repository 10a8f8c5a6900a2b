using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;


namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values are sparse, so an integer read from storage may match no member: casting 151 gives an
    /// unnamed EnumStatusCobranca, and Enum.IsDefined is the way to tell.
    /// </summary>
    public enum EnumStatusCobranca
    {

        [TraducaoTag(4421), Description("Não gerada no SAPxx")]
        NaoGeradaSAP = 0,

        [TraducaoTag(4733), Description("Obsoletaxx")]
        Obsoleta = 1,

        /// <summary>
        /// Paga at 150 sits apart from the 200 to 260 band, which climbs in steps of ten from
        /// NaoFaturada to DocumentoRecusado.
        /// </summary>
        [TraducaoTag(2), Description("Pagaxx")]
        Paga = 150,
        
        [TraducaoTag(4), Description("Não Faturadaxx")]
        NaoFaturada = 200,

        [TraducaoTag(10), Description("Não Contabilizadaxx")]
        NaoContabilizada = 210,

        [TraducaoTag(11), Description("Vencidaxx")]
        Vencida = 220,

        [TraducaoTag(12), Description("Pagamento Pendentexx")]
        PagamentoPendente = 230,

        [TraducaoTag(13), Description("Em Análise Financeiraxx")]
        EmAnaliseFinanceira = 240,

        [TraducaoTag(5047), Description("Bloqueio no Faturamentoxx")]
        BloqueioNoFaturamento = 250,

        [TraducaoTag(5386), Description("Documento Recusadoxx")]
        DocumentoRecusado = 260,

        [TraducaoTag(14), Description("Baixada para perdaxx")]
        BaixadaParaPerda = 310,
        
        [TraducaoTag(15), Description("Não Encontradaxx")]
        NaoEncontrada = 320,

        [TraducaoTag(4932), Description("Documento canceladoxx")]
        DocumentoCancelado = 330,
        
        [TraducaoTag(4422), Description("FaturaSemValorxx")]
        CobrancaSemValor = 999,
        
        [TraducaoTag(4844), Description("CanceladaXX")]
        Cancelada = 1000,

        [TraducaoTag(4996), Description("Controlada Pelo SAPXX")]
        ControladaPeloSAP = 1001,

        [TraducaoTag(7495), Description("ProcessandoXX")]
        Processando = 2000,

        [TraducaoTag(7496), Description("FalhouXX")]
        Falhou = 2001,

        [TraducaoTag(7497), Description("Valor IncorretoXX")]
        ValorIncorreto = 2002,

        [TraducaoTag(7500), Description("EstornadoXX")]
        Estornado = 2012,

        [TraducaoTag(0), Description("Todosxx")]
        Todos = 9999,
    }
}
