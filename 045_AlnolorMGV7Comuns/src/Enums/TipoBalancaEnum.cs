/*
 * Lists the scale models the code can name. Members 4 to 36 each carry a Description with the
 * model's display name, a TraducaoTag key and the ImagemNativa, Operador and Acumulado flags, so
 * code holding one of these values can read per-model metadata from the member's attributes. Every
 * member after Prix5WV88 is declared bare, so it has no display text, translation key or flags and
 * simply takes the next integer. Several of those later names repeat a first-block model with a
 * different spelling or case, yet each is a separate member with its own value.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Prix5 is the default model. Values start at 4, and 5 is absent, so default(TipoBalancaEnum)
    /// is 0 and matches no member.
    /// </summary>
    [DefaultValue(Prix5)]
    public enum TipoBalancaEnum : int
    {
        /// <summary>
        /// Each model carries flags: ImagemNativa, Operador and Acumulado. Readers of these
        /// attributes depend on them being present on each member.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4N")]
        [TraducaoTag(18039)]
        [Acumulado(true)]
        Prix4N = 4,
        /// <summary>
        /// Value 5 is skipped. (TipoBalancaEnum)5 is still a legal cast, but it yields an unnamed
        /// value: Enum.IsDefined returns false for it, ToString gives "5", and no attribute can be
        /// read from it.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4 Flex")]
        [TraducaoTag(18041)]
        [Acumulado(true)]
        Prix4Flex = 6,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4S Flex")]
        [TraducaoTag(18042)]
        [Acumulado(true)]
        Prix4SFlex = 7,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 5")]
        [TraducaoTag(18043)]
        [Acumulado(true)]
        Prix5 = 8,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 5 Self Service 30")]
        [TraducaoTag(18108)]
        [Acumulado(true)]
        Prix5SelfService30 = 9,
        /// <summary>
        /// PrixII, PrixIII, TB2090, TB2124 and TB2180 have no Acumulado attribute, unlike every
        /// other model. A reader must treat a missing attribute in some way.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix II")]
        [TraducaoTag(18112)]
        PrixII = 10,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix III")]
        [TraducaoTag(18113)]
        PrixIII = 11,
        /// <summary>
        /// The three TB models show only their number as Description. Their tags, 18109 to 18111,
        /// sit just below PrixII's 18112.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("2090")]
        [TraducaoTag(18109)]
        TB2090 = 12,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("2124")]
        [TraducaoTag(18110)]
        TB2124 = 13,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("2180")]
        [TraducaoTag(18111)]
        TB2180 = 14,
        /// <summary>
        /// Prix5SelfService40 is 15, placed after the TB models rather than next to
        /// Prix5SelfService30 at 9. It and the next six models take tags 18508 to 18514 in order.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 5 Self Service 40")]
        [TraducaoTag(18508)]
        [Acumulado(true)]
        Prix5SelfService40 = 15,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4 Plus")]
        [TraducaoTag(18509)]
        [Acumulado(true)]
        Prix4Plus = 16,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4 W")]
        [TraducaoTag(18510)]
        [Acumulado(true)]
        Prix4W = 17,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4 W Plus")]
        [TraducaoTag(18511)]
        [Acumulado(true)]
        Prix4WPlus = 18,
        /// <summary>
        /// Operador is true here for the first time. From 19 to 36 it stays true except for
        /// Prix4Due (21), Prix4WDue (27), AclasTS5X (31) and Prix4DueV8 (33).
        /// </summary>
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 4 Uno (V7.XX)")]
        [TraducaoTag(18512)]
        [Acumulado(true)]
        Prix4Uno = 19,
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 5 Plus")]
        [TraducaoTag(18513)]
        [Acumulado(true)]
        Prix5Plus = 20,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4 Due")]
        [TraducaoTag(18514)]
        [Acumulado(true)]
        Prix4Due = 21,
        /// <summary>
        /// The translation tag 18514 is shared with Prix4Due, so both get the same translated text.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 5 20k")]
        [TraducaoTag(18514)]
        [Acumulado(true)]
        Prix5_20k = 22,
        /// <summary>
        /// Prix6_Touch and Prix6_Middle are the only models with ImagemNativa set to true.
        /// </summary>
        [ImagemNativa(true)]
        [Operador(true)]
        [Description("Prix 6 Touch")]
        [TraducaoTag(18516)]
        [Acumulado(true)]
        Prix6_Touch = 23,
        /// <summary>
        /// Prix6's tag 2002042, and the tags 18135 and 18136 of Prix6_Middle and Prix4WDue, break
        /// the 185xx run of the models around them. A tag therefore cannot be derived from a
        /// model's position.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 6")]
        [TraducaoTag(2002042)]
        [Acumulado(true)]
        Prix6 = 24,
        [ImagemNativa(true)]
        [Operador(true)]
        [Description("Prix 6 Middle")]
        [TraducaoTag(18135)]
        [Acumulado(true)]
        Prix6_Middle = 25,
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 6 duplo display")]
        [TraducaoTag(18534)]
        [Acumulado(true)]
        Prix6DuploDisplay = 26,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4W Due")]
        [TraducaoTag(18136)]
        [Acumulado(true)]
        Prix4WDue = 27,
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 4 Uno Exportação")]
        [TraducaoTag(18535)]
        [Acumulado(true)]
        Prix4UnoExportacao = 28,
        /// <summary>
        /// The member names Light1Linha and Light2Linhas do not match the Description text shown to
        /// the user.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 4 Uno (V8.XX")]
        [TraducaoTag(18536)]
        [Acumulado(true)]
        Prix4UnoLight1Linha = 29,
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 4 Uno+")]
        [TraducaoTag(18537)]
        [Acumulado(true)]
        Prix4UnoLight2Linhas = 30,
        /// <summary>
        /// AclasTS5X is the only model with Acumulado explicitly set to false.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Aclas TS5X")]
        [TraducaoTag(18538)]
        [Acumulado(false)]
        AclasTS5X = 31,
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 5 Plus V8.7")]
        [TraducaoTag(18539)]
        [Acumulado(true)]
        Prix5PlusLC = 32,
        [ImagemNativa(false)]
        [Operador(false)]
        [Description("Prix 4 Due V8")]
        [TraducaoTag(18540)]
        [Acumulado(true)]
        Prix4DueV8 = 33,
        /// <summary>
        /// Models 34 to 36 use translation tags 7777 to 7779, outside the 18xxx range used by the
        /// others.
        /// </summary>
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 5 Plus V8.8")]
        [TraducaoTag(7777)]
        [Acumulado(true)]
        Prix5PlusV88 = 34,
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 5W V8.7")]
        [TraducaoTag(7778)]
        [Acumulado(true)]
        Prix5WV87 = 35,
        [ImagemNativa(false)]
        [Operador(true)]
        [Description("Prix 5W V8.8")]
        [TraducaoTag(7779)]
        [Acumulado(true)]
        Prix5WV88 = 36,
        /// <summary>
        /// MGA_910_LOJA takes 37, one past Prix5WV88, and each member below is one higher than the
        /// one before. Inserting or reordering a member anywhere in this run shifts the values of
        /// all that follow, so a number saved earlier would then map to a different name.
        /// </summary>
        MGA_910_LOJA,
        BalancaGenerica,
        MVForceSemChave,
        DP,
        Neogrid,
        AS2EKLIPSE,
        BalancaV360,
        BalancaV330,
        GO,
        LX2,
        /// <summary>
        /// BalancaAclasTS5X is 47 and BALANCA_ACLAS_TS5X further down is 69, while the attributed
        /// AclasTS5X is 31 and aclasTS5X is 157. Only 31 carries the Acumulado(false) flag.
        /// </summary>
        BalancaAclasTS5X,
        BALANCA_4N,
        BALANCA_U4,
        BALANCA_V4,
        BALANCA_4W,
        BALANCA_4PLUS,
        BALANCA_4W_PLUS,
        BALANCA_Bull,
        BALANCA_W5,
        BALANCA_W5CHINA,
        BALANCA_5PLUS,
        BALANCA_4UNO,
        BALANCA_4DUE,
        BALANCA_W5_20K,
        BALANCA_CORUJAO,
        BALANCA_CORUJAO_TOUCH,
        /// <summary>
        /// BALANCA_6_MIDLE is 63, not Prix6_Middle's 25, so it has no ImagemNativa flag even though
        /// Prix6_Middle's flag is true.
        /// </summary>
        BALANCA_6_MIDLE,
        BALANCA_4U_C_EXPORT,
        BALANCA_4W_DUE,
        BALANCA_4UNO_EXPORTACAO,
        BALANCA_4UNO_LIGHT_1LINHA,
        BALANCA_4UNO_LIGHT_2LINHAS,
        BALANCA_ACLAS_TS5X,
        BALANCA_5PLUS_LC,
        BALANCA_4DUE_V8,
        BALANCA_5PLUS_V8,
        BALANCA_4UNO_LC,
        BALANCA_WV_5PLUS_V8,
        BALANCA_7T,
        BALANCA_4UNO_V9,
        BALANCA_5RV9,
        BALANCA_5R_WV,
        BALANCA_4TREND,
        BALANCA_4UNOV9_EXPORTACAO,
        BALANCA_4DUEV9,
        BALANCA_7E,
        BalancaDigitoEntrada,
        BalancaDigitoSaida,
        BalancaDigitoEntradaSaida,
        eBalancaEntradaCaixa,
        eBalancaEntradaLoja,
        eBalancaSaidaLoja,
        Lis,
        Prix,
        PrixProducao,
        Izix,
        PrixProducaoBalanca,
        MgvMicroWeb,
        MgvEmbarcadaWeb,
        IzixWeb,
        Mga_VIII_Prix,
        Mga_VIII_Sempre_Prix,
        Mga_VIII_9091,
        Mga_Vlv_9091,
        Mga_VIII_910,
        MGA_MGIV_PRIX715,
        MGA_MGII_1515,
        MGA_MGIII_SEMPRE,
        _3S5040_3S500_Prix,
        MGA_MGIII_34,
        MGA_MGII_1500_FRENTE,
        MGA_MGIV_PRIX7835,
        MGA_MGIV_PRIX7845,
        MGA_MGIV_PRIX7865,
        MGA_MGIII_MICROWASH,
        MGA_MGIII_PM1000_31,
        MGV,
        MGV3000,
        MGV5000,
        PIX5,
        PIXMGV,
        PDX5,
        BalancaV330C,
        BalancaV360C,
        BalancaI360C,
        HXNG_COL,
        HX2_COL,
        LSLIM,
        LP7500_COL,
        HX3_COL,
        LSLIM3,
        LSLIM3_USB,
        LX8000,
        HPE,
        /// <summary>
        /// Mizar_Prix_IIa to Mizar_2180 are 131 to 135. They are not the attributed PrixII to
        /// TB2180, which are 10 to 14, and they carry none of those members' Description or tags.
        /// </summary>
        Mizar_Prix_IIa,
        Mizar_Prix_III,
        Mizar_2090,
        Mizar_2124,
        Mizar_2180,
        /// <summary>
        /// The lower-case run from prix4N (136) to prixWv88 (162) spells many first-block models
        /// again. prix4N differs from Prix4N, which is 4, only by letter case, so a
        /// case-insensitive name lookup cannot tell the two apart.
        /// </summary>
        prix4N,
        prix4Flex,
        prix4FlexPlus,
        prix4WFlex,
        prix4Plus,
        prix4W,
        prix3Flex,
        prix3Fit,
        prix3W,
        prix3Plus,
        prix4Uno,
        prix4Due,
        prix3Fit20kg,
        prix6Neo,
        prix6Touch,
        prix6Midle,
        prix6Due,
        prix4WDue,
        prix4UnoExportacao,
        prix4UnoLight1Linha,
        prix4UnoLight2Linhas,
        aclasTS5X,
        prix5LC,
        prix4DueV8,
        prix5V88,
        prixWv87,
        prixWv88,
        BalancaEntradaProdutoMGVIII,
        BalancaSaidaProdutoMGVIII,
        MGV6C,
        MGV6M,
        MGV5,
        MGV6M_ES,
        MGV6M_BR,
        PrixN,
        TiflanN,
        PrixPack,
        Prix_3_Fresh,
        Prix_4_Fresh,
        Prix_4,
        Alnolor8442,
        BALANCA_MGV3_SEMI_SATELITE_UNI_DIRECIONAL_LINHA_ANTIGA,
        BALANCA_MGV3_SEMI_SATELITE_BI_DIRECIONAL_LINHA_ANTIGA,
        BALANCA_MGV3_SEMI_SATELITE_SINGLE_OUPUT,
        BALANCA_MGV3_SEMI_SATELITE_MULTI_OUPUT,
        BALANCA_MGV3_FV_SEMI_SATELITE_SINGLE_OUTPUT,
        MGVI,
        P4X11,
        P4X12,
        /// <summary>
        /// PRIX_5 is 185 and PIX5 above is 116. Neither equals Prix5, which is 8, the value named
        /// by the type's DefaultValue.
        /// </summary>
        PRIX_5,
        BalancaRedeMGVIIIBalancaSemBalanca,
        BalancaRedeMgVIII,
        BalancaRedeMGVIIIMonitor,
        BalancaRedeMgVIIISemMonitor,
        BalancaRedeMgVIIIEntradaSaida,
        BalancaEntrada,
        BalancaSaida,
        VirtualizadorEntrada,
        FILIZOLA_CM2_CM3,
        ALNOLOR_COC_SLA,
        FILIZOLA_SCR,
        ALNOLOR_PRIX_IV,
        MCH_PRIXI,
        MCH_PRIXII,
        ALNOLOR_ALFA_I_II,
        /// <summary>
        /// MGV_VIRTUAL is the highest value, 201. A member added after it leaves every existing
        /// value unchanged.
        /// </summary>
        MGV_VIRTUAL,
    }
}
