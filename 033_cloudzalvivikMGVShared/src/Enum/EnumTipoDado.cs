/*
 * Names the kinds of data the program handles, each with a display description. Some members also
 * carry translation tags. Values begin at 1 and are mostly implicit, with explicit anchors at 26,
 * 27 to 35, 40, 41, 57 and 62 that keep the numbers fixed. No member is 0, so
 * default(EnumTipoDado) names nothing. The gaps at 39 and 56 come from these anchors.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoDado
    {
        /// <summary>
        /// Departamento starts at 1. Balanca through ItemValidade then count on, so Item is 3,
        /// CampoExtra2 is 11 and ItemValidade is 25.
        /// </summary>
        [Description("Departamento")]
        Departamento = 1,

        /// <summary>
        /// Some members, such as Balanca, AssociacaoManual, Som and the Item: entries, have no
        /// TraducaoTag and only a Description.
        /// </summary>
        [Description("Balança")]
        Balanca,

        [TraducaoTag(431)]
        [Description("Item")]
        Item,

        [TraducaoTag(433)]
        [Description("Informação Extra")]
        InformacaoExtra,

        [TraducaoTag(328)]
        [Description("Informação Nutricional")]
        InformacaoNutricional,

        [TraducaoTag(1001)]
        [Description("Fornecedor")]
        Fornecedor,

        [TraducaoTag(326)]
        [Description("Tara")]
        Tara,

        [TraducaoTag(1002)]
        [Description("Fracionador")]
        Fracionador,

        [TraducaoTag(1003)]
        [Description("Conservação")]
        Conservacao,

        [TraducaoTag(1004)]
        [Description("Campo Extra 1")]
        CampoExtra1,

        [TraducaoTag(1005)]
        [Description("Campo Extra 2")]
        CampoExtra2,

        [TraducaoTag(1006)]
        [Description("Teclado")]
        Teclado,

        [TraducaoTag(1007)]
        [Description("Mensagem")]
        Mensagem,

        [TraducaoTag(1008)]
        [Description("Texto Genérico")]
        TextoGenerico,

        [Description("Associação Manual")]
        AssociacaoManual,

        [TraducaoTag(1009)]
        [Description("Imagem")]
        Imagem,

        [Description("Som")]
        Som,

        [Description("Item: Código Especial")]
        ItemCodigoEspecial,

        [Description("Item: Descrição")]
        ItemDescricao,

        [Description("Item: Impressão Data")]
        ItemImpressaoData,

        [Description("Item: Lote")]
        ItemLote,

        [Description("Item: Preço")]
        ItemPreco,

        [Description("Item: Preço Promocional")]
        ItemPrecoPromocional,

        [Description("Item: Tipo de Venda")]
        ItemTipoVenda,

        [Description("Item: Validade")]
        ItemValidade,

        /// <summary>
        /// The explicit 26 is the same number implicit counting would give after ItemValidade at
        /// 25, so no value is skipped here.
        /// </summary>
        [TraducaoTagAttribute(1010)]
        [Description("Configuração")]
        ConfiguracaoAplicacao = 26,

        [TraducaoTagAttribute(1011)]
        [Description("Limpar Imagem")]
        LimparImagem = 27,

        [TraducaoTag(1012)]
        [Description("Acumulados")]
        Acumulados = 28,
        
        [TraducaoTag(1013)]
        [Description("Informações Adicionais")]
        InformacoesAdicionais = 29,

        [TraducaoTag(1014)]
        [Description("Percentual de Glaciamento")]
        Glaciamento = 30,

        [TraducaoTag(1015)]
        [Description("Firmware da Balança")]
        FirmwareBalanca = 31,

        [TraducaoTag(1016)]
        [Description("Firmware do Display")]
        FirmwareDisplay = 32,

        [TraducaoTag(1017)]
        [Description("Operadores")]
        Operadores = 33,

        /// <summary>
        /// CampoExtra3 and CampoExtra4 are 34 and 35, well apart from CampoExtra1 and CampoExtra2
        /// at 10 and 11.
        /// </summary>
        [TraducaoTag(1018)]
        [Description("Campo Extra 3")]
        CampoExtra3 = 34,

        [TraducaoTag(1019)]
        [Description("Campo Extra 4")]
        CampoExtra4 = 35,

        /// <summary>
        /// Midias is 36, AutoManager is 37 and Wizard is 38. AutoManager and Wizard have no tag.
        /// </summary>
        [TraducaoTag(1020)]
        [Description("Mídias")]
        Midias,
        [Description("Auto Manager")]
        AutoManager,

        [Description("Wizard")]
        Wizard,

        /// <summary>
        /// Setting ImagemCabecalho to 40 skips 39, so no member has the value 39.
        /// </summary>
        [Description("Imagem Cabeçalho")]
        [TraducaoTag(84546)]
        ImagemCabecalho = 40,

        [Description("Imagem Rodape")]
        [TraducaoTag(84547)]
        ImagemRodape = 41,

        /// <summary>
        /// PcolZalvenexInicial continues at 42. These three members share tag 0 with one another.
        /// </summary>
        [TraducaoTag(0)]
        [Description("Arquivo PCOL Éxito Inicial")]
        PcolZalvenexInicial,

        [TraducaoTag(0)]
        [Description("Arquivo PCOL Éxito Diário")]
        PcolZalvenexDiario,

        [TraducaoTag(0)]
        [Description("Arquivo Atualização Éxito")]
        AtualizacaoZalvenex,

        /// <summary>
        /// GrupoBandeira counts on from AtualizacaoZalvenex at 44 and gets 45.
        /// </summary>
        [Description("Grupo Bandeira")]
        [TraducaoTag(84953)]
        GrupoBandeira,
        /// <summary>
        /// TabelaPreco (46), ConteudoWeb (47) and Status (48) all carry tag 999999.
        /// </summary>
        [Description("Tabela Preçoxx")]
        [TraducaoTag(999999)]
        TabelaPreco,
        [Description("Conteúdo Webxx")]
        [TraducaoTag(999999)]
        ConteudoWeb,
        [Description("Statusxx")]
        [TraducaoTag(999999)]
        Status,
        /// <summary>
        /// GerenciaSenha is 49 and ConfiguracaoSenha is 50. ConfigLoja_Comparativo through
        /// ConfigLoja_InformacoesLoja then take 51 to 55.
        /// </summary>
        [Description("Gerencia Senhaxx")]
        [TraducaoTag(144197)]
        GerenciaSenha,
        [Description("Configuracao Senhaxx")]
        [TraducaoTag(124307)]
        ConfiguracaoSenha,
        [Description("Configuracao da Loja Comparativoxx")]
        [TraducaoTag(2002474)]
        ConfigLoja_Comparativo,
        [Description("Configuracao da Loja Geralxx")]
        [TraducaoTag(2002475)]
        ConfigLoja_Geral,
        [Description("Configuracao da Loja Informacao Nutricionalxx")]
        [TraducaoTag(2002476)]
        ConfigLoja_InformacaoNutricional,
        [Description("Configuracao da Loja Operadoresxx")]
        [TraducaoTag(2002477)]
        ConfigLoja_Operadores,
        [Description("Configuracao da Loja Informacoes Lojaxx")]
        [TraducaoTag(2002478)]
        ConfigLoja_InformacoesLoja,
        /// <summary>
        /// Setting this member to 57 skips 56. The members after it take 58 to 61, so
        /// ConfigLoja_CodigoBarras is 61.
        /// </summary>
        [Description("Configuracao da Loja MIT Managerxx")]
        [TraducaoTag(2002479)]
        ConfigLoja_ConfiguracaoMITManager = 57,
        [Description("Configuracao da Loja Opcoes Regionaisxx")]
        [TraducaoTag(2002480)]
        ConfigLoja_OpcoesRegionais,
        [Description("Configuracao da Loja Ordenacao Dados Flexiveisxx")]
        [TraducaoTag(2002481)]
        ConfigLoja_OrdenacaoDadosFlexiveis,
        [Description("Configuracao da Loja Monitoramento Inatividade Produtosxx")]
        [TraducaoTag(2002482)]
        ConfigLoja_MonitoramentoInatividadeProdutos,
        [Description("Configuracao da Loja Codigo barrasxx")]
        [TraducaoTag(2002483)]
        ConfigLoja_CodigoBarras,
        /// <summary>
        /// The explicit 62 continues straight on from ConfigLoja_CodigoBarras at 61.
        /// </summary>
        [Description("Item: EstadoXX")]
        [TraducaoTagAttribute(2002473)]
        ItemEstado = 62
    }
}
