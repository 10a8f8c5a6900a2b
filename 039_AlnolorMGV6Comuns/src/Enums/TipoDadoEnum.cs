using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV6.Comuns.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Serializable, so the numeric values are persisted and must not be renumbered.
    /// </summary>
    [Serializable]
    [DefaultValue(Departamento)]
    public enum TipoDadoEnum
    {
        /// <summary>
        /// Departamento
        /// </summary>
        [Description("Departamento")]
        [TraducaoTag(1115)]
        [SincGlobal(true)]
        Departamento = 1,

        /// <summary>
        /// Synchronised globally but not marked as a transmission option, unlike Item.
        /// </summary>
        [Description("Balança")]
        [TraducaoTag(1027)]
        [SincGlobal(true)]
        Balanca = 2,

        /// <summary>
        /// The attributes act as flags: OpcaoTransmissao for data offered for sending, SincGlobal
        /// for global sync, IdentificacaoParaEtiqueta for the single character that identifies the
        /// block on flexible labels.
        /// </summary>
        [Description("Item")]        
        [TraducaoTag(1178)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        Item = 3,

        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Informação Extra")]
        [TraducaoTag(1176)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('1')]
        InformacaoExtra = 4,

        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Informação Nutricional")]
        [TraducaoTag(1177)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('A')]
        InformacaoNutricional = 5,

        /// <summary>
        /// Its label identifier '2' fits between InformacaoExtra '1' and Fracionador '3';
        /// identifiers should stay unique across members.
        /// </summary>
        [Description("Fornecedor")]
        [TraducaoTag(1171)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('2')]
        Fornecedor = 6,

        /// <summary>
        /// Has no label identifier, so it cannot be placed as a block on flexible labels.
        /// </summary>
        [Description("Tara")]
        [TraducaoTag(1170)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        Tara = 7,
        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Fracionador")]
        [TraducaoTag(1172)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('3')]
        Fracionador = 8,
        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Conservação")]
        [TraducaoTag(1175)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('4')]
        Conservacao = 9,
        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Campo Extra 1")]
        [TraducaoTag(1173)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('5')]
        CampoExtra1 = 10,
        /// <summary>
        /// Utilizado em etiquetas de formatação flexível
        /// </summary>
        [Description("Campo Extra 2")]
        [TraducaoTag(1174)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('6')]
        CampoExtra2 = 11,
        /// <summary>
        /// Tipo do registro Teclado.
        /// </summary>
        [Description("Teclado")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116856)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        Teclado = 12,
        /// <summary>
        /// Tipo do registro Mensagem.
        /// </summary>
        [Description("Mensagem")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116857)]
        [SincGlobal(true)]
        Mensagem = 13,
        /// <summary>
        /// Tipo do Registro Texto Genérico
        /// </summary>
        [Description("Texto Genérico")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116858)]
        TextoGenerico = 14,
        /// <summary>
        /// Utilizado para transmitir
        /// itemcod / campodescr / campomsg da associação manual
        /// </summary>
        [Description("Associação Manual")]
        [TraducaoTag(116859)]
        AssociacaoManual = 15,
        /// <summary>
        /// Tipo do Registro Imagem
        /// </summary>
        [Description("Imagem")]
        [TraducaoTag(1179)]
        [OpcaoTransmissao(true)]
        [IdentificacaoParaEtiqueta('9')]
        Imagem = 16,

        /// <summary>
        /// Offered for transmission but not globally synchronised.
        /// </summary>
        [Description("Som")]
        [TraducaoTag(1169)]
        [OpcaoTransmissao(true)]
        Som = 17,

        /// <summary>
        /// Members 18 to 25 describe single item fields and carry no transmission, sync or label
        /// attributes.
        /// </summary>
        [Description("Item: Código Especial")]
        [TraducaoTag(116860)]
        ItemCodigoEspecial = 18,

        [Description("Item: Descrição")]
        [TraducaoTag(1017)]
        ItemDescricao = 19,

        [Description("Item: Impressão Data")]
        [TraducaoTag(1112)]
        ItemImpressaoData = 20,

        [Description("Item: Lote")]
        [TraducaoTag(1114)]
        ItemLote = 21,

        [Description("Item: Preço")]
        [TraducaoTag(1108)]
        ItemPreco = 22,

        [Description("Item: Preço Promocional")]
        [TraducaoTag(1109)]
        ItemPrecoPromocional = 23,

        [Description("Item: Tipo de Venda")]
        [TraducaoTag(1111)]
        ItemTipoVenda = 24,

        [Description("Item: Validade")]
        [TraducaoTag(1110)]
        ItemValidade = 25,

        /// <summary>
        /// One of the kinds marked EnvioNaConfiguracao, along with Teclado, Glaciamento, Operadores
        /// and Wizard.
        /// </summary>
        [Description("Configuração")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116852)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        ConfiguracaoAplicacao = 26,

        /// <summary>
        /// Offered for transmission with no sync flag.
        /// </summary>
        [Description("Limpar Imagem")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116853)]
        LimparImagem = 27,

        /// <summary>
        /// Carries only a description and a translation key.
        /// </summary>
        [Description("Acumulados")]
        [TraducaoTag(116854)]
        Acumulados = 28,
        /// <summary>
        /// Apenas para sincronismo
        /// </summary>
        [Description("Informações Adicionais")]
        [OpcaoTransmissao(true)]
        [TraducaoTag(116855)]
        InformacoesAdicionais = 29,

        /// <summary>
        /// Marked for transmission, global sync and sending with the configuration.
        /// </summary>
        [Description("Percentual de Glaciamento")]
        [TraducaoTag(117104)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        Glaciamento = 30,
        /// <summary>
        /// Transmitir firmware para balança
        /// </summary>
        [Description("Firmware da Balança")]
        [TraducaoTag(119001)]
        FirmwareBalanca = 31,
        /// <summary>
        /// Transmitir firmware para display
        /// </summary>
        [Description("Firmware do Display")]
        [TraducaoTag(119002)]
        FirmwareDisplay = 32,

        /// <summary>
        /// Sent with the configuration and synchronised, but not listed as a transmission option.
        /// </summary>
        [Description("Operadores")]
        [TraducaoTag(117000)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        Operadores = 33,

        /// <summary>
        /// Uses label identifiers '7' and '8' with CampoExtra4, continuing the digits after
        /// CampoExtra2's '6'.
        /// </summary>
        [Description("Campo Extra 3")]
        [TraducaoTag(1223)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('7')]
        CampoExtra3 = 34,

        [Description("Campo Extra 4")]
        [TraducaoTag(1224)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        [IdentificacaoParaEtiqueta('8')]
        CampoExtra4 = 35,

        /// <summary>
        /// Offered for transmission and synchronised globally.
        /// </summary>
        [Description("Mídias")]
        [TraducaoTag(1225)]
        [OpcaoTransmissao(true)]
        [SincGlobal(true)]
        Midias = 36,
        /// <summary>
        /// gerenciador de rede
        /// </summary>
        [Description("Auto Manager")]
        [TraducaoTag(1227)]
        AutoManager = 37,
        /// <summary>
        /// Guia rápido
        /// </summary>
        [Description("Wizard")]
        [TraducaoTag(1238)]
        [SincGlobal(true)]
        [EnvioNaConfiguracao(true)]
        Wizard = 38,
        /// <summary>
        /// Ler somente imagem do cabeçalho no TB_TIPOFAT
        /// </summary>
        [Description("Imagem Cabeçalho")]
        [TraducaoTag(115750)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        [IdentificacaoParaEtiqueta('0')]
        ImagemCabecalho = 40,
        /// <summary>
        /// Ler somente imagem do rodapé no TB_TPFATROD
        /// </summary>
        [Description("Imagem Rodape")]
        [TraducaoTag(115752)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        [IdentificacaoParaEtiqueta('B')]
        ImagemRodape = 41,

        /// <summary>
        /// Translation key 0 is shared by members 42-45, so translation lookup cannot tell them
        /// apart; the description is the only distinct text.
        /// </summary>
        [Description("Arquivo PCOL Rede Beta Inicial")]
        [TraducaoTag(0)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        PcolZalvenexInicial = 42,

        [Description("Arquivo PCOL Rede Beta Diário")]
        [TraducaoTag(0)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        PcolZalvenexDiario = 43,

        [Description("Arquivo Atualização Rede Beta")]
        [TraducaoTag(0)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        AtualizacaoZalvenex = 44,

        /// <summary>
        /// Value 39 is unused; stored values jump from 38 to 40.
        /// </summary>
        [Description("Arquivo NovPlus Rede Beta")]
        [TraducaoTag(0)]
        [SincGlobal(false)]
        [EnvioNaConfiguracao(false)]
        NovPlusZalvenex = 45
    }
}
