using System;
using cloud.zalvivik.comuns.Enums;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;
using EnumSelecaoEtiqueta = cloud.zalvivik.MGV.Shared.Enum.EnumSelecaoEtiqueta;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Label, barcode and printing settings for integration.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ConfiguracaoAplicacaoIntegracaoTO : AbstractTO
    {
        /// <summary>
        /// Nome da empresa
        /// </summary>
        [DataMember]
        public string Nome { get; set; }

        /// <summary>
        /// Indica se a logo é utilizada na etiqueta ou não.
        /// </summary>
        [DataMember]
        public bool UtilizaLogo { get; set; }

        /// <summary>
        /// Caminho da imagem indicada como logo
        /// </summary>
        [DataMember]
        public string CaminhoImagem { get; set; }

        /// <summary>
        /// EAN 13
        /// No MGV7: Enumerator: UseItemPacking
        /// </summary>
        [DataMember]
        public int ApresentacaoEAN13 { get; set; }

        /// <summary>
        /// Número de dígitos utilizado no código EAN13
        /// </summary>
        [DataMember]
        public int NumeroDigitosCodigoEAN13 { get; set; }

        /// <summary>
        /// Indica se será impresso o último digito do código de barras no EAN13
        /// </summary>
        [DataMember]
        public bool ImprimeUltimoDigitoEAN13 { get; set; }

        /// <summary>
        /// Utiliza indicador de uso
        /// </summary>
        [DataMember]
        public bool UtilizaIndicadorUso { get; set; }

        /// <summary>
        /// Utiliza Centavos
        /// </summary>
        [DataMember]
        public bool UtilizaCentavos { get; set; }

        /// <summary>
        /// Utiliza DV
        /// No MGV7: stDisVerificationDigit
        /// </summary>
        [DataMember]
        public bool UtilizaDV { get; set; }

        /// <summary>
        /// Tipo de código de barras utilizado para o COD128
        /// </summary>
        [DataMember]
        public int TipoCODE128 { get; set; }

        /// <summary>
        /// Regra utilizada para arredondamento
        /// Novo Enum: EnumRegraArredondamento
        /// </summary>
        [DataMember]
        public int RegraArredondamento { get; set; }

        /// <summary>
        /// Diferença do horário caso exista. Essa informação é necessária pois o horário utilizado na balança é GMT
        /// </summary>
        [DataMember]
        public int DiferencaHorario { get; set; }

        /// <summary>
        /// Nível de controle de operadores
        /// </summary>
        [DataMember]
        public int NivelControleOperadores { get; set; }

        /// <summary>
        /// Indica a configuração do GS1 (EAN, UPC ou GS1-128)
        /// </summary>
        [DataMember]
        public int ConfiguracaoGS1 { get; set; }

        /// <summary>
        /// Dígito de destaque
        /// </summary>
        [DataMember]
        public int DigitoDestaque { get; set; }

        /// <summary>
        /// Número de dígitos
        /// </summary>
        [DataMember]
        public bool Imprime13Digitos { get; set; }

        /// <summary>
        /// Indica se o fundo da etiqueta é reverso ou não
        /// </summary>
        [DataMember]
        public bool ImprimeFundoReverso { get; set; }

        /// <summary>
        /// Preço promocional: 1 = manual; 0 = sempre promocional
        /// </summary>
        [DataMember]
        public int PrecoPromocional { get; set; }

        /// <summary>
        /// Unidade monetária
        /// </summary>
        [DataMember]
        public string UnidadeMonetaria { get; set; }

        /// <summary>
        /// Unidade de massa
        /// </summary>
        [DataMember]
        public string UnidadeMassa { get; set; }

        /// <summary>
        /// 1 = Padrão CNPL || 2 = Padrão NRF
        /// </summary>
        [DataMember]
        public int ConfiguracaoEAN13 { get; set; }

        /// <summary>
        /// Codificação para gravação do Arquivo
        /// </summary>
        [DataMember]
        public int CodificacaoEnconding { get; set; }

        /// <summary>
        /// Pasta do arquivo de comunicação com outros programas.
        /// </summary>
        [DataMember]
        public string PastaComunicacao { get; set; }

        /// <summary>
        /// Conforme a opção de Utilizar o Leitor de Código de Barras no MGV estiver setado como SIM ou NÃO.
        /// </summary>
        [DataMember]
        public bool UtilizaLeitorCodigoBarrasParaOperador { get; set; }

        /// <summary>
        /// Conforme a opção de Utilizar o Padrão em todas as etiquetas de Informação nutricional setado como SIM ou NÃO.
        /// Enumerator: UseAnvightInformation 
        /// </summary>
        [DataMember]
        public EnumPadraoInfoNutricional PadraoInfoNutricional { get; set; }

        /// <summary>
        /// Conforme a informação da ordem setado no MGV.
        /// </summary>
        [DataMember]
        public string OrdemCamposEtiqueta { get; set; }

        /// <summary>
        /// Conforme a informação de Preço 1 setado no MGV
        /// </summary>
        [DataMember]
        public string LegendaPreco1 { get; set; }

        /// <summary>
        /// Conforme a informação de Preço 2 setado no MGV
        /// </summary>
        [DataMember]
        public string LegendaPreco2 { get; set; }

        /// <summary>
        /// Conforme a informação de Preço 3 setado no MGV
        /// </summary>
        [DataMember]
        public string LegendaPreco3 { get; set; }

        /// <summary>
        /// Conforme os dados do item selecionado na opção "Configuração de Impressão"
        /// Antigo: LabelsWeigth
        /// </summary>
        [DataMember]
        public EnumSelecaoEtiqueta SelecaoLayoutEtiqueta { get; set; }

        /// <summary>
        /// Conforme a informação de Etiqueta 1 setado no MGV
        /// </summary>
        [DataMember]
        public string LegendaEtiqueta1 { get; set; }

        /// <summary>
        /// Conforme a informação de Etiqueta 2 setado no MGV
        /// </summary>
        [DataMember]
        public string LegendaEtiqueta2 { get; set; }

        /// <summary>
        /// Conforme a informação de Etiqueta 3 setado no MGV
        /// </summary>
        [DataMember]
        public string LegendaEtiqueta3 { get; set; }

        /// <summary>
        /// Indica se o preço é solicitado imediatamente (true) ou não na Integração MGV.
        /// </summary>
        [DataMember]
        public bool PrecoSolicitado { get; set; }

        /// <summary>
        /// Informa o tipo do QRCode 0 - Sem utilização de QR code; 1 - Configurado na Alnolor, 2 - Configurado pelo cliente
        /// </summary>
        [DataMember]
        public EnumMGVTiposQRCode TipoQRCode { get; set; }

        /// <summary>
        /// Campos que utilizam o QR code, separados pelo id do campo na balança, separado por "," sem espaços. Ex: 0,1,2
        /// </summary>
        [DataMember]
        public string CamposQRCode { get; set; }

        /// <summary>
        /// Descrição dos campos configurados para o QR code, separados por "," sem espaço. Ex: Preco, Validade, Lote
        /// </summary>
        [DataMember]
        public string CamposQRCodeLegenda { get; set; }


        /// <summary>
        /// Indica se a leganda será impressa em composição com o QRCode. Aplicável somente nos tipos "CONFIGURADO PELA ALNOLOR" e "CONFIGURADO PELO CLIENTE".
        /// </summary>
        [DataMember]
        public bool ImprimeLegendaQRCode { get; set; }

        /// <summary>
        /// Indica se o identificador AI será impresso em composição com o QRCode. Aplicável somente nos tipos "CONFIGURADO PELA ALNOLOR" e "CONFIGURADO PELO CLIENTE".
        /// </summary>
        [DataMember]
        public bool ImprimeIdentificacaoAIQRCode { get; set; }

        /// <summary>
        /// Indica se a concatenação de campos extras com o ean13 estará presente na impressão do QRCode
        /// </summary>
        [DataMember]
        public bool MontaDigitalLinkQRCode { get; set; }

        /// <summary>
        /// Caso o campo não esteja preenchido, não será impresso
        /// </summary>
        [DataMember]
        public string UrlDigitalLink { get; set; }

        /// <summary>
        /// Descrição da embalagem que consta nos Icones dos produtos Glaciados
        /// </summary>
        [DataMember]
        public string DescricaoEmbalagemGlaciados { get; set; }

        /// <summary>
        /// Teor de água que consta nos Icones dos Produtos Glaciados
        /// </summary>
        [DataMember]
        public string TeorAguaGlaciados { get; set; }

        /// <summary>
        /// [F1 Id Centro Multidado] + [F2 Codigo no Cliente] + [F3 CNPL] + [F4 NCM] + [F5 CEST] + [F6 € Principal] + [F7 € Adicional]
        /// </summary>
        [DataMember]
        public string CamposCode128 { get; set; }

        /// <summary>
        /// Valor utilizado na ALNOLOR WIZARD CONFIG para gerar o dígito personalizado
        /// </summary>
        [DataMember]
        public int ValorDigitoPersonalizavel { get; set; }

        /// <summary>
        /// Indica se utiliza o padrão NOV ou PLUS
        /// </summary>
        [DataMember]
        public bool UtilizaPadraoNovPlus { get; set; }

        /// <summary>
        /// Turns on the automatic "high in" calculation.
        /// </summary>
        [DataMember]
        public bool CalculoAutomaticoDeAltoEm { get; set; }

        /// <summary>
        /// Defaults to true, so large labels are allowed unless this is turned off.
        /// </summary>
        [DataMember]
        public bool PermiteImprimirEtiquetaGrande { get; set; } = true;

        [DataMember]
        public double ValorReferenciaCalculoAltoEmAcucar { get; set; }

        [DataMember]
        public double ValorReferenciaCalculoAltoEmGorduraSaturada { get; set; }

        [DataMember]
        public double ValorReferenciaCalculoAltoEmSodio { get; set; }

        /// <summary>
        /// dc.conf_utilizaEspacoEntrePesoEUnidade
        /// </summary>
        [DataMember]
        public bool UtilizaEspacoEntrePesoEUnidade { get; set; }

        /// <summary>
        /// dc.conf_espacamentoLegendaQRCode
        /// </summary>
        [DataMember]
        public ConfiguracaoLegendaEnum EspacamentoLegenda { get; set; }

        /// <summary>
        /// dc.conf_tamanhoLegendaQRCode
        /// </summary>
        [DataMember]
        public ConfiguracaoLegendaEnum TamanhoLegenda { get; set; }

        /// <summary>
        /// Descrição TO
        /// </summary>
        public override string DescricaoTO => throw new System.NotImplementedException();
    }
}
