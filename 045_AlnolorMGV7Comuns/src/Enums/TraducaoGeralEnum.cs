namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum TraducaoGeralEnum
    {
        Medida_gramas,
        Medida_mililitros,
        Medida_unidade,
        Desligado,
        LigadoSemBarcode,
        LigadoComBarcode,
        lblTipoVendaPeso,
        lblTipoVendaUnidade,
        lblTipoVendaEAN13PorPeso,
        lblTipoVendaGlaciado,
        lblTipoVendaDrenado,
        lblTipoVendaEAN13PorUnidade,
        imagemItemColorida,
        imagemPromocional,
        imagemTecladoColorida,
        imagemImpressaoCabecalho,
        imagemImpressaoRodape,
        imagemImpressaoItem,
        somItemA,
        somItemB,
        videoConsumidor,
        imagemConsumidor,
        imagemPromocionalAA,
        imagemCrossSelling,
        imagemBotaoIniciarOperacaoAA,
        SomItemA,
        SomItemB,
        SomAmbienteA,
        SomAmbienteB,
        SomAmbienteC,
        Fixo,
        Temporario,
        Solicitado,
        lblEstendido,
        Desconhecido,
        RecepcaoDadoCru,
        RecepcaoDadoTratado,
        ErroDetectado,
        DadosInternos,
        Excecao,
        Aviso,
        InformacaoSmart
    }
}
