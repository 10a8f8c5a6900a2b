namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum que representa os campos obrigatórios de uma operação de ponto de controle,
    /// conforme a tabela cfg_operacao.
    /// </summary>
    public enum EnumCamposObrigatoriosCfgOperacao
    {
        /// <summary>
        /// Nenhum campo obrigatório.
        /// </summary>
        Nenhum = 0,       
        /// <summary>
        /// The values are not sequential or sorted; NumeroTotalCompartimentos at 304848 is listed
        /// late, so always use the explicit codes.
        /// </summary>
        Emissor = 1721,
        Transportadora = 1916,
        Item = 1837,
        PesoBrutoOrigem = 304038,
        ToleranciaCompartimento = 304873,
        DocumentoTicket = 304874,
        Identificador = 306561,
        Motorista = 306560,
        OcrConteiner = 306764,
        ObservacaoTicket = 308791,
        Fluxo = 308792,
        TipoVeiculo = 308793,
        PesoBruto = 308794,
        NumeroTotalCompartimentos = 304848,
        /// <summary>
        /// Nenhum = 0 is the default value; any new field needs its own explicit code.
        /// </summary>
        CamposAdicionais = 309496
    }
}
