/*
 * Numbers household measure descriptions contiguously from 0 in declaration order, so inserting or
 * reordering members changes every later stored value. The first 29 members carry a Description
 * and a TraducaoTag; the rest carry none. ColherSopa, value 0, is both the DefaultValue and
 * default(T).
 */
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Atributos;
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

[DefaultValue(DescMedidaCaseiraEnum.ColherSopa)]
public enum DescMedidaCaseiraEnum
{
    /// <summary>
    /// Tags for ColherSopa through Lata follow value + 15019, so Lata (26) carries 15045.
    /// </summary>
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
    /// <summary>
    /// DeXicara (4) is a separate value from Xicara (3) and from XicaraDeCha (27).
    /// </summary>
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
    [TraducaoTag(15045)]
    [Description("lata(s)XX")]
    Lata,
    /// <summary>
    /// XicaraDeCha (27) and PratoRaso (28) break the tag pattern with 122019 and 122020, and they
    /// alone carry MedidaCaseiraIncompativelComChile.
    /// </summary>
    [TraducaoTag(122019)]
    [Description("xícara(s) de cháXX")]
    [MedidaCaseiraIncompativelComChile]
    XicaraDeCha,
    [TraducaoTag(122020)]
    [Description("prato(s) rasoXX")]
    [MedidaCaseiraIncompativelComChile]
    PratoRaso,
        /// <summary>
        /// From Nenhum (29) to XIC (58) the members have no attributes; FAT is 32 and XIC, the
        /// last, is 58.
        /// </summary>
        Nenhum,
        Algumas,
        NaoDesignada,
        FAT,
        FC,
        FPC,
        C1CH,
        C1CS,
        C2S,
        C7CP,
        C8CP,
        C1CP,
        CB,
        COLHCH,
        COLHCP,
        C9CP,
        I,
        INT,
        IT,
        L,
        LA,
        LAT,
        N,
        PC,
        PI,
        UN,
        VG,
        TAB,
        X,
        XIC,
    }
