/*
 * Lists every kind of alert the system can send as one enum, each with a fixed integer value. All
 * the details for a member live in its attributes, not in code: a translation tag, a group tag,
 * the EnumTipoProduto that owns it, an alert type, the EnumNivelAdministracaoAlerta that manages
 * it and an EnumFuncionalidades. Some members also carry a periodicity, hint tags, a store picker,
 * a filter or a list of allowed send types. Regions group the members by product family. The
 * values fall into separate ranges (0–12, 100–130, 200–239, 355–361, 400, then four-digit values)
 * and do not follow declaration order. The enum itself stores only the integers, so any code that
 * wants this metadata must read the attributes through reflection on the member fields.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// No underlying type is named, so the values are int. Every member sets its value explicitly,
    /// and no two shown values are the same, so each name maps to its own integer. C# would accept
    /// a repeated value without warning, and the two names would then be aliases that ToString and
    /// reflection cannot tell apart, so a new member needs a number no other member uses.
    /// Enum.GetValues returns members sorted by value, not in the declaration order seen here.
    /// </summary>
    public enum EnumAlertasPorEmail
    {
        #region Cloud Zalvivik Mobile

        /// <summary>
        /// Value 0 makes this member the enum's default: default(EnumAlertasPorEmail), an
        /// unassigned field of this type and a cast of 0 all give TesteDeEnvioDeAlerta. It is the
        /// only member with neither TraducaoGrupoAlertaTag nor TipoDoAlerta, and the only one tied
        /// to EnumTipoProduto.PortalCliente, so a lookup of those two attributes finds nothing
        /// here.
        /// </summary>
        [TraducaoTag(4929)]
        [TipoProduto(EnumTipoProduto.PortalCliente)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        TesteDeEnvioDeAlerta = 0,

        /// <summary>
        /// This is the first of nine MGVNuvem members, values 1 to 9. They form a three-by-three
        /// grid: TipoDoAlerta Sucesso, Falha or Todas crossed with the CargaManual, CargaRemota and
        /// CargaAutomatica suffixes. The suffix alone sets the group tag and the functionality:
        /// CargaManual uses 1388 with Default, CargaRemota uses 1389 with IntegracaoDados, and
        /// CargaAutomatica uses 1387 with CargaAutomatica. All nine pass the same three number–text
        /// pairs to UnidadeNegocio. The third text says that selecting no store links the alert to
        /// every store.
        /// </summary>
        [TraducaoTag(4241)]
        [TraducaoGrupoAlertaTag(1388)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Sucesso)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_SucessoComunicacaoBalancas_CargaManual = 1,

        /// <summary>
        /// Differs from the CargaManual success member only in TraducaoTag, group tag 1389 and
        /// EnumFuncionalidades.IntegracaoDados. Every CargaRemota member in the grid (values 2, 5
        /// and 8) shares that group and functionality.
        /// </summary>
        [TraducaoTag(4242)]
        [TraducaoGrupoAlertaTag(1389)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Sucesso)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.IntegracaoDados)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_SucessoComunicacaoBalancas_CargaRemota = 2,

        /// <summary>
        /// Closes the Sucesso row of the grid. The tags 4241, 4242 and 4243 rise with the values 1,
        /// 2 and 3, but this does not hold for the Falha and Todas rows below.
        /// </summary>
        [TraducaoTag(4243)]
        [TraducaoGrupoAlertaTag(1387)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Sucesso)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.CargaAutomatica)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_SucessoComunicacaoBalancas_CargaAutomatica = 3,

        /// <summary>
        /// Failure counterpart of value 1. Only TraducaoTag and TipoDoAlerta differ. In the Falha
        /// row the tags do not rise with the value: CargaManual takes 4245 and CargaRemota takes
        /// 4244. A tag therefore cannot be found by adding a fixed offset to the value; read it
        /// from the attribute.
        /// </summary>
        [TraducaoTag(4245)]
        [TraducaoGrupoAlertaTag(1388)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_FalhaComunicacaoBalancas_CargaManual = 4,

        /// <summary>
        /// Failure counterpart of value 2. It keeps group 1389 and IntegracaoDados; only the tag
        /// 4244 and TipoDoAlertaEnum.Falha set it apart.
        /// </summary>
        [TraducaoTag(4244)]
        [TraducaoGrupoAlertaTag(1389)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.IntegracaoDados)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_FalhaComunicacaoBalancas_CargaRemota = 5,

        /// <summary>
        /// Failure counterpart of value 3, with tag 4246. Like every CargaAutomatica member in the
        /// grid, it is linked to EnumFuncionalidades.CargaAutomatica and group 1387.
        /// </summary>
        [TraducaoTag(4246)]
        [TraducaoGrupoAlertaTag(1387)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.CargaAutomatica)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_FalhaComunicacaoBalancas_CargaAutomatica = 6,

        /// <summary>
        /// The Todas row reuses the group tags and functionalities of its Sucesso and Falha
        /// siblings. Its tags are 4275, 4276 and 4274 for values 7, 8 and 9, so once again the tag
        /// does not rise with the value.
        /// </summary>
        [TraducaoTag(4275)]
        [TraducaoGrupoAlertaTag(1388)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_ComunicacaoBalancas_CargaManual = 7,

        /// <summary>
        /// Todas member for CargaRemota. Apart from TraducaoTag and TipoDoAlerta, its attributes
        /// match values 2 and 5 one for one.
        /// </summary>
        [TraducaoTag(4276)]
        [TraducaoGrupoAlertaTag(1389)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.IntegracaoDados)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_ComunicacaoBalancas_CargaRemota = 8,

        /// <summary>
        /// Last member of the grid and of the first region. The next value, 10, starts the
        /// refrigerator-module block, which carries no UnidadeNegocio.
        /// </summary>
        [TraducaoTag(4274)]
        [TraducaoGrupoAlertaTag(1387)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.CargaAutomatica)]
        [UnidadeNegocio(7357, "Loja(s)XX",
                        7358, "Todas as lojas...XX",
                        7359, "Lojas vinculadas ao alerta. Caso nenhuma seja selecionada, o alerta será vinculado a todas as lojas.XX")]
        MGV_ComunicacaoBalancas_CargaAutomatica = 9,
        #endregion

        #region Módulo do refrigerador
        /// <summary>
        /// Values 10 to 12 share every attribute except TraducaoTag: group 1385, MGVNuvem,
        /// TipoDoAlertaEnum.Todas and EnumFuncionalidades.GestaoGondolasRefrigeradores. Unlike the
        /// grid above, they declare no UnidadeNegocio, so a lookup of that attribute on them finds
        /// nothing.
        /// </summary>
        [TraducaoTag(5244)]
        [TraducaoGrupoAlertaTag(1385)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoGondolasRefrigeradores)]
        MGV_AlertaParaPesoAtencao = 10,

        /// <summary>
        /// Second refrigerator-module member. Only its TraducaoTag, 5245, and its value set it
        /// apart from the members at 10 and 12.
        /// </summary>
        [TraducaoTag(5245)]
        [TraducaoGrupoAlertaTag(1385)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoGondolasRefrigeradores)]
        MGV_AlertaParaPesoCritico = 11,

        /// <summary>
        /// Last member below 100. The gap from 13 to 99 holds no members, and the LMP region starts
        /// at 100.
        /// </summary>
        [TraducaoTag(5246)]
        [TraducaoGrupoAlertaTag(1385)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoGondolasRefrigeradores)]
        MGV_AlertaModuloComDefeito = 12,
        #endregion

        #region LMP 
        /// <summary>
        /// No LMP member declares TipoDoAlerta. The no-connection members (100–104, 125 and 126)
        /// all use TraducaoTag 4248 and Periodicidade(4262, EnumPeriodicidade.Dias, 1). They differ
        /// mainly in EnumTipoProduto, so the product attribute, not the translation tag, tells them
        /// apart.
        /// </summary>
        [TraducaoTag(4248)]
        [TraducaoGrupoAlertaTag(1390)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        LMP_FaltaDeConexaoGuardian = 100,

        /// <summary>
        /// Same attributes as value 100 except that TipoProduto is EnumTipoProduto.AssinaturaMWS.
        /// </summary>
        [TraducaoTag(4248)]
        [TraducaoGrupoAlertaTag(1390)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        LMP_FaltaDeConexaoMWS = 101,

        /// <summary>
        /// Same attributes as value 100 except that TipoProduto is EnumTipoProduto.AssinaturaMIT.
        /// </summary>
        [TraducaoTag(4248)]
        [TraducaoGrupoAlertaTag(1390)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        LMP_FaltaDeConexaoMIT = 102,

        /// <summary>
        /// Same attributes as value 100 except that TipoProduto is
        /// EnumTipoProduto.AssinaturaPCLink7.
        /// </summary>
        [TraducaoTag(4248)]
        [TraducaoGrupoAlertaTag(1390)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        LMP_FaltaDeConexaoPCLink7 = 103,

        /// <summary>
        /// Same attributes as value 100 except that TipoProduto is EnumTipoProduto.PortalSpar. The
        /// PortalSpar backup quartet follows at 105–108.
        /// </summary>
        [TraducaoTag(4248)]
        [TraducaoGrupoAlertaTag(1390)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        LMP_FaltaDeConexaoSpar = 104,


        /// <summary>
        /// The backup members come in quartets, one per product, each with one member for each
        /// TraducaoTag from 5101 to 5104 and all in group 1382. Each quartet has its own
        /// EnumTipoProduto and its own backup functionality (BackupSPAR, BackupMIT, BackupMWS,
        /// BackupGuardian, BackupSPF, BackupGIP). In every quartet only the 5104 member has a
        /// Periodicidade, set to one day.
        /// </summary>
        [TraducaoTag(5101)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupSPAR)]
        LMP_LimiteArmazenamentoBackupExcedidoSPAR = 105,

        /// <summary>
        /// Second member of the PortalSpar quartet. Its tag 5102 is shared with 110, 114, 118, 122
        /// and 128, so only TipoProduto and FuncionalidadeAssociada tell those members apart.
        /// </summary>
        [TraducaoTag(5102)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupSPAR)]
        LMP_BackupExecutadoComSucessoSpar = 106,

        /// <summary>
        /// Third member of the PortalSpar quartet. It shares tag 5103 with the failure members of
        /// the other five quartets.
        /// </summary>
        [TraducaoTag(5103)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupSPAR)]
        LMP_FalhaBackupSpar = 107,

        /// <summary>
        /// Last PortalSpar backup member and, as with every 5104 member, the only one in its
        /// quartet with Periodicidade(4262, Dias, 1).
        /// </summary>
        [TraducaoTag(5104)]
        [TraducaoGrupoAlertaTag(1382)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupSPAR)]
        LMP_BackupNaoExecutadoSpar = 108,

        /// <summary>
        /// Starts the AssinaturaMIT quartet, values 109–112, whose members use
        /// EnumFuncionalidades.BackupMIT.
        /// </summary>
        [TraducaoTag(5101)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupMIT)]
        LMP_LimiteArmazenamentoBackupExcedidoMIT = 109,

        /// <summary>
        /// AssinaturaMIT counterpart of value 106. It uses the same tag, 5102, and group 1382.
        /// </summary>
        [TraducaoTag(5102)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupMIT)]
        LMP_BackupExecutadoComSucessoMIT = 110,

        /// <summary>
        /// AssinaturaMIT counterpart of value 107. Only the product and the functionality differ.
        /// </summary>
        [TraducaoTag(5103)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupMIT)]
        LMP_FalhaBackupMIT = 111,

        /// <summary>
        /// AssinaturaMIT member with the one-day periodicity, matching 108 in the PortalSpar
        /// quartet.
        /// </summary>
        [TraducaoTag(5104)]
        [TraducaoGrupoAlertaTag(1382)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupMIT)]
        LMP_BackupNaoExecutadoMIT = 112,


        /// <summary>
        /// Starts the AssinaturaMWS quartet, values 113–116, linked to
        /// EnumFuncionalidades.BackupMWS.
        /// </summary>
        [TraducaoTag(5101)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupMWS)]
        LMP_LimiteArmazenamentoBackupExcedidoMWS = 113,

        /// <summary>
        /// AssinaturaMWS counterpart of tag 5102. Its attributes match 110 apart from product and
        /// functionality.
        /// </summary>
        [TraducaoTag(5102)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupMWS)]
        LMP_BackupExecutadoComSucessoMWS = 114,

        /// <summary>
        /// AssinaturaMWS counterpart of tag 5103.
        /// </summary>
        [TraducaoTag(5103)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupMWS)]
        LMP_FalhaBackupMWS = 115,

        /// <summary>
        /// AssinaturaMWS member carrying the quartet's only Periodicidade, one day.
        /// </summary>
        [TraducaoTag(5104)]
        [TraducaoGrupoAlertaTag(1382)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupMWS)]
        LMP_BackupNaoExecutadoMWS = 116,


        /// <summary>
        /// Starts the GuardianNuvem quartet, values 117–120, linked to
        /// EnumFuncionalidades.BackupGuardian.
        /// </summary>
        [TraducaoTag(5101)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupGuardian)]
        LMP_LimiteArmazenamentoBackupExcedidoGuardian = 117,

        /// <summary>
        /// GuardianNuvem counterpart of tag 5102.
        /// </summary>
        [TraducaoTag(5102)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupGuardian)]
        LMP_BackupExecutadoComSucessoGuardian = 118,

        /// <summary>
        /// GuardianNuvem counterpart of tag 5103.
        /// </summary>
        [TraducaoTag(5103)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupGuardian)]
        LMP_FalhaBackupGuardian = 119,

        /// <summary>
        /// GuardianNuvem member with the one-day Periodicidade, like every other 5104 member.
        /// </summary>
        [TraducaoTag(5104)]
        [TraducaoGrupoAlertaTag(1382)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupGuardian)]
        LMP_BackupNaoExecutadoGuardian = 120,


        /// <summary>
        /// Starts the LicencaSPF quartet, values 121–124. EnumTipoProduto.LicencaSPF and BackupSPF
        /// appear nowhere else in the enum, so these four are the only SPF alerts.
        /// </summary>
        [TraducaoTag(5101)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.LicencaSPF)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupSPF)]
        LMP_LimiteArmazenamentoBackupExcedidoSPF = 121,

        /// <summary>
        /// LicencaSPF counterpart of tag 5102.
        /// </summary>
        [TraducaoTag(5102)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.LicencaSPF)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupSPF)]
        LMP_BackupExecutadoComSucessoSPF = 122,

        /// <summary>
        /// LicencaSPF counterpart of tag 5103.
        /// </summary>
        [TraducaoTag(5103)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.LicencaSPF)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupSPF)]
        LMP_FalhaBackupSPF = 123,

        /// <summary>
        /// LicencaSPF member with the one-day Periodicidade. Its value, 124, is followed by 125 and
        /// 126, which are declared further down.
        /// </summary>
        [TraducaoTag(5104)]
        [TraducaoGrupoAlertaTag(1382)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.LicencaSPF)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupSPF)]
        LMP_BackupNaoExecutadoSPF = 124,


        /// <summary>
        /// The LicencaGIP quartet takes 127–130, while 125 and 126 belong to the two connection
        /// members declared after it. Enum.GetValues sorts by value and would list those two before
        /// this quartet, not after it as in the source.
        /// </summary>
        [TraducaoTag(5101)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupGIP)]
        LMP_LimiteArmazenamentoBackupExcedidoGIP = 127,

        /// <summary>
        /// LicencaGIP counterpart of tag 5102.
        /// </summary>
        [TraducaoTag(5102)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupGIP)]
        LMP_BackupExecutadoComSucessoGIP = 128,

        /// <summary>
        /// LicencaGIP counterpart of tag 5103.
        /// </summary>
        [TraducaoTag(5103)]
        [TraducaoGrupoAlertaTag(1382)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupGIP)]
        LMP_FalhaBackupGIP = 129,

        /// <summary>
        /// LicencaGIP member with the one-day Periodicidade. 130 is the highest value in the LMP
        /// region.
        /// </summary>
        [TraducaoTag(5104)]
        [TraducaoGrupoAlertaTag(1382)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.BackupGIP)]
        LMP_BackupNaoExecutadoGIP = 130,

        /// <summary>
        /// Same tag 4248 and one-day Periodicidade as the other no-connection members, but it
        /// passes 5121 to TraducaoGrupoAlertaTag where its siblings pass 1390. A grouping by that
        /// attribute therefore places it apart from them.
        /// </summary>
        [TraducaoTag(4248)]
        [TraducaoGrupoAlertaTag(5121)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        LMP_FaltaDeConexaoMGV7 = 125,

        /// <summary>
        /// No-connection member for EnumTipoProduto.LicencaGIP, with group 1390 like 100–104. It
        /// takes value 126, the last free number before the GIP backup quartet at 127.
        /// </summary>
        [TraducaoTag(4248)]
        [TraducaoGrupoAlertaTag(1390)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        LMP_FaltaDeConexaoGIP = 126,

        #endregion

        #region Guardian
        #region Alertas de vencimento
        /// <summary>
        /// Values 200–207 give one alert per product. All share TraducaoTag 5253, group 1395,
        /// TipoDoAlertaEnum.Todas, Periodicidade(4262, Dias, 30) and
        /// EnumNivelAdministracaoAlerta.GestorAssinatura, and differ only in EnumTipoProduto and
        /// Description. The region title says Guardian, but the block covers eight products. Each
        /// Description starts with the member's value.
        /// </summary>
        [TraducaoTag(5253)]
        [Description("200 - Aviso de término de contrato Guardian")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Aviso_Vencimento_Termino_Contrato_Guardian = 200,

        /// <summary>
        /// AssinaturaMWS member of the 200–207 block. In this block the product order is
        /// GuardianNuvem, AssinaturaMWS, AssinaturaPCLink7, AssinaturaMIT, LicencaGIP,
        /// PortalIndustria40, MGVNuvem, LicencaMGV7.
        /// </summary>
        [TraducaoTag(5253)]
        [Description("201 - Aviso de término de contrato MWS")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_Aviso_Vencimento_Termino_Contrato_MWS = 201,

        /// <summary>
        /// AssinaturaPCLink7 member of the block. Offset 2 from 200 maps to PCLink7 here but to MWS
        /// in the 208–215 block, so offsets do not carry across blocks.
        /// </summary>
        [TraducaoTag(5253)]
        [Description("202 - Aviso de término de contrato PCLink7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PCLink7_Aviso_Vencimento_Termino_Contrato_PCLink7 = 202,

        /// <summary>
        /// AssinaturaMIT member of the block, offset 3 from 200.
        /// </summary>
        [TraducaoTag(5253)]
        [Description("203 - Aviso de término de contrato MIT")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MIT_Aviso_Vencimento_Termino_Contrato_MIT = 203,

        /// <summary>
        /// LicencaGIP member of the block. Like its siblings, it is managed at the GestorAssinatura
        /// level rather than the AdmAssinatura level used by most operational alerts.
        /// </summary>
        [TraducaoTag(5253)]
        [Description("204 - Aviso de término de contrato GIP")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        GIP_Aviso_Vencimento_Termino_Contrato_GIP = 204,

        /// <summary>
        /// PortalIndustria40 member of the block, identical to the others except for TipoProduto
        /// and Description.
        /// </summary>
        [TraducaoTag(5253)]
        [Description("205 - Aviso de término de contrato Portal Indústria 4.0")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PortalIndustria40_Aviso_Vencimento_Termino_Contrato_PortalIndustria40 = 205,

        /// <summary>
        /// MGVNuvem member of the block. MGVNuvem is offset 6 here, while it is offset 0 in each
        /// later 8-member block from 208 onward.
        /// </summary>
        [TraducaoTag(5253)]
        [Description("206 - Aviso de término de contrato MGV Nuvem")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGVNuvem_Aviso_Vencimento_Termino_Contrato_MGVNuvem = 206,

        /// <summary>
        /// LicencaMGV7 member, which closes the 200–207 block. Every later 8-member block also ends
        /// with LicencaMGV7.
        /// </summary>
        [TraducaoTag(5253)]
        [Description("207 - Aviso de término de contrato MGV 7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGV7_Aviso_Vencimento_Termino_Contrato_MGV7 = 207,
        #endregion

        #region Alertas de término de assinatura de demonstração
        /// <summary>
        /// Values 208–215 use TraducaoTag 6012 and otherwise copy the attributes of the 200–207
        /// block, including the 30-day Periodicidade. Their product order changes to MGVNuvem,
        /// GuardianNuvem, AssinaturaMWS, AssinaturaMIT, AssinaturaPCLink7, PortalIndustria40,
        /// LicencaGIP, LicencaMGV7. For example, value 211 is 208 plus 3 and maps to AssinaturaMIT.
        /// </summary>
        [TraducaoTag(6012)]
        [Description("208 - Aviso de término de contrato de demonstração MGV Nuvem")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGVNuvem_Aviso_Termino_Assinatura_Demonstracao_MGVNuvem = 208,

        /// <summary>
        /// GuardianNuvem member of the 208–215 block, offset 1.
        /// </summary>
        [TraducaoTag(6012)]
        [Description("209 - Aviso de término de contrato de demonstração Guardian")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Aviso_Termino_Assinatura_Demonstracao_Guardian = 209,

        /// <summary>
        /// AssinaturaMWS member of the 208–215 block, offset 2.
        /// </summary>
        [TraducaoTag(6012)]
        [Description("210 - Aviso de término de contrato de demonstração MWS")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_Aviso_Termino_Assinatura_Demonstracao_MWS = 210,

        /// <summary>
        /// AssinaturaMIT member of the 208–215 block, offset 3. In the 200–207 block, offset 3 is
        /// also MIT.
        /// </summary>
        [TraducaoTag(6012)]
        [Description("211 - Aviso de término de contrato de demonstração MIT")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MIT_Aviso_Termino_Assinatura_Demonstracao_MIT = 211,

        /// <summary>
        /// AssinaturaPCLink7 member of the 208–215 block, offset 4.
        /// </summary>
        [TraducaoTag(6012)]
        [Description("212 - Aviso de término de contrato de demonstração PCLink7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PCLink7_Aviso_Termino_Assinatura_Demonstracao_PCLink7 = 212,

        /// <summary>
        /// PortalIndustria40 member of the 208–215 block, offset 5.
        /// </summary>
        [TraducaoTag(6012)]
        [Description("213 - Aviso de término de contrato de demonstração Portal Indústria 4.0")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PortalIndustria40_Aviso_Termino_Assinatura_Demonstracao_PortalIndustria40 = 213,

        /// <summary>
        /// LicencaGIP member of the 208–215 block, offset 6.
        /// </summary>
        [TraducaoTag(6012)]
        [Description("214 - Aviso de término de contrato de demonstração GIP")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        GIP_Aviso_Termino_Assinatura_Demonstracao_GIP = 214,

        /// <summary>
        /// LicencaMGV7 member, which closes the 208–215 block at offset 7.
        /// </summary>
        [TraducaoTag(6012)]
        [Description("215 - Aviso de término de contrato de demonstração MGV 7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGV7_Aviso_Termino_Assinatura_Demonstracao_MGV7 = 215,
        #endregion

        #region Alertas de término de assinatura de degustação
        /// <summary>
        /// Values 216–223 use TraducaoTag 6013 and the same product order as 208–215. Offset n from
        /// 216 therefore picks the same product as offset n from 208: for example, 219 and 211 are
        /// both AssinaturaMIT. The 30-day Periodicidade is kept.
        /// </summary>
        [TraducaoTag(6013)]
        [Description("216 - Aviso de término de contrato de degustação MGV Nuvem")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGVNuvem_Aviso_Termino_Assinatura_Degustacao_MGVNuvem = 216,

        /// <summary>
        /// GuardianNuvem member of the 216–223 block.
        /// </summary>
        [TraducaoTag(6013)]
        [Description("217 - Aviso de término de contrato de degustação Guardian")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Aviso_Termino_Assinatura_Degustacao_Guardian = 217,

        /// <summary>
        /// AssinaturaMWS member of the 216–223 block.
        /// </summary>
        [TraducaoTag(6013)]
        [Description("218 - Aviso de término de contrato de degustação MWS")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_Aviso_Termino_Assinatura_Degustacao_MWS = 218,

        /// <summary>
        /// AssinaturaMIT member of the 216–223 block.
        /// </summary>
        [TraducaoTag(6013)]
        [Description("219 - Aviso de término de contrato de degustação MIT")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MIT_Aviso_Termino_Assinatura_Degustacao_MIT = 219,

        /// <summary>
        /// AssinaturaPCLink7 member of the 216–223 block.
        /// </summary>
        [TraducaoTag(6013)]
        [Description("220 - Aviso de término de contrato de degustação PCLink7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PCLink7_Aviso_Termino_Assinatura_Degustacao_PCLink7 = 220,

        /// <summary>
        /// PortalIndustria40 member of the 216–223 block.
        /// </summary>
        [TraducaoTag(6013)]
        [Description("221 - Aviso de término de contrato de degustação Portal Indústria 4.0")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PortalIndustria40_Aviso_Termino_Assinatura_Degustacao_PortalIndustria40 = 221,

        /// <summary>
        /// LicencaGIP member of the 216–223 block.
        /// </summary>
        [TraducaoTag(6013)]
        [Description("222 - Aviso de término de contrato de degustação GIP")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        GIP_Aviso_Termino_Assinatura_Degustacao_GIP = 222,

        /// <summary>
        /// LicencaMGV7 member, which closes the 216–223 block.
        /// </summary>
        [TraducaoTag(6013)]
        [Description("223 - Aviso de término de contrato de degustação MGV 7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGV7_Aviso_Termino_Assinatura_Degustacao_MGV7 = 223,
        #endregion

        #region Alertas de chave bloqueada
        /// <summary>
        /// Values 224–231 use TraducaoTag 6017 and the same product order as 208–215. They are the
        /// only 8-member block in this range without a Periodicidade, so a lookup of that attribute
        /// on them finds nothing.
        /// </summary>
        [TraducaoTag(6017)]
        [Description("224 - Aviso de chave bloqueada MGV Nuvem")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGVNuvem_Aviso_Chave_Bloqueada_MGVNuvem = 224,

        /// <summary>
        /// GuardianNuvem member of the 224–231 block. It has no Periodicidade, unlike its
        /// counterparts at 209, 217 and 233.
        /// </summary>
        [TraducaoTag(6017)]
        [Description("225 - Aviso de chave bloqueada Guardian")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Aviso_Chave_Bloqueada_Guardian = 225,

        /// <summary>
        /// AssinaturaMWS member of the 224–231 block.
        /// </summary>
        [TraducaoTag(6017)]
        [Description("226 - Aviso de chave bloqueada MWS")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_Aviso_Chave_Bloqueada_MWS = 226,

        /// <summary>
        /// AssinaturaMIT member of the 224–231 block.
        /// </summary>
        [TraducaoTag(6017)]
        [Description("227 - Aviso de chave bloqueada MIT")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MIT_Aviso_Chave_Bloqueada_MIT = 227,

        /// <summary>
        /// AssinaturaPCLink7 member of the 224–231 block.
        /// </summary>
        [TraducaoTag(6017)]
        [Description("228 - Aviso de chave bloqueada PCLink7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PCLink7_Aviso_Chave_Bloqueada_PCLink7 = 228,

        /// <summary>
        /// PortalIndustria40 member of the 224–231 block.
        /// </summary>
        [TraducaoTag(6017)]
        [Description("229 - Aviso de chave bloqueada Portal Indústria 4.0")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PortalIndustria40_Aviso_Chave_Bloqueada_PortalIndustria40 = 229,

        /// <summary>
        /// LicencaGIP member of the 224–231 block.
        /// </summary>
        [TraducaoTag(6017)]
        [Description("230 - Aviso de chave bloqueada GIP")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        GIP_Aviso_Chave_Bloqueada_GIP = 230,

        /// <summary>
        /// LicencaMGV7 member, which closes the 224–231 block.
        /// </summary>
        [TraducaoTag(6017)]
        [Description("231 - Aviso de chave bloqueada MGV 7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGV7_Aviso_Chave_Bloqueada_MGV7 = 231,
        #endregion

        #region Alertas de bloqueio automatico de chave
        /// <summary>
        /// Values 232–239 use TraducaoTag 6296, bring back Periodicidade(4262, Dias, 30) and keep
        /// the product order of 208–215. For example, 232 plus 6 is 238, the LicencaGIP member.
        /// </summary>
        [TraducaoTag(6296)]
        [Description("232 - Aviso de bloqueio automático de chave MGV Nuvem")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGVNuvem_Aviso_Bloqueio_Automatico_Chave_MGVNuvem = 232,

        /// <summary>
        /// GuardianNuvem member of the 232–239 block.
        /// </summary>
        [TraducaoTag(6296)]
        [Description("233 - Aviso de bloqueio automático de chave Guardian")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Aviso_Bloqueio_Automatico_Chave_Guardian = 233,

        /// <summary>
        /// AssinaturaMWS member of the 232–239 block.
        /// </summary>
        [TraducaoTag(6296)]
        [Description("234 - Aviso de bloqueio automático de chave MWS")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_Aviso_Bloqueio_Automatico_Chave_MWS = 234,

        /// <summary>
        /// AssinaturaMIT member of the 232–239 block.
        /// </summary>
        [TraducaoTag(6296)]
        [Description("235 - Aviso de bloqueio automático de chave MIT")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MIT_Aviso_Bloqueio_Automatico_Chave_MIT = 235,

        /// <summary>
        /// AssinaturaPCLink7 member of the 232–239 block.
        /// </summary>
        [TraducaoTag(6296)]
        [Description("236 - Aviso de bloqueio automático de chave PCLink7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PCLink7_Aviso_Bloqueio_Automatico_Chave_PCLink7 = 236,

        /// <summary>
        /// PortalIndustria40 member of the 232–239 block.
        /// </summary>
        [TraducaoTag(6296)]
        [Description("237 - Aviso de bloqueio automático de chave Portal Indústria 4.0")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PortalIndustria40_Aviso_Bloqueio_Automatico_Chave_PortalIndustria40 = 237,

        /// <summary>
        /// LicencaGIP member of the 232–239 block.
        /// </summary>
        [TraducaoTag(6296)]
        [Description("238 - Aviso de bloqueio automático de chave GIP")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        GIP_Aviso_Bloqueio_Automatico_Chave_GIP = 238,

        /// <summary>
        /// LicencaMGV7 member, value 239. It closes the run of 8-member blocks; the next value in
        /// declaration order jumps to 4643.
        /// </summary>
        [TraducaoTag(6296)]
        [Description("239 - Aviso de bloqueio automático de chave MGV 7")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 30)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGV7_Aviso_Bloqueio_Automatico_Chave_MGV7 = 239,
        #endregion

        #region Guardian monitoramento
        /// <summary>
        /// From here, the Guardian members use the same number for value, TraducaoTag and
        /// Description prefix; the one exception is the member at 8188. Gaps such as 4650–4652,
        /// 4656 and 4668 have no member. All are in group 1391, and those up to 4860 are linked to
        /// EnumFuncionalidades.MonitoramentoGuardian.
        /// </summary>
        [TraducaoTag(4643)]
        [Description("4643 - Veículo não identificado parado no ponto")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_VeiculoNaoIdentificadoParadoPontoControle = 4643,

        /// <summary>
        /// Second of the four members from 4643 to 4646. Their names all begin with
        /// Guardian_Veiculo and they share every attribute except value, tag and Description.
        /// </summary>
        [TraducaoTag(4644)]
        [Description("4644 - Veículo parado no ponto aguardando estabilização")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_VeiculoParadoPontoControleAguardandoEstabilizacao = 4644,

        /// <summary>
        /// Differs from 4644 only in value, tag and Description. No attribute sets these members
        /// apart other than those three.
        /// </summary>
        [TraducaoTag(4645)]
        [Description("4645 - Veículo parado no ponto aguardando desobstrução do sensor")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_VeiculoParadoPontoControleAguardandoDesobstrucaoSensor = 4645,

        /// <summary>
        /// Last of the four Guardian_Veiculo members from 4643 to 4646.
        /// </summary>
        [TraducaoTag(4646)]
        [Description("4646 - Veículo parado no ponto aguardando saída")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_VeiculoParadoPontoControleAguardandoSaida = 4646,

        /// <summary>
        /// First of two Guardian_VeiculoAguardandoLiberacao members (4647 and 4648). Their
        /// attributes match the monitoring members above.
        /// </summary>
        [TraducaoTag(4647)]
        [Description("4647 - Veículo aguardando liberação por erro de tolerância")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_VeiculoAguardandoLiberacaoPorErroTolerancia = 4647,

        /// <summary>
        /// Second Guardian_VeiculoAguardandoLiberacao member. The number 4648 appears in the value,
        /// the tag and the Description.
        /// </summary>
        [TraducaoTag(4648)]
        [Description("4648 - Veículo aguardando liberação por erro de Ocr")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_VeiculoAguardandoLiberacaoPorErroOcr = 4648,

        /// <summary>
        /// Guardian_FalhaComunicacaoBalanca uses MonitoramentoGuardian. The later Ethernet scale
        /// member 6023 uses EnumFuncionalidades.Default.
        /// </summary>
        [TraducaoTag(4649)]
        [Description("4649 - Falha de comunicação com a balança")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaComunicacaoBalanca = 4649,

        /// <summary>
        /// Opens a sensor pair with 4654. The values 4650–4652 between them and 4649 are unused.
        /// </summary>
        [TraducaoTag(4653)]
        [Description("4653 - Possível falha no sensor longitudinal")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_PossivelFalhaSensorLongitudinal = 4653,

        /// <summary>
        /// Second member of the sensor pair.
        /// </summary>
        [TraducaoTag(4654)]
        [Description("4654 - Possível falha no sensor transversal")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_PossivelFalhaSensorTransversal = 4654,

        /// <summary>
        /// The cancela A members are 4655, 4657, 4658 and 4659, and their B counterparts are 4660,
        /// 4661, 4662 and 4663. The offset is not fixed: 4655 to 4660 is 5, but 4657 to 4661 is 4,
        /// because 4656 is unused.
        /// </summary>
        [TraducaoTag(4655)]
        [Description("4655 - Falha na cancela A")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaCancelaA = 4655,

        /// <summary>
        /// Cancela A member. Its B counterpart is 4661, not 4662.
        /// </summary>
        [TraducaoTag(4657)]
        [Description("4657 - Falha sensor obstruído cancela A")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaSensorObstruidoA = 4657,

        /// <summary>
        /// Cancela A member. Its B counterpart is 4662.
        /// </summary>
        [TraducaoTag(4658)]
        [Description("4658 - Cancela A em curso não solicitado")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaEmCursoNaoSolicitadoA = 4658,

        /// <summary>
        /// Last cancela A member. Its B counterpart is 4663.
        /// </summary>
        [TraducaoTag(4659)]
        [Description("4659 - Cancela A aguardando tempo mínimo")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaAguardandoTempoMinimoA = 4659,

        /// <summary>
        /// First cancela B member. Its attributes match 4655 apart from value, tag and Description.
        /// </summary>
        [TraducaoTag(4660)]
        [Description("4660 - Falha na cancela B")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaCancelaB = 4660,

        /// <summary>
        /// Cancela B counterpart of 4657.
        /// </summary>
        [TraducaoTag(4661)]
        [Description("4661 - Falha sensor obstruído cancela B")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaSensorObstruidoB = 4661,

        /// <summary>
        /// Cancela B counterpart of 4658.
        /// </summary>
        [TraducaoTag(4662)]
        [Description("4662 - Cancela B em curso não solicitado")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaEmCursoNaoSolicitadoB = 4662,

        /// <summary>
        /// Cancela B counterpart of 4659. It closes the cancela run.
        /// </summary>
        [TraducaoTag(4663)]
        [Description("4663 - Cancela B aguardando tempo mínimo")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaAguardandoTempoMinimoB = 4663,

        /// <summary>
        /// First of four Guardian_FalhaBalanca members, 4664 to 4667, that share every attribute
        /// except value, tag and Description.
        /// </summary>
        [TraducaoTag(4664)]
        [Description("4664 - Falha balança desligada")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaBalancaDesligada = 4664,

        /// <summary>
        /// Guardian_FalhaBalanca member at 4665.
        /// </summary>
        [TraducaoTag(4665)]
        [Description("4665 - Falha balança em sobrecarga")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaBalancaSobrecarga = 4665,

        /// <summary>
        /// Guardian_FalhaBalanca member at 4666.
        /// </summary>
        [TraducaoTag(4666)]
        [Description("4666 - Falha balança iniciando")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaBalancaIniciando = 4666,

        /// <summary>
        /// Last Guardian_FalhaBalanca member. The next value, 4668, is unused.
        /// </summary>
        [TraducaoTag(4667)]
        [Description("4667 - Falha erro de CheckSum")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FalhaBalancaCKS = 4667,

        /// <summary>
        /// Uses the same attributes as the failure members around it, including
        /// TipoDoAlertaEnum.Todas, so no attribute marks it apart from them.
        /// </summary>
        [TraducaoTag(4669)]
        [Description("4669 - Funcionamento normal")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_FuncionamentoNormal = 4669,

        /// <summary>
        /// Last member linked to EnumFuncionalidades.MonitoramentoGuardian. It sits alone at 4860,
        /// well after the 4643–4669 run.
        /// </summary>
        [TraducaoTag(4860)]
        [Description("4860 - Histórico de passagem")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoGuardian)]
        Guardian_HistoricoPassagem = 4860,


        /// <summary>
        /// Linked to EnumFuncionalidades.PreCadastro_VisualizacaoGeral, which it shares only with
        /// the member at 8417.
        /// </summary>
        [TraducaoTag(5084)]
        [Description("5084 - Registro de Protocolo de Pré-Cadastro")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.PreCadastro_VisualizacaoGeral)]
        Guardian_Registro_Protocolo_Pre_Cadastro = 5084,

        /// <summary>
        /// Uses EnumFuncionalidades.Default, unlike the monitoring members before it, though it
        /// stays in group 1391.
        /// </summary>
        [TraducaoTag(5085)]
        [Description("5085 - Registro Ticket Aguardando Liberação")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Ticket_Aguardando_Liberacao = 5085,

        /// <summary>
        /// One of the few Guardian members with a Periodicidade, and the only one in this region
        /// counted in EnumPeriodicidade.Minutos, with an amount of 5. The member at 5976 is named
        /// as its resumption.
        /// </summary>
        [TraducaoTag(5090)]
        [Description("5090 - Falha de comunicação com o Guardian")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Falha_Comunicacao_Guardian = 5090,

        /// <summary>
        /// Plain GuardianNuvem member with Default functionality. 5821 is unused between it and
        /// 5822.
        /// </summary>
        [TraducaoTag(5820)]
        [Description("5820 - Falha de comando")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Falha_Comando = 5820,

        /// <summary>
        /// Same attributes as 5820 apart from value, tag and Description.
        /// </summary>
        [TraducaoTag(5822)]
        [Description("5822 - Falha de sincronismo")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Falha_Sincronismo = 5822,

        /// <summary>
        /// First of five members linked to EnumFuncionalidades.GestaoPatio: 5933 and 5971–5974.
        /// </summary>
        [TraducaoTag(5933)]
        [Description("5933 - Pátio cheio")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoPatio)]
        Guardian_Patio_Cheio = 5933,

        /// <summary>
        /// The only member with FiltrosAlerta. It passes three tag–text pairs and
        /// EnumTipoFiltroAlerta.FluxosGuardian. Its third text says the alert is sent only when the
        /// vehicle's flow matches one of the selected options.
        /// </summary>
        [TraducaoTag(5971)]
        [Description("5971 - Veículo muito tempo no pátio")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoPatio)]
        [FiltrosAlerta(
            7884, "Fluxos MonitoradosXX",
            7885, "Selecionar FluxosXX",
            7886, "O alerta será enviado apenas quando o Fluxo do veículo corresponder a alguma das opções selecionadasXX",
            EnumTipoFiltroAlerta.FluxosGuardian)]
        Guardian_Veiculo_Muito_Tempo_Patio = 5971,

        /// <summary>
        /// GestaoPatio member with no filter attribute, like 5933, 5973 and 5974.
        /// </summary>
        [TraducaoTag(5972)]
        [Description("5972 - Pátio muito tempo vazio")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoPatio)]
        Guardian_Patio_Muito_Tempo_Vazio = 5972,

        /// <summary>
        /// GestaoPatio member at 5973.
        /// </summary>
        [TraducaoTag(5973)]
        [Description("5973 - Veículo atrasado para sair do pátio")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoPatio)]
        Guardian_Veiculo_Atrasado_Sair_Patio = 5973,

        /// <summary>
        /// Last GestaoPatio member. 5975 is unused before 5976.
        /// </summary>
        [TraducaoTag(5974)]
        [Description("5974 - Veículo atrasado para responder chamada")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoPatio)]
        Guardian_Veiculo_Atrasado_Responder_Chamada = 5974,
        #endregion

        #region Novos Alertas Guardian ADM (Configurações/Geral)
        /// <summary>
        /// Its name pairs it with 5090. Unlike 5090, it has no Periodicidade, and both use
        /// TipoDoAlertaEnum.Todas.
        /// </summary>
        [TraducaoTag(5976)]
        [Description("5976 - Retomada de comunicação com o Guardian")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Retomada_Comunicacao = 5976,


        /// <summary>
        /// First of two Ethernet members, 6022 and 6023, with Default functionality.
        /// </summary>
        [TraducaoTag(6022)]
        [Description("6022 - Falha de Comunicação com o Display Ethernet")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Falha_Comunicacao_Display_Ethernet = 6022,

        /// <summary>
        /// Second Ethernet member. It shares every attribute with 6022 except value, tag and
        /// Description.
        /// </summary>
        [TraducaoTag(6023)]
        [Description("6023 - Falha de Comunicação com a Balança Ethernet")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Falha_Comunicacao_Balanca_Ethernet = 6023,
        #endregion

        #region Novos Alertas Guardian ADM (Configurações/Ticket Aguardando liberação)
        /// <summary>
        /// First of two members at 6083 and 6084, both with Default functionality and group 1391.
        /// </summary>
        [TraducaoTag(6083)]
        [Description("6083 - Alerta usuário do Guardian Fácil por notificação")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Alerta_Usuario_Guardian_Facil_Por_Notificacao = 6083,

        /// <summary>
        /// Second member of the 6083–6084 pair.
        /// </summary>
        [TraducaoTag(6084)]
        [Description("6084 - Chamada de Caminhoneiro do Guardian Fácil")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Chamada_Caminhoneiro_Guardian_Facil = 6084,
        #endregion

        #region Alerta Falha células de carga para LMP
        /// <summary>
        /// The region title names LMP, but TipoProduto is GuardianNuvem. The names and Description
        /// texts match Industria members 5300 and 5301, which differ in product, group tag and
        /// functionality.
        /// </summary>
        [TraducaoTag(6089)]
        [Description("6089 - Falha Intermitente de Célula")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_FalhaIntermitenteCelula = 6089,

        /// <summary>
        /// GuardianNuvem twin of the Industria member at 5301. Only the product, group tag, value
        /// and tag tell the two apart.
        /// </summary>
        [TraducaoTag(6090)]
        [Description("6090 - Falha Contínua de Célula")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_FalhaContinuaCelula = 6090,
        #endregion

        #region Alertas MGV - Envio de Mensagens
        /// <summary>
        /// The three sending members (6625–6627) each have their own functionality, one per
        /// channel: TipoSMS, TipoWhatsApp and TipoEmail.
        /// </summary>
        [TraducaoTag(6625)]
        [Description("6625 - Envio de Mensagem SMS do Guardian")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.EnviarMensagemGuardianTipoSMS)]
        Guardian_EnvioMensagemSMSGuardian = 6625,

        /// <summary>
        /// Linked to EnumFuncionalidades.EnviarMensagemGuardianTipoWhatsApp.
        /// </summary>
        [TraducaoTag(6626)]
        [Description("6626 - Envio de Mensagem WhatsApp do Guardian")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.EnviarMensagemGuardianTipoWhatsApp)]
        Guardian_EnvioMensagemWhatsAppGuardian = 6626,

        /// <summary>
        /// Linked to EnumFuncionalidades.EnviarMensagemGuardianTipoEmail. It closes the 6625–6627
        /// group.
        /// </summary>
        [TraducaoTag(6627)]
        [Description("6627 - Envio de Mensagem E-mail do Guardian")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.EnviarMensagemGuardianTipoEmail)]
        Guardian_EnvioMensagemEmailGuardian = 6627,
        #endregion

        #region Alertas de vencimento do ajuste de indicação
        /// <summary>
        /// Carries two periods: Periodicidade(4262, Dias, 365) with DicaParametro(6318), and
        /// PeriodicidadeSecundaria(6317, Meses, 2) with DicaSecundaria(6319). Those four attributes
        /// match the Industria member at 6308 exactly; product, group tag, value and tag differ.
        /// </summary>
        [TraducaoTag(6796)]
        [Description("6796 - Alerta de vencimento do ajuste de indicação")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 365)]
        [DicaParametro(6318)]
        [PeriodicidadeSecundaria(6317, EnumPeriodicidade.Meses, 2)]
        [DicaSecundaria(6319)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_AlertaVencimentoAjusteIndicacao = 6796,
        #endregion
        #region Alerta Falha de Comunicação com o Processamento ou Pumatronix
        /// <summary>
        /// Its name pairs it with 8183. It uses TipoDoAlertaEnum.Todas, while the related failure
        /// members at 8184 and 8293 use Falha.
        /// </summary>
        [TraducaoTag(8182)]
        [Description("8182 - Falha de comunicação com o serviço de Processamento OCR")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_FalhaComunicacaoServicoProcessamentoOCR = 8182,

        /// <summary>
        /// Its name pairs it with 8182. The two share every attribute apart from value, tag and
        /// Description.
        /// </summary>
        [TraducaoTag(8183)]
        [Description("8183 - Retomada de comunicação com o serviço de Processamento OCR")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_RetomadaComunicacaoServicoProcessamentoOCR = 8183,

        /// <summary>
        /// Declares TipoDoAlertaEnum.Falha, whereas 8182 declares Todas, so a filter on alert type
        /// treats the two failure members differently.
        /// </summary>
        [TraducaoTag(8184)]
        [Description("8184 - Falha de comunicação com o serviço Pumatronix")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_FalhaComunicacaoServicoPumatronix = 8184,

        /// <summary>
        /// Its name pairs it with 8184 and it declares TipoDoAlertaEnum.Todas.
        /// </summary>
        [TraducaoTag(8185)]
        [Description("8185 - Retomada de comunicação com o serviço Pumatronix")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_RetomadaComunicacaoServicoPumatronix = 8185,

        /// <summary>
        /// Plain GuardianNuvem member at 8186 with Default functionality.
        /// </summary>
        [TraducaoTag(8186)]
        [Description("8186 - Falha no ping de Câmera OCR")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_FalhaPingCameraOCR = 8186,

        /// <summary>
        /// Its Periodicidade uses EnumPeriodicidade.Indefinido with an amount of 1000 and a first
        /// argument of 8189, not the 4262 used by most members. DicaParametro(8190) goes with it.
        /// </summary>
        [TraducaoTag(8187)]
        [Description("8187 - Tempo Médio de Processamento OCR")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        [Periodicidade(8189, EnumPeriodicidade.Indefinido, 1000)]
        [DicaParametro(8190)]
        Guardian_AlertaTempoMedioProcessamentoOCR = 8187,

        /// <summary>
        /// Its value, 8188, differs from its TraducaoTag and Description prefix, both 8191, so here
        /// the value cannot stand in for the tag. Its Periodicidade is (8193, Dias, 3), with
        /// DicaParametro(8209).
        /// </summary>
        [TraducaoTag(8191)]
        [Description("8191 - Queda no Índice de Acerto do OCR")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        [Periodicidade(8193, EnumPeriodicidade.Dias, 3)]
        [DicaParametro(8209)]
        Guardian_AlertaQuedaIndiceAcertoOCR = 8188,
        #endregion

        #region Alerta Falha de Comunicação com o Barreira
        /// <summary>
        /// Declares TipoDoAlertaEnum.Falha, matching 8184. Its name pairs it with 8294.
        /// </summary>
        [TraducaoTag(8293)]
        [Description("8293 - Falha de comunicação com o serviço de Barreira OCR")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_FalhaComunicacaoServicoBarreira = 8293,

        /// <summary>
        /// Its name pairs it with 8293, and it declares TipoDoAlertaEnum.Todas.
        /// </summary>
        [TraducaoTag(8294)]
        [Description("8294 - Retomada de comunicação com o serviço de Barreira OCR")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_RetomadaComunicacaoServicoBarreira = 8294,
        #endregion

        #region Pré-cadastro para transportadora
        /// <summary>
        /// Shares EnumFuncionalidades.PreCadastro_VisualizacaoGeral with 5084. No other members use
        /// it.
        /// </summary>
        [TraducaoTag(8417)]
        [Description("8417 - Registro de Protocolo de Pré-Cadastro Para Transportadora")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.PreCadastro_VisualizacaoGeral)]
        Guardian_RegistroProtocoloPreCadastroTransportadora = 8417,
        #endregion

        #region Guardian Agendamento
        /// <summary>
        /// First of six members linked to EnumFuncionalidades.GestaoAgendamento: 8579–8581 and
        /// 8630–8632.
        /// </summary>
        [TraducaoTag(8579)]
        [Description("8579 - Agendamento Aguardando Liberação")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoAgendamento)]
        Guardian_AgendamentoAguardandoLiberacao = 8579,

        /// <summary>
        /// GestaoAgendamento member at 8580.
        /// </summary>
        [TraducaoTag(8580)]
        [Description("8580 - Agendamento Aguardando Correção")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoAgendamento)]
        Guardian_AgendamentoAguardandoCorrecao = 8580,

        /// <summary>
        /// GestaoAgendamento member at 8581. The values 8582–8629 are unused.
        /// </summary>
        [TraducaoTag(8581)]
        [Description("8581 - Agendamento Não Autorizado automaticamente")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoAgendamento)]
        Guardian_AgendamentoNaoAutorizadoAutomaticamente = 8581,

        /// <summary>
        /// GestaoAgendamento member at 8630, with the same attributes as 8579 apart from value, tag
        /// and Description.
        /// </summary>
        [TraducaoTag(8630)]
        [Description("8630 - Alteração no Protocolo de Pré-Cadastro")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoAgendamento)]
        Guardian_AlteracaoAgendamento = 8630,

        /// <summary>
        /// GestaoAgendamento member at 8631.
        /// </summary>
        [TraducaoTag(8631)]
        [Description("8631 - Movimentação no Protocolo de Pré-Cadastro")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoAgendamento)]
        Guardian_MovimentacaoAgendamento = 8631,

        /// <summary>
        /// The only GestaoAgendamento member with a Periodicidade, set to (4262, Dias, 1).
        /// </summary>
        [TraducaoTag(8632)]
        [Description("8632 - Aproximação do dia do Agendamento do Protocolo de Pré-Cadastro")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.GestaoAgendamento)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        Guardian_AproximacaoAgendamento = 8632,
        #endregion

        #region Registro de passsagem não identificada na balança
        /// <summary>
        /// Plain GuardianNuvem member at 8806 with Default functionality.
        /// </summary>
        [TraducaoTag(8806)]
        [Description("8806 - Registro de Passagem não identificada na balança")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_PassagemNaoIdentificada = 8806,
        #endregion

        #region Liberação Automática
        /// <summary>
        /// First of five members from 9701 to 9705. They share every attribute except value, tag
        /// and Description.
        /// </summary>
        [TraducaoTag(9701)]
        [Description("9701 - Veículo movido automaticamente para o final da fila por ausência")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_VeiculoMovidoAutomaticamenteParaFinalDaFilaPorAusencia = 9701,

        /// <summary>
        /// Member at 9702. The names of 9702 and 9704 differ in FilaPausada versus FilaRetomada.
        /// </summary>
        [TraducaoTag(9702)]
        [Description("9702 - Liberação automática de tickets na fila pausada")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_LiberacaoAutomaticaFilaPausada = 9702,

        /// <summary>
        /// Member at 9703. The names of 9703 and 9705 differ in FluxoFilaPausado versus
        /// FluxoFilaRetomado.
        /// </summary>
        [TraducaoTag(9703)]
        [Description("9703 - Liberação automática de tickets para fluxo na fila pausado")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_LiberacaoAutomaticaFluxoFilaPausado = 9703,

        /// <summary>
        /// Member at 9704, with the same attributes as 9702.
        /// </summary>
        [TraducaoTag(9704)]
        [Description("9704 - Liberação automática de tickets na fila retomada")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_LiberacaoAutomaticaFilaRetomada = 9704,

        /// <summary>
        /// Highest value in the enum, 9705. It closes both Guardian regions.
        /// </summary>
        [TraducaoTag(9705)]
        [Description("9705 - Liberação automática de tickets para fluxo na fila retomado")]
        [TraducaoGrupoAlertaTag(1391)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_LiberacaoAutomaticaFluxoFilaRetomado = 9705,
        #endregion
        #endregion

        #region Novos alertas SPAR
        #region Falha comunicação ANTT
        /// <summary>
        /// SPAR members use values 355 to 361, below FenleLorHealth's 400, although they are
        /// declared after the Guardian members; 359 is not used. They are in group 1392, and their
        /// Descriptions carry no number prefix.
        /// </summary>
        [TraducaoTag(8396)]
        [Description("Inicio de Falha de Comunicação com a ANTT")]
        [TraducaoGrupoAlertaTag(1392)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.IntegracaoANTT)]
        SPAR_FalhaComunicacaoANTT = 355,

        /// <summary>
        /// Declares TipoDoAlertaEnum.Sucesso, paired with the Falha member at 355. Both are linked
        /// to EnumFuncionalidades.IntegracaoANTT.
        /// </summary>
        [TraducaoTag(8397)]
        [Description("Comunicação com a ANTT retomada")]
        [TraducaoGrupoAlertaTag(1392)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [TipoDoAlerta(TipoDoAlertaEnum.Sucesso)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.IntegracaoANTT)]
        SPAR_RetornoComincacaoANTT = 356,
        #endregion

        #region Comunicação com o Posto
        /// <summary>
        /// Uses EnumFuncionalidades.Default, unlike 355 and 356, and declares
        /// TipoDoAlertaEnum.Falha.
        /// </summary>
        [TraducaoTag(8398)]
        [Description("Falha de comunicação com o Posto")]
        [TraducaoGrupoAlertaTag(1392)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        SPAR_FalhaComincacaoPosto = 357,

        /// <summary>
        /// The Sucesso member of the 357–358 pair.
        /// </summary>
        [TraducaoTag(8399)]
        [Description("Comunicação com o posto retomada")]
        [TraducaoGrupoAlertaTag(1392)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [TipoDoAlerta(TipoDoAlertaEnum.Sucesso)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        SPAR_RetornoComunicacaoPosto = 358,
        #endregion

        #region Integrações SPAR
        /// <summary>
        /// Like the LMP no-connection members, it has Periodicidade(4262, Dias, 1) and no
        /// TipoDoAlerta, but it is in SPAR group 1392 and linked to IntegracaoANTT.
        /// </summary>
        [TraducaoTag(8400)]
        [Description("Falha de Conexão WebService")]
        [TraducaoGrupoAlertaTag(1392)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.IntegracaoANTT)]
        SPAR_ErroIntegracaoWebService = 360,

        /// <summary>
        /// Same attributes as 360 apart from value, tag and Description. 361 is the highest SPAR
        /// value.
        /// </summary>
        [TraducaoTag(8401)]
        [Description("Falha de Conexão Integracao ANTT")]
        [TraducaoGrupoAlertaTag(1392)]
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.IntegracaoANTT)]
        SPAR_ErroIntegracaoANTT = 361,
        #endregion
        #endregion

        #region Cloud Zalvivik Health
        /// <summary>
        /// The only member tied to EnumTipoProduto.PortalAdministrativo and group 1393. It has no
        /// TipoDoAlerta and no Periodicidade.
        /// </summary>
        [TraducaoTag(4959)]
        [Description("Alerta da Cloud Zalvivik Health")]
        [TraducaoGrupoAlertaTag(1393)]
        [TipoProduto(EnumTipoProduto.PortalAdministrativo)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        FenleLorHealth = 400,
        #endregion

        #region Cloud Zalvivik Industria 4.0
        #region Alertas das configurações
        /// <summary>
        /// Industria members also use the same number for value, TraducaoTag and Description
        /// prefix. This one has a daily Periodicidade and Default functionality.
        /// </summary>
        [TraducaoTag(5240)]
        [Description("5240 - Falta de envio de dados para nuvem")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Industria_FaltaEnvioDados = 5240,

        /// <summary>
        /// Linked to EnumFuncionalidades.MonitoramentoPortalIndustria, which the 5300–7680
        /// operational members share.
        /// </summary>
        [TraducaoTag(5241)]
        [Description("5241 - Pesagens por dia excedeu o grupo")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoPortalIndustria)]
        Industria_PesagensPorDiaExcedeuGrupo = 5241,
        #endregion

        #region Alertas do operacional
        /// <summary>
        /// Has the same Description text as the GuardianNuvem member at 6089. It is told apart by
        /// EnumTipoProduto.PortalIndustria40, group 1394 and MonitoramentoPortalIndustria.
        /// </summary>
        [TraducaoTag(5300)]
        [Description("5300 - Falha Intermitente de Célula")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoPortalIndustria)]
        Industria_FalhaIntermitenteCelula = 5300,

        /// <summary>
        /// PortalIndustria40 twin of 6090. It shares no value or tag with that member.
        /// </summary>
        [TraducaoTag(5301)]
        [Description("5301 - Falha Contínua de Célula")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoPortalIndustria)]
        Industria_FalhaContinuaCelula = 5301,

        /// <summary>
        /// First of four consecutive members from 5455 to 5458. They share every attribute except
        /// value, tag and Description.
        /// </summary>
        [TraducaoTag(5455)]
        [Description("5455 - Alerta Não Permitem que o Ciclo Seja Iniciado")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoPortalIndustria)]
        Industria_AlertaNaoPermiteInicioCiclo = 5455,

        /// <summary>
        /// Member at 5456 of the 5455–5458 run.
        /// </summary>
        [TraducaoTag(5456)]
        [Description("5456 - Alerta de Operação Que Não Param o Ciclo")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoPortalIndustria)]
        Industria_AlertaOperacaoQueNaoParamCiclo = 5456,

        /// <summary>
        /// Member at 5457 of the 5455–5458 run.
        /// </summary>
        [TraducaoTag(5457)]
        [Description("5457 - Alerta Que Param o Ciclo Que Reinicia Quando a Condição de Alarme Cessar")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoPortalIndustria)]
        Industria_AlertaQueParamCicloQueReiniciaQuandoCondicaoDeAlarmeCessar = 5457,

        /// <summary>
        /// Closes the 5455–5458 run.
        /// </summary>
        [TraducaoTag(5458)]
        [Description("5458 - Alerta Que Param o Ciclo")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoPortalIndustria)]
        Industria_AlertaQueParamCiclo = 5458,

        /// <summary>
        /// Stands at 7680, apart from the 5455–5458 run, but has the same attributes.
        /// </summary>
        [TraducaoTag(7680)]
        [Description("7680 - Alerta Não Classificado")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoPortalIndustria)]
        Industria_AlertaNaoClassificado = 7680,
        #endregion
        #region Alertas Nova Container Industria
        /// <summary>
        /// The 6147–8854 members use EnumFuncionalidades.Default instead of
        /// MonitoramentoPortalIndustria.
        /// </summary>
        [TraducaoTag(6147)]
        [Description("6147 - Alerta de Sobrecarga")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Industria_AlertaSobrecarga = 6147,

        /// <summary>
        /// Same attributes as 6147 apart from value, tag and Description.
        /// </summary>
        [TraducaoTag(6148)]
        [Description("6148 - Alerta de Falha de Conexão")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Industria_AlertaFalhaConexao = 6148,

        /// <summary>
        /// The only Industria member counted in EnumPeriodicidade.Minutos, with an amount of 5.
        /// </summary>
        [TraducaoTag(6158)]
        [Description("6158 - Alerta fora do limite configurado")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Industria_AlertaForaLimite = 6158,

        /// <summary>
        /// Its four period and hint attributes are identical to those of the Guardian member at
        /// 6796: 365 days primary with hint 6318, and 2 months secondary with hint 6319.
        /// </summary>
        [TraducaoTag(6308)]
        [Description("6308 - Alerta de vencimento do ajuste de indicação")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 365)]
        [DicaParametro(6318)]
        [PeriodicidadeSecundaria(6317, EnumPeriodicidade.Meses, 2)]
        [DicaSecundaria(6319)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Industria_AlertaVencimentoAjusteIndicacao = 6308,

        /// <summary>
        /// Uses (6317, Meses, 2) as its primary Periodicidade, the same arguments that 6308 and
        /// 6796 pass to PeriodicidadeSecundaria. DicaParametro(8856) goes with it.
        /// </summary>
        [TraducaoTag(8854)]
        [Description("8854 - Alerta de vencimento de castanha")]
        [TraducaoGrupoAlertaTag(1394)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(6317, EnumPeriodicidade.Meses, 2)]
        [DicaParametro(8856)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Industria_AlertaVencimentoCastanha = 8854,
        #endregion
        #endregion

        #region Alertas MW Solution
        #region MW Solution Servidor de aplicativos
        /// <summary>
        /// The MWS members from 7103 to 7114 are in group 5260, use MonitoramentoMWS, and all have
        /// Periodicidade(4262, Minutos, 5). Their value, tag and Description prefix match, and
        /// 7108, 7111 and 7112 are unused.
        /// </summary>
        [TraducaoTag(7103)]
        [Description("7103 - Ordem encerrada manualmente por um usuário")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_OrdemEncerradaPeloUsuario = 7103,

        /// <summary>
        /// Declares TipoDoAlertaEnum.Falha, while 7103 declares Todas.
        /// </summary>
        [TraducaoTag(7104)]
        [Description("7104 - Problema na impressão por falha de comunicação com o impressor")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_FalhaComunicacaoImpressor = 7104,

        /// <summary>
        /// MWS Falha member at 7105.
        /// </summary>
        [TraducaoTag(7105)]
        [Description("7105 - Problema na impressão por erro no impressor")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_ErroNoImpressor = 7105,

        /// <summary>
        /// The Falha half of the LMP pair; its name pairs it with 7107.
        /// </summary>
        [TraducaoTag(7106)]
        [Description("7106 - Início de falha de comunicação com o LMP")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_InicioFalhaComunicacaoLMP = 7106,

        /// <summary>
        /// Declares TipoDoAlertaEnum.Todas, while the 7106 member declares Falha.
        /// </summary>
        [TraducaoTag(7107)]
        [Description("7107 - Fim de falha de comunicação com o LMP")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_FimFalhaComunicacaoLMP = 7107,

        /// <summary>
        /// The Falha half of the MWS pair. 7108 is skipped before it.
        /// </summary>
        [TraducaoTag(7109)]
        [Description("7109 - Início de falha de comunicação com o MWS")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_InicioFalhaComunicacaoMWS = 7109,

        /// <summary>
        /// Its name pairs it with 7109, and it declares TipoDoAlertaEnum.Todas.
        /// </summary>
        [TraducaoTag(7110)]
        [Description("7110 - Fim de falha de comunicação com o MWS")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_FimFalhaComunicacaoMWS = 7110,

        /// <summary>
        /// MWS Falha member at 7113. 7111 and 7112 are unused.
        /// </summary>
        [TraducaoTag(7113)]
        [Description("7113 - Balança com problema de comunicação (enquanto um usuário estiver na tela de pesagem)")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_FalhaComunicacaoBalancaEnquantoNaTelaPesagem = 7113,

        /// <summary>
        /// Last member in the 5-minute MWS run.
        /// </summary>
        [TraducaoTag(7114)]
        [Description("7114 - Servidor de aplicativos com erro")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [TipoDoAlerta(TipoDoAlertaEnum.Falha)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Minutos, 5)]
        [FuncionalidadeAssociada(EnumFuncionalidades.MonitoramentoMWS)]
        MWS_ErroServidorAplicativos = 7114,
        #endregion

        #region MW Solution Alertas gerais
        /// <summary>
        /// Same group 5260 as the monitoring run, but it has no TipoDoAlerta and no Periodicidade
        /// and is linked to EnumFuncionalidades.Default.
        /// </summary>
        [TraducaoTag(7429)]
        [Description("7429 - Exceção Logs de Produto")]
        [TraducaoGrupoAlertaTag(5260)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.AdmAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_AlertaLogsProdutos = 7429,
        #endregion
        #endregion

        #region Avisos de Cobranças e Pedidos de Cobrança
        /// <summary>
        /// The members from 7445 to 7452 share TraducaoTag 7445, group 1395, GestorAssinatura,
        /// Periodicidade(4262, Dias, 1) and DicaParametro(7474). Their product order is MGVNuvem,
        /// GuardianNuvem, AssinaturaMWS, AssinaturaMIT, AssinaturaPCLink7, PortalIndustria40,
        /// LicencaGIP, LicencaMGV7. For example, 7448 minus 7445 is 3, which is AssinaturaMIT.
        /// </summary>
        [TraducaoTag(7445)]
        [Description("7445 - Aviso de próxima cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [DicaParametro(7474)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGVNuvem_Aviso_Proxima_Cobranca = 7445,

        /// <summary>
        /// GuardianNuvem member of the 7445 block, offset 1.
        /// </summary>
        [TraducaoTag(7445)]
        [Description("7446 - Aviso de próxima cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [DicaParametro(7474)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Aviso_Proxima_Cobranca = 7446,

        /// <summary>
        /// AssinaturaMWS member of the 7445 block, offset 2.
        /// </summary>
        [TraducaoTag(7445)]
        [Description("7447 - Aviso de próxima cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [DicaParametro(7474)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_Aviso_Proxima_Cobranca = 7447,

        /// <summary>
        /// AssinaturaMIT member of the 7445 block, offset 3.
        /// </summary>
        [TraducaoTag(7445)]
        [Description("7448 - Aviso de próxima cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [DicaParametro(7474)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MIT_Aviso_Proxima_Cobranca = 7448,

        /// <summary>
        /// AssinaturaPCLink7 member of the 7445 block, offset 4.
        /// </summary>
        [TraducaoTag(7445)]
        [Description("7449 - Aviso de próxima cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [DicaParametro(7474)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PCLink7_Aviso_Proxima_Cobranca = 7449,

        /// <summary>
        /// PortalIndustria40 member of the 7445 block, offset 5.
        /// </summary>
        [TraducaoTag(7445)]
        [Description("7450 - Aviso de próxima cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [DicaParametro(7474)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PortalIndustria40_Aviso_Proxima_Cobranca = 7450,

        /// <summary>
        /// LicencaGIP member of the 7445 block, offset 6.
        /// </summary>
        [TraducaoTag(7445)]
        [Description("7451 - Aviso de próxima cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [DicaParametro(7474)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        GIP_Aviso_Proxima_Cobranca = 7451,

        /// <summary>
        /// LicencaMGV7 member, which closes the 7445 block at offset 7.
        /// </summary>
        [TraducaoTag(7445)]
        [Description("7452 - Aviso de próxima cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [DicaParametro(7474)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGV7_Aviso_Proxima_Cobranca = 7452,

        /// <summary>
        /// Value 7453 sits between the billing blocks, so the next block starts at 7454. This is
        /// the only member with TiposAlertaPermitidos, which it sets to
        /// EnumTipoEnvioAlertas.Nenhum, and the only one in group 5266. Its UnidadeNegocio passes
        /// -1 where the store members pass 7358.
        /// </summary>
        [TraducaoTag(7541)]
        [Description("7453 - Notificação de Posição da fila MIT")]
        [TraducaoGrupoAlertaTag(5266)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [UnidadeNegocio(7542, "PosiçãoXX",
                        -1, "1",
                        7543, "Posição da fila em que o alerta será acionado.XX")]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        [TiposAlertaPermitidos(EnumTipoEnvioAlertas.Nenhum)]
        MIT_Notificacao_Posicao_Fila_MIT = 7453,

        //Cobrança estornada
        [TraducaoTag(8148)]
        [Description("7445 - Aviso de cobrança estornada")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGVNuvem_Aviso_Cobranca_Estornada = 7454,

        /// <summary>
        /// The block from 7454 to 7461 uses TraducaoTag 8148 and drops the Periodicidade and
        /// DicaParametro of the 7445 block. It keeps the same product order: for example, 7457
        /// minus 7454 is 3, which is AssinaturaMIT.
        /// </summary>
        [TraducaoTag(8148)]
        [Description("7446 - Aviso de cobrança estornada")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Aviso_Cobranca_Estornada = 7455,

        /// <summary>
        /// AssinaturaMWS member of the 7454 block, offset 2.
        /// </summary>
        [TraducaoTag(8148)]
        [Description("7447 - Aviso de cobrança estornada")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_Aviso_Cobranca_Estornada = 7456,

        /// <summary>
        /// AssinaturaMIT member of the 7454 block, offset 3.
        /// </summary>
        [TraducaoTag(8148)]
        [Description("7448 - Aviso de cobrança estornada")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MIT_Aviso_Cobranca_Estornada = 7457,

        /// <summary>
        /// AssinaturaPCLink7 member of the 7454 block, offset 4.
        /// </summary>
        [TraducaoTag(8148)]
        [Description("7449 - Aviso de cobrança estornada")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PCLink7_Aviso_Cobranca_Estornada = 7458,

        /// <summary>
        /// PortalIndustria40 member of the 7454 block, offset 5.
        /// </summary>
        [TraducaoTag(8148)]
        [Description("7450 - Aviso de cobrança estornada")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PortalIndustria40_Aviso_Cobranca_Estornada = 7459,

        /// <summary>
        /// LicencaGIP member of the 7454 block, offset 6.
        /// </summary>
        [TraducaoTag(8148)]
        [Description("7451 - Aviso de cobrança estornada")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        GIP_Aviso_Cobranca_Estornada = 7460,

        /// <summary>
        /// LicencaMGV7 member, which closes the 7454 block at offset 7.
        /// </summary>
        [TraducaoTag(8148)]
        [Description("7452 - Aviso de cobrança estornada")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGV7_Aviso_Cobranca_Estornada = 7461,

        /// <summary>
        /// The block from 7462 to 7469 uses TraducaoTag 8770 and Periodicidade(4262, Dias, 5) and
        /// keeps the same product order. For example, 7465 minus 7462 is 3, which is AssinaturaMIT.
        /// </summary>
        [TraducaoTag(8770)]
        [Description("7462 - Renovação de Pedidos de Cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.MGVNuvem)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGVNuvem_Renovacao_Pedidos_Cobranca = 7462,

        /// <summary>
        /// GuardianNuvem member of the 7462 block, offset 1.
        /// </summary>
        [TraducaoTag(8770)]
        [Description("7463 - Renovação de Pedidos de Cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.GuardianNuvem)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        Guardian_Renovacao_Pedidos_Cobranca = 7463,

        /// <summary>
        /// AssinaturaMWS member of the 7462 block, offset 2.
        /// </summary>
        [TraducaoTag(8770)]
        [Description("7464 - Renovação de Pedidos de Cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMWS)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MWS_Renovacao_Pedidos_Cobranca = 7464,

        /// <summary>
        /// AssinaturaMIT member of the 7462 block, offset 3.
        /// </summary>
        [TraducaoTag(8770)]
        [Description("7465 - Renovação de Pedidos de Cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaMIT)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MIT_Renovacao_Pedidos_Cobranca = 7465,

        /// <summary>
        /// AssinaturaPCLink7 member of the 7462 block, offset 4.
        /// </summary>
        [TraducaoTag(8770)]
        [Description("7466 - Renovação de Pedidos de Cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.AssinaturaPCLink7)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PCLink7_Renovacao_Pedidos_Cobranca = 7466,

        /// <summary>
        /// PortalIndustria40 member of the 7462 block, offset 5.
        /// </summary>
        [TraducaoTag(8770)]
        [Description("7467 - Renovação de Pedidos de Cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.PortalIndustria40)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        PortalIndustria40_Renovacao_Pedidos_Cobranca = 7467,

        /// <summary>
        /// LicencaGIP member of the 7462 block, offset 6.
        /// </summary>
        [TraducaoTag(8770)]
        [Description("7468 - Renovação de Pedidos de Cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaGIP)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        GIP_Renovacao_Pedidos_Cobranca = 7468,

        /// <summary>
        /// Last declared member, LicencaMGV7 at offset 7. It has no trailing comma, so a member
        /// added after it must first add one here, and it must use a value not already taken.
        /// </summary>
        [TraducaoTag(8770)]
        [Description("4769 - Renovação de Pedidos de Cobrança")]
        [TraducaoGrupoAlertaTag(1395)]
        [TipoProduto(EnumTipoProduto.LicencaMGV7)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 5)]
        [NivelAdministracaoAlerta(EnumNivelAdministracaoAlerta.GestorAssinatura)]
        [TipoDoAlerta(TipoDoAlertaEnum.Todas)]
        [FuncionalidadeAssociada(EnumFuncionalidades.Default)]
        MGV7_Renovacao_Pedidos_Cobranca = 7469
        #endregion
    }
}
