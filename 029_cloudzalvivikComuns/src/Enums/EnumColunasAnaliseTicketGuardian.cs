/*
 * Columns for the Guardian ticket analysis listing. Each member has Description display text and a
 * translation tag, and the tag numbers are not sequential, so each one has to be read from its own
 * member. Values run from 1 to 45, with 5 and 30 unused. Many entities have both a code column and
 * a description column, and the two are not always adjacent in value.
 */
using cloud.zalvivik.comuns.portable.Traducao;

using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumColunasAnaliseTicketGuardian
    {
        /// <summary>
        /// NumeroTicket is 1, the lowest column value.
        /// </summary>
        [Description("Ticket")]
        [TraducaoTag(238)]   // Ticket
        NumeroTicket = 1,
        [Description("Assinatura")]
        [TraducaoTag(235)]   // Assinatura
        DescricaoAssinatura = 2,
        [Description("Carreta/Vagão")]
        [TraducaoTag(236)]   // Carreta/Vagão
        PlacaCarreta_Vagao = 3,
        [Description("Veículo")]
        [TraducaoTag(237)]   // Veículo
        PlacaVeiculo = 4,
        /// <summary>
        /// Value 5 is unused, so the values jump from PlacaVeiculo (4) to this member at 6.
        /// </summary>
        [Description("Identificação/TAG")]
        [TraducaoTag(239)]   // Identificação/TAG
        Identificacao_Tag = 6,
        [Description("Referência Integração")]
        [TraducaoTag(240)]   // Referência Integração
        NumeroReferenciaIntegracao = 7,
        [Description("Erro Operação")]
        [TraducaoTag(241)]   // Erro Operação
        ErroOperacao = 8,
        /// <summary>
        /// The wait is measured in minutes, as its Description states.
        /// </summary>
        [Description("Espera (Minutos)")]
        [TraducaoTag(353)]   // Espera (Minutos)
        TempoEspera = 9,
        /// <summary>
        /// PontoControle (10) holds the code and PontoControleDesc (11) holds the description of
        /// the same control point.
        /// </summary>
        [Description("Ponto Controle (cod)")]
        [TraducaoTag(243)]   // Ponto Controle (cod)
        PontoControle = 10,
        [Description("Ponto Controle (Desc)")]
        [TraducaoTag(354)]   // Ponto Controle (Desc)
        PontoControleDesc = 11,
        /// <summary>
        /// The fluxo code column is 12, but its description column, DescricaoFluxo, is 40.
        /// </summary>
        [Description("Fluxo (Cod)")]
        [TraducaoTag(244)]   // Fluxo (Cod)
        CodigoFluxo = 12,
        /// <summary>
        /// The operation code (13) and its name (14) sit next to each other.
        /// </summary>
        [Description("Operação (Cod)")]
        [TraducaoTag(245)]   // Operação (Cod)
        CofigoOperacao = 13,
        [Description("Operação (Desc)")]
        [TraducaoTag(246)]   // Operação (Desc)
        NomeOperacao = 14,
        [Description("Periférico (Cod)")]
        [TraducaoTag(247)]   // Periférico (Cod)
        CodigoPeriferico = 15,
        [Description("Periférico (Desc)")]
        [TraducaoTag(248)]   // Periférico (Desc)
        DescricaoPeriferico = 16,
        /// <summary>
        /// The three motorista columns, for code, CPF and name, use 17 to 19.
        /// </summary>
        [Description("Motorista (Cod)")]
        [TraducaoTag(249)]   // Motorista (Cod)
        CodigoMotorista = 17,
        [Description("Motorista (CPF)")]
        [TraducaoTag(250)]   // Motorista (CPF)
        CPFMotorista = 18,
        [Description("Motorista (Nome)")]
        [TraducaoTag(251)]   // Motorista (Nome)
        NomeMotorista = 19,
        [Description("Item (Cod)")]
        [TraducaoTag(252)]   // Item (Cod)
        CodigoItem = 20,
        [Description("Item (Desc)")]
        [TraducaoTag(253)]   // Item (Desc)
        DescricaoItem = 21,
        [Description("Doc origem")]
        [TraducaoTag(254)]   // Doc origem
        NumeroDocumentoOrigem = 22,
        [Description("Transportadora (Cod)")]
        [TraducaoTag(255)]   // Transportadora (Cod)
        CodigoTransportadora = 23,
        [Description("Transportadora (Desc)")]
        [TraducaoTag(256)]   // Transportadora (Desc)
        NomeTransportadora = 24,
        /// <summary>
        /// CodigoEmissor is 25, while DescricaoEmissor is the last member, at 45.
        /// </summary>
        [Description("Emissor (Cod)")]
        [TraducaoTag(257)]   // Emissor (Cod)
        CodigoEmissor = 25,
        /// <summary>
        /// The contract code (26) and its description (27) are adjacent.
        /// </summary>
        [Description("Contrato (Cod)")]
        [TraducaoTag(258)]   // Contrato (Cod)
        CodigoContrato = 26,
        [Description("Contrato (Desc)")]
        [TraducaoTag(259)]   // Contrato (Desc)
        DescricaoContrato = 27,
        [Description("Tipo Veículo")]
        [TraducaoTag(260)]   // Tipo Veículo
        TipoVeiculo = 28,
        [Description("Chegada Cloud")]
        [TraducaoTag(261)]   // Chegada Cloud
        DataChegadaCloud = 29,
        /// <summary>
        /// Value 30 is unused, so the values jump from DataChegadaCloud (29) to this member at 31.
        /// </summary>
        [Description("Estado")]
        [TraducaoTag(270)]   // Estado
        CodigoEstado = 31,
        [Description("Em Processo")]
        [TraducaoTag(361)]   // Em Processo
        EmProcesso = 32,
        [Description("URL")]
        [TraducaoTag(362)]   // URL
        UrlAnalizar = 33,
        [Description("Ação Tomada")]
        [TraducaoTag(359)]   // Ação Tomada
        AcaoTomada = 34,
        /// <summary>
        /// StatusComunicacaoGuardian (35) and DescricaoStatusComunicacaoGuardian (37) are separate
        /// columns with different Descriptions, and Responsavel (36) sits between them.
        /// </summary>
        [Description("Status Comunicação Guardian")]
        [TraducaoTag(363)]   // Status Comunicação Guardian
        StatusComunicacaoGuardian = 35,
        [Description("Responsável Análise")]
        [TraducaoTag(360)]   // Responsável Análise
        Responsavel = 36,
        [Description("Estado comunicação")]
        [TraducaoTag(373)]   // Estado comunicação
        DescricaoStatusComunicacaoGuardian = 37,
        /// <summary>
        /// The update and creation date columns are 38 and 39, apart from DataChegadaCloud at 29.
        /// </summary>
        [Description("Data Atualização")]
        [TraducaoTag(509)]   // Data Atualização
        DataAtualizacao = 38,
        [Description("Data Criação")]
        [TraducaoTag(510)]   // Data Criação
        DataCriacao = 39,
        [Description("Fluxo (Desc)")]
        [TraducaoTag(534)]   // Fluxo (Desc)
        DescricaoFluxo = 40,
        [Description("Organização")]
        [TraducaoTag(715)]   // Organização
        DescricaoOrganizacao = 41,
        /// <summary>
        /// The weight columns, 42 to 44, are in kilograms according to their Descriptions. Tara is
        /// numbered after both weights.
        /// </summary>
        [Description("Peso Líquido (kg)")]
        [TraducaoTag(980)]   // Peso Líquido (kg)
        PesoLiquido = 42,
        [Description("Peso Bruto (kg)")]
        [TraducaoTag(979)]   // Peso Bruto (kg)
        PesoBruto = 43,
        [Description("Tara (kg)")]
        [TraducaoTag(987)]   // Tara (kg)
        Tara = 44,
        [Description("Emissor (Desc)")]
        [TraducaoTag(1205)]   // Emissor (Desc)
        DescricaoEmissor = 45,
    }
}
