/*
 * Lists the configurable label fields and attaches metadata to each member: a translation tag for
 * its display text, an optional EquivalenciaTipoCampoEtiqueta that pairs it with an
 * EnumTipoCampoEtiqueta value, and, on four image or barcode fields, a CampoOffset naming the
 * member that holds that field's offset. No values are written out, so each member's number is its
 * position, from CampoFlexivelImagemCabecalho at 0 to HoraProducao at 90. Translation tags follow
 * those positions as tag = 123973 + value, so HoraProducao (90) carries 124063. The enum holds
 * only the numbers, so code can reach these attributes only through reflection on each member.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;
using System;
namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Every value is implicit, so inserting, removing or reordering a member renumbers every later
    /// member, including the Offset members that CampoOffset points to, and breaks the tag = 123973
    /// + value pattern. Appending at the end keeps existing numbers unchanged.
    /// </summary>
    public enum EnumCamposFlexibilizacaoGeral
    {
        /// <summary>
        /// CampoOffset names OffsetCabecalho, which is declared much further down with value 67. C#
        /// resolves the name inside the enum, so declaration order matters only for the numbers,
        /// not for the reference.
        /// </summary>
        [TraducaoTag(123973)]
        [CampoOffset(OffsetCabecalho)]
        CampoFlexivelImagemCabecalho,
        /// <summary>
        /// CampoFlexivelInformacoesExtras through CampoFlexivelCampoExtra4 (values 1 to 8) and
        /// CampoFlexivelInformacaoNutricional (10) carry only a translation tag, with no
        /// EquivalenciaTipoCampoEtiqueta and no CampoOffset.
        /// </summary>
        [TraducaoTag(123974)]
        CampoFlexivelInformacoesExtras,
        [TraducaoTag(123975)]
        CampoFlexivelFornecedores,
        [TraducaoTag(123976)]
        CampoFlexivelFracionador,
        [TraducaoTag(123977)]
        CampoFlexivelConservacoes,
        [TraducaoTag(123978)]
        CampoFlexivelCampoExtra1,
        [TraducaoTag(123979)]
        CampoFlexivelCampoExtra2,
        [TraducaoTag(123980)]
        CampoFlexivelCampoExtra3,
        [TraducaoTag(123981)]
        CampoFlexivelCampoExtra4,
        [TraducaoTag(123982)]
        [CampoOffset(OffsetImagemItem)]
        CampoFlexivelImagemItem,
        [TraducaoTag(123983)]
        CampoFlexivelInformacaoNutricional,
        [TraducaoTag(123984)]
        [CampoOffset(OffsetRodape)]
        CampoFlexivelImagemRodape,
        /// <summary>
        /// CodigoBarras (12) is the only member that carries both CampoOffset and
        /// EquivalenciaTipoCampoEtiqueta. From here to the end, every member except the four Offset
        /// entries maps to a label field type.
        /// </summary>
        [TraducaoTag(123985)]
        [CampoOffset(OffsetBarcode)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.CodigoBarras)]
        CodigoBarras,
        [TraducaoTag(123986)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Peso)]
        PesoQuantidade,
        [TraducaoTag(123987)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Descritivo1a)]
        PrimeiraLinhaDescritivo,
        [TraducaoTag(123988)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Descritivo2a)]
        SegundaLinhaDescritivo,
        [TraducaoTag(123989)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Descritivo3a)]
        TerceiraLinhaDescritivo,
        [TraducaoTag(123990)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Descritivo4a)]
        QuartaLinhaDescritivo,
        [TraducaoTag(123991)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.EnderecoBalanca)]
        CopiaEnderecoBalanca,
        [TraducaoTag(123992)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Departamento_Operador)]
        DepartamentoOperador,
        /// <summary>
        /// Names do not line up across the two enums: PrecoUnitario maps to PesoPorKiloOuUnidade
        /// and PrecoPromocional to PesoKiloPromocional. Match members through the attribute, not by
        /// name.
        /// </summary>
        [TraducaoTag(123993)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.PesoPorKiloOuUnidade)]
        PrecoUnitario,
        [TraducaoTag(123994)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoPrecoUnidade)]
        TextoPrecoUnitario,
        /// <summary>
        /// TextoPrecoTotal (22) maps to TextoGeral, as do TextoGeral13 to TextoGeral22, so eleven
        /// members share that one label field type.
        /// </summary>
        [TraducaoTag(123995)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoPrecoTotal,
        [TraducaoTag(123996)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.PrecoTotal)]
        PrecoTotal,
        /// <summary>
        /// TextoPrecoPromocional (24) shares its equivalence with TextoUnitarioPrecoPromocional
        /// (59). The attribute mapping is many to one, so an EnumTipoCampoEtiqueta value cannot be
        /// turned back into a single member here.
        /// </summary>
        [TraducaoTag(123997)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoPrecoPromocional)]
        TextoPrecoPromocional,
        [TraducaoTag(123998)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.PesoKiloPromocional)]
        PrecoPromocional,
        [TraducaoTag(123999)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.UnidadePrecoTotal)]
        UnidadeMonetaria,
        [TraducaoTag(124000)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.DataSacrificio)]
        DataSacrificio,
        [TraducaoTag(124001)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.DataEmbalagem)]
        DataEmbalagem,
        [TraducaoTag(124002)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.DataValidade)]
        DataValidade,
        [TraducaoTag(124003)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Lote)]
        Lote,
        [TraducaoTag(124004)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Tara)]
        Tara,
        [TraducaoTag(124005)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.ImpressaoTSeTiverTara)]
        ImprimeT,
        [TraducaoTag(124006)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.ImpressaoLSeTiverTara)]
        ImprimeL,
        [TraducaoTag(124007)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.CodItem_DadosGlaciamento)]
        Glaciamento,
        [TraducaoTag(124008)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.PesoDrenado)]
        Drenado,
        [TraducaoTag(124009)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Hora)]
        HoraAtual,
        [TraducaoTag(124010)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGenerico1alinha)]
        TextoGenerico,
        /// <summary>
        /// Linha1 to Linha20 (values 38 to 57) all map to the same Linha type. Only their value and
        /// their translation tag, 124011 to 124030, tell them apart.
        /// </summary>
        [TraducaoTag(124011)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha1,
        [TraducaoTag(124012)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha2,
        [TraducaoTag(124013)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha3,
        [TraducaoTag(124014)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha4,
        [TraducaoTag(124015)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha5,
        [TraducaoTag(124016)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha6,
        [TraducaoTag(124017)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha7,
        [TraducaoTag(124018)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha8,
        [TraducaoTag(124019)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha9,
        [TraducaoTag(124020)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha10,
        [TraducaoTag(124021)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha11,
        [TraducaoTag(124022)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha12,
        [TraducaoTag(124023)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha13,
        [TraducaoTag(124024)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha14,
        [TraducaoTag(124025)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha15,
        [TraducaoTag(124026)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha16,
        [TraducaoTag(124027)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha17,
        [TraducaoTag(124028)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha18,
        [TraducaoTag(124029)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha19,
        [TraducaoTag(124030)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.Linha)]
        Linha20,
        [TraducaoTag(124031)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoPeso)]
        TextoPesoQuantidade,
        [TraducaoTag(124032)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoPrecoPromocional)]
        TextoUnitarioPrecoPromocional,
        [TraducaoTag(124033)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.UnidadePrecoPorKiloOuUnidade)]
        UnidadeMonetariaUnitaria,
        [TraducaoTag(124034)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoDataEmbalagem)]
        TextoDataEmbalagem,
        [TraducaoTag(124035)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoDataValidade)]
        TextoDataValidade,
        [TraducaoTag(124036)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoPesoDrenadoTextoDataSacrificio)]
        TextoPesoDrenado,
        [TraducaoTag(124037)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoDoLote)]
        TextoLote,
        [TraducaoTag(124038)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoDaTara)]
        TextoTara,
        [TraducaoTag(124039)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoHora)]
        TextoHora,
        /// <summary>
        /// The four Offset members (values 67 to 70) carry only a translation tag. They are the
        /// targets of CampoOffset above, pairing OffsetCabecalho with CampoFlexivelImagemCabecalho,
        /// OffsetRodape with CampoFlexivelImagemRodape, OffsetImagemItem with
        /// CampoFlexivelImagemItem, and OffsetBarcode with CodigoBarras.
        /// </summary>
        [TraducaoTag(124040)]
        OffsetCabecalho,
        [TraducaoTag(124041)]
        OffsetRodape,
        [TraducaoTag(124042)]
        OffsetImagemItem,
        [TraducaoTag(124043)]
        OffsetBarcode,
        /// <summary>
        /// PrecoUnitario3 (71) and PrecoTotal3 (72) map to the generic line types
        /// TextoGenerico5alinha and TextoGenerico6alinha, not to PesoPorKiloOuUnidade and
        /// PrecoTotal, which PrecoUnitario and PrecoTotal use.
        /// </summary>
        [TraducaoTag(124044)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGenerico5alinha)]
        PrecoUnitario3,
        [TraducaoTag(124045)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGenerico6alinha)]
        PrecoTotal3,
        [TraducaoTag(124046)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.LupaAltoEm)]
        DataVenda,
        /// <summary>
        /// The numeric suffix is only part of the name: TextoGeral13 has value 74 and TextoGeral22
        /// has value 83.
        /// </summary>
        [TraducaoTag(124047)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral13,
        [TraducaoTag(124048)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral14,
        [TraducaoTag(124049)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral15,
        [TraducaoTag(124050)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral16,
        [TraducaoTag(124051)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral17,
        [TraducaoTag(124052)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral18,
        [TraducaoTag(124053)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral19,
        [TraducaoTag(124054)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral20,
        [TraducaoTag(124055)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral21,
        [TraducaoTag(124056)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.TextoGeral)]
        TextoGeral22,
        /// <summary>
        /// AssinaturaEletronica through HoraProducao (84 to 90) close the enum, each with its own
        /// label field type. Because values are positional, anything added after HoraProducao
        /// starts at 91 with tag 124064 if the pattern is kept.
        /// </summary>
        [TraducaoTag(124057)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.AssinaturaEletronica)]
        AssinaturaEletronica,
        [TraducaoTag(124058)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.CodigoItem)]
        CodigoDoItem,
        [TraducaoTag(124059)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.DataProducao)]
        DataDeProducao,
        [TraducaoTag(124060)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.RotoloSisp)]
        Rotulo,
        [TraducaoTag(124061)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.NumeroSisp)]
        NumeroRotulo,
        [TraducaoTag(124062)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.HoraValidade)]
        HoraValidade,
        [TraducaoTag(124063)]
        [EquivalenciaTipoCampoEtiqueta(EnumTipoCampoEtiqueta.HoraProducao)]
        HoraProducao,
    }
}
