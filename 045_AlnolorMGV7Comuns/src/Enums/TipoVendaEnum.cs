/*
 * Sale-type codes. The first six carry TraducaoTag numbers. Later members mix implicit counting,
 * explicit restarts at 14, 33 and 63, and aliases that reuse earlier values.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoVendaEnum
    {
        [TraducaoTag(8016)]
        Peso = 0,

        [TraducaoTag(8017)]
        Unidade = 1,

        [TraducaoTag(8019)]
        EAN13PorPeso = 2,

        [TraducaoTag(8076)]
        Glaciado = 3,

        [TraducaoTag(8077)]
        Drenado = 4,

        [TraducaoTag(8078)]
        EAN13PorUnidade = 5,

        /// <summary>
        /// The explicit 14 leaves 6 to 13 unused, and implicit values then run on to Kit at 29.
        /// </summary>
        ModoQuebraPeso = 14,
        ModoQuebraUnidade = 15,
        PorQuantidade,
        PorQuantidadeComPreço,
        tvPesoVariavel,
        PorNumeroDeSeries,
        PesoVariavel,
        Venda,
        Preset,
        Autotara,
        PresetAutotara,
        VendaUnitaria,
        PresetUnitario,
        VendaAtacUnit,
        Embalagem,
        Kit,
        /// <summary>
        /// These are aliases: PorPeso is 0, PorPesoPecaUnica is 2 and PorUnidade is 1, the same
        /// values as Peso, EAN13PorPeso and Unidade. Enum.ToString may return either name for a
        /// shared value, and the alias fields carry no TraducaoTag of their own.
        /// </summary>
        PorPeso = Peso,
        PorPesoPecaUnica = EAN13PorPeso,
        PorUnidade = Unidade,
        /// <summary>
        /// The explicit 33 restarts counting after the aliases, so the run goes from EANCODBAR at
        /// 33 to Codigo at 59.
        /// </summary>
        EANCODBAR = 33,
        PRODUTOPORPESO,
        PesoFixo,
        UNIDADE,
        Quantidade,
        Popup_Quantidade,
        Descricao_Quantidade,
        PorEspecial,
        PorEspecialComPreço,
        CupomPLU,
        PesoPrecoPorQuilo,
        PesoPrecoPorUnidade,
        GlaciadoPesoPrecoPeso,
        DrenadoPesoPrecoPeso,
        UnidadeBalanca,
        Doses,
        Pesavel,
        Quilo,
        Balanca,
        Pacote,
        ENEmbarque,
        VendaAtacado,
        QuebraTarePesoFixo,
        QuebraTarePrecoFixo,
        PrecoPeso,
        Identificador,
        Codigo,
        /// <summary>
        /// PorPesoPrecoFixo, PorPesoValorFixo and PorUnidadePrecoFixo equal 3, 4 and 5. Without the
        /// explicit 63, tvUnidade would follow 5 and become 6. With it, the run ends at PreMedido,
        /// 80.
        /// </summary>
        PorPesoPrecoFixo = Glaciado,
        PorPesoValorFixo = Drenado,
        PorUnidadePrecoFixo = EAN13PorUnidade,
        tvUnidade = 63,
        SaladaBuffet,
        PESO,
        Normal,
        Embalado,
        TaraEditada,
        ItemVendaPesoFixo,
        PesoVariavelNaturaNet,
        Continuo,
        Descritivo,
        EMBALAGEM,
        EPeso,
        Fixo,
        PESADO,
        PFFixo,
        PLU,
        PPK,
        PreMedido
    }
}
