/*
 * Enumerates household measure units, each paired with a singular/plural Description text and a
 * TraducaoTag. Members are numbered implicitly from 0 (ColherSopa) to 26 (Lata). Each TraducaoTag
 * equals 15019 plus the member's value, so Xicara, value 3, has tag 15022. Inserting a member
 * anywhere but the end shifts the number behind every later name and breaks that tag pairing.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// The declared default, ColherSopa, is also value 0, which is default(DescMedidaCaseiraEnum).
    /// </summary>
    [DefaultValue(DescMedidaCaseiraEnum.ColherSopa)]
    public enum DescMedidaCaseiraEnum
    {
        [TraducaoTag(15019)]
        [Description("colher(es) de sopaXX")]
        ColherSopa,
        [TraducaoTag(15020)]
        [Description("colher(es) de caféXX")]
        ColherCafe,
        [TraducaoTag(15021)]
        [Description("colher(es) de cháXX")]
        ColherCha,
        [TraducaoTag(15022)]
        [Description("xícara(s)XX")]
        Xicara,
        [TraducaoTag(15023)]
        [Description("de xícara(s)XX")]
        DeXicara,
        [TraducaoTag(15024)]
        [Description("unidade(s)XX")]
        Unidade,
        [TraducaoTag(15025)]
        [Description("pacote(s)XX")]
        Pacote,
        [TraducaoTag(15026)]
        [Description("fatia(s)XX")]
        Fatia,
        [TraducaoTag(15027)]
        [Description("fatia(s) fina(s)XX")]
        FatiaFina,
        [TraducaoTag(15028)]
        [Description("pedaço(s)XX")]
        Pedaco,
        [TraducaoTag(15029)]
        [Description("folha(s)XX")]
        Folha,
        [TraducaoTag(15030)]
        [Description("pão(es)XX")]
        Pao,
        [TraducaoTag(15031)]
        [Description("biscoito(s)XX")]
        Biscoito,
        [TraducaoTag(15032)]
        [Description("bisnaguinha(s)XX")]
        Bisnaguinha,
        [TraducaoTag(15033)]
        [Description("disco(s)XX")]
        Disco,
        [TraducaoTag(15034)]
        [Description("copo(s)XX")]
        Copo,
        [TraducaoTag(15035)]
        [Description("porção(oes)XX")]
        Porcao,
        [TraducaoTag(15036)]
        [Description("tablete(s)XX")]
        Tablete,
        [TraducaoTag(15037)]
        [Description("sache(s)XX")]
        Sache,
        [TraducaoTag(15038)]
        [Description("almôndega(s)XX")]
        Almondega,
        [TraducaoTag(15039)]
        [Description("bife(s)XX")]
        Bife,
        [TraducaoTag(15040)]
        [Description("filé(s)XX")]
        File,
        [TraducaoTag(15041)]
        [Description("concha(s)XX")]
        Concha,
        [TraducaoTag(15042)]
        [Description("bala(s)XX")]
        Bala,
        [TraducaoTag(15043)]
        [Description("prato(s) fundoXX")]
        PratoFundo,
        [TraducaoTag(15044)]
        [Description("pitada(s)XX")]
        Pitada,
        /// <summary>
        /// Last member, with value 26 and tag 15045; a member appended after it would take value
        /// 27, and tag 15046 keeps the pattern.
        /// </summary>
        [TraducaoTag(15045)]
        [Description("lata(s)XX")]
        Lata
    }
}
