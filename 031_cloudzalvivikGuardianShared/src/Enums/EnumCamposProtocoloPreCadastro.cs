namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Identificador dos campos que compõem o protocolo de pré cadastro
    /// </summary>
    public enum EnumCamposProtocoloPreCadastro
    {
        /// <summary>
        /// Código do Fluxo
        /// </summary>
        Fluxo = 823,
        /// <summary>
        /// Código do Item
        /// </summary>
        Item = 824,
        /// <summary>
        /// Código do Emissor
        /// </summary>
        Emissor = 825,
        /// <summary>
        /// Código da Transportadora
        /// </summary>
        Transportadora = 826,
        /// <summary>
        /// Código do Motorista
        /// </summary>
        Motorista = 827,
        /// <summary>
        /// Documentos XML (Documento de Origem)
        /// </summary>
        Documentos = 828,
        /// <summary>
        /// Placa do veículo e da carreta
        /// </summary>
        Placas = 829,
        /// <summary>
        /// Código do Tipo de Veículo
        /// </summary>
        TipoVeiculo = 830,
        /// <summary>
        /// Campos adicionais
        /// </summary>
        CamposAdicionais = 831,
        /// <summary>
        /// Número de referência
        /// </summary>
        NumeroReferencia = 832,
        /// <summary>
        /// Agendamento
        /// </summary>
        Agendamento = 833,
        /// <summary>
        /// TAGIdentificador
        /// </summary>
        TAGIdentificador = 928
    }
}
