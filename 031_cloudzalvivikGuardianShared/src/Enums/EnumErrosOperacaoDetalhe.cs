/*
 * Lists detail codes, named for tolerance, difference, weight, balance, axle and inspection
 * figures, as one data-contract enum with Nenhum at zero. Every member carries EnumMember, so each
 * serializes under its own name. Values are explicit and scattered; apart from Nenhum, only
 * NaoHaSaldoSuficiente, DiferencaDeSaldoNegativo and
 * ErroDeToleranciaDeSaldoInsuficienteNaPesagemAposCalculo share a value with EnumErrosOperacao,
 * each under the same name there.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// As in EnumErrosOperacao, a member added without EnumMember is outside the contract and
    /// cannot be serialized, and renaming any member changes its wire name.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public enum EnumErrosOperacaoDetalhe
    {
        [System.Runtime.Serialization.EnumMember()]
        Nenhum = 0,
        /// <summary>
        /// Values 306453 to 306466 run without a gap through DiferencaLiquido; 306467, 306470 and
        /// 306471 are not members.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        VerifiqueasDiferenCasNaListaDeEixos = 306453,
        [System.Runtime.Serialization.EnumMember()]
        VerifiqueAsDiferencasEmCompartimentos = 306454,
        [System.Runtime.Serialization.EnumMember()]
        TipoDaPlaca = 306455,
        [System.Runtime.Serialization.EnumMember()]
        PlacaNoGuardian = 306456,
        [System.Runtime.Serialization.EnumMember()]
        PlacaNoOCR = 306457,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaMaximaNegativa = 306458,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaMaximaPositiva = 306459,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaDoPesoBruto = 306460,
        [System.Runtime.Serialization.EnumMember()]
        ToleranciaPermitida = 306461,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaReal = 306462,
        [System.Runtime.Serialization.EnumMember()]
        ToleranciaUtilizada = 306463,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaBruto = 306464,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaTara = 306465,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaLiquido = 306466,
        [System.Runtime.Serialization.EnumMember()]
        PesoAtualDaBalanca = 306468,
        [System.Runtime.Serialization.EnumMember()]
        PesoDaOperacaoAnterior = 306469,
        [System.Runtime.Serialization.EnumMember()]
        ToleranciaMaximaPermitida = 306472,
        [System.Runtime.Serialization.EnumMember()]
        ToleranciaMinimaPermitida = 306473,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaMaximaPermitidaAtual = 306474,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaAtual = 306475,
        /// <summary>
        /// The four tara and bruto difference members take the consecutive values 307860 to 307863.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        DiferencaPermitidaTara = 307860,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaTaraReal = 307861,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaPermitidaBruto = 307862,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaBrutoReal = 307863,
        [System.Runtime.Serialization.EnumMember()]
        NaoHaSaldoSuficiente = 308067,
        [System.Runtime.Serialization.EnumMember()]
        ErroDeToleranciaDeSaldoInsuficienteNaPesagemAposCalculo = 308097,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaDeSaldoNegativo = 308068,
        /// <summary>
        /// SaldoFaltante (308098) falls between 308097 above and JaExisteUmVeiculoIdentificadoNoMCA
        /// (308099) in EnumErrosOperacao, so a cast into that enum gives an undefined value.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        SaldoFaltante = 308098,
        [System.Runtime.Serialization.EnumMember()]
        PesoTotalOrigem = 304718,
        [System.Runtime.Serialization.EnumMember()]
        PesoBrutoOrigem = 308611,
        [System.Runtime.Serialization.EnumMember()]
        PesoLiquidoObtido = 304723,
        [System.Runtime.Serialization.EnumMember()]
        PesoTeoricoDoEixo = 308491,
        [System.Runtime.Serialization.EnumMember()]
        PesoDoEixoObtidoDurantePesagem = 308492,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaEntrePesoTeoricoDoEixoEPesoDoEixoObtidoDurantePesagem = 308493,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaMaximaPermitidaEntrePesoEixoTeoricoEPesoObtidoDoEixo = 308494,
        [System.Runtime.Serialization.EnumMember()]
        PesoFaixaUtilizada = 308531,
        [System.Runtime.Serialization.EnumMember()]
        PercentualFaixaUtilizada = 308532,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaEmQuilograma = 308536,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaEmPercentual = 308537,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaPermitidaPercentual = 308544,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaPermitidaQuilograma = 308545,
        [System.Runtime.Serialization.EnumMember()]
        FaixaUtilizada = 308547,
        [System.Runtime.Serialization.EnumMember()]
        JustificavaInspecao = 308559,
        [System.Runtime.Serialization.EnumMember()]
        PerguntaInspecao = 308560,
        /// <summary>
        /// PesoLiquido (2873), TaraAtual (1843) and MediaTresUltimasTaras (2905) are the only
        /// nonzero values below 300000, so Enum.GetValues lists them right after Nenhum, in the
        /// order 1843, 2873, 2905.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        PesoLiquido = 2873,
        [System.Runtime.Serialization.EnumMember()]
        ValorTolerancia = 308590,
        [System.Runtime.Serialization.EnumMember()]
        Tolerancia = 308591,
        [System.Runtime.Serialization.EnumMember()]
        TaraAtual = 1843,
        [System.Runtime.Serialization.EnumMember()]
        Diferenca = 307793,
        [System.Runtime.Serialization.EnumMember()]
        MediaTresUltimasTaras = 2905,
        [System.Runtime.Serialization.EnumMember()]
        DiferencaPesoCompartimento = 308782,

        /// <summary>
        /// Divergencia (308892) and the two identifier members (308894, 308895) interleave with
        /// 308891, 308893 and 308897 in EnumErrosOperacao, so no value moves between the two enums
        /// by cast.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Divergencia = 308892,
        /// <summary>
        /// The last three members carry the EnumMember attribute like the others.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        IdentificadorLidoNaoEncontradoVeiculo = 308894,
        [System.Runtime.Serialization.EnumMember()]
        IdentificadorAssociadoAoVeiculoNaoLido = 308895,
        [System.Runtime.Serialization.EnumMember()]
        MediaUtimasNAtualizacoesTara = 309011
    }
}
