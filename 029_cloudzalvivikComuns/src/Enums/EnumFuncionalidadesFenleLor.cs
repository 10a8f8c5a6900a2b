/*
 * Lists each Portal functionality as an explicitly numbered enum member, and every member carries
 * a TraducaoTag key, a TraducaoTituloTag title/description pair and a TipoFuncionalidadeFenleLor
 * kind. A few members add TipoPortalTraducao, TipoProduto or a FuncionalidadesParaPermissao list
 * of EnumFuncionalidadePropriedade codes. Codes fall into bands: 1–75 for screens, 100–109 for
 * MenuPortal entries, 200–221 for manufacturing screens, 300 for the label editor, the 2000s
 * mostly for actions and my-account screens, and the 3000s for API use, AC/ACF, inspection and
 * later entries. The kind is set on each member and is not taken from the section banners, so
 * several entries sit under a banner that does not match their kind. Because every value is
 * written out, reordering members leaves the numbers unchanged, while editing a number changes
 * which member an int converts to.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.comuns.portable.Utilitarios;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Enum que relaciona as funcionalidades do Portal
    /// </summary>
    /// <remarks>
    /// Teste fixos tem que começar com 5, padrão 50
    /// Últimos valor usado 9700
    /// </remarks>

    // ⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠
    // ⚠⚠⚠   SE FOR ALTERAR ALGUM ATRIBUTO DESTE ENUM, PREENCHER O ATRIBUTO          ⚠⚠⚠ 
    // ⚠⚠⚠   CorrelacaoAsAPIsUtilizadas PARA ALERTAR A EQUIPE. MESMO PROCEDIMENTO    ⚠⚠⚠ 
    // ⚠⚠⚠   DEVE SER FEITO CASO CRIE UM METODO PARA SER USADO POR OUTROS METODOS   ⚠⚠⚠ 
    // ⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠⚠

    public enum EnumFuncionalidadesFenleLor
    {
        //***********************
        // Funcionalidades ADM
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeCaDProduto)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeCaDProduto, EnumTraducaoInternaELMEVEX.FuncionalidadeCaDProdutoDescricao)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Produto = 001,

        /// <summary>
        /// The title slot reuses the TraducaoTag key here, and a separate Desc key fills the
        /// description. Most screen entries below follow this same pattern.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeCaDGrupodeAcesso)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeCaDGrupodeAcesso, EnumTraducaoInternaELMEVEX.FuncionalidadeCaDGrupodeAcessoDesc)]
        [TipoFuncionalidadeFenleLor( EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        GrupoAcesso = 002,

        /// <summary>
        /// Code 3 is not assigned, so (EnumFuncionalidadesFenleLor)3 is a value with no name and
        /// Enum.IsDefined returns false for it. The tag key ...CaDTiposdeBalancas and the title key
        /// ...xCaDxTiposdeBalancas are two different translation members, so changing one text
        /// leaves the other as it was.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeCaDTiposdeBalancas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadexCaDxTiposdeBalancas, EnumTraducaoInternaELMEVEX.FuncionalidadexCaDxTiposdeBalancasDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        TipoBalanca = 004,

        /// <summary>
        /// The kind comes from TipoFuncionalidadeFenleLor, not from the section banner above it.
        /// This entry sits under the ADM banner but is marked TelaEngenharia. Grouping by kind has
        /// to read the attribute.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.CaDxInfoSchemas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.infoschemas, EnumTraducaoInternaELMEVEX.CaDxInfoSchemasDescricao)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEngenharia)]
        InfoSchemas = 005,

        /// <summary>
        /// The tag key Funcionalidadexcadxsituacaodaversao is a different translation member from
        /// the CaDxSituacaoVersaoSoftware pair used for title and description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Funcionalidadexcadxsituacaodaversao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.CaDxSituacaoVersaoSoftware, EnumTraducaoInternaELMEVEX.CaDxSituacaoVersaoSoftwareDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        SituacaoVersaoSoftware = 006,

        /// <summary>
        /// ManterMapaSite (7) and MapaSite (12) are two separate codes with separate translation
        /// keys, so permission on one does not imply the other through this enum.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.CaDxManterMapaSite)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.CaDxManterMapaSite, EnumTraducaoInternaELMEVEX.CaDxManterMapaSiteDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ManterMapaSite = 007,

        /// <summary>
        /// The title pair (MeuUsuario, MeuUsuarioTelaUsuario) is not the tag key
        /// MeuFuncionalidadexUsuario, so the tag text and the title text come from three separate
        /// keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MeuFuncionalidadexUsuario)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MeuUsuario, EnumTraducaoInternaELMEVEX.MeuUsuarioTelaUsuario)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Usuario = 008,

        /// <summary>
        /// Like the other screens in this band, it has a TelaAdministrativa kind and separate title
        /// and description keys. The written 009 is plain decimal nine.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Funcionalidadexcadastrodeinteresse)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Funcionalidadexcadastrodeinteresse, EnumTraducaoInternaELMEVEX.Funcionalidadexcadastrodeinteressedesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        CadastroInteresse = 009,

        /// <summary>
        /// C# has no octal literals, so 010 is decimal ten and the leading zeros only pad the
        /// numbers to three digits. 008 and 009 compile for the same reason.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Funcionalidadexversaodesoftware)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Funcionalidadexversaodesoftware, EnumTraducaoInternaELMEVEX.Funcionalidadexversaodesoftwaredescricao)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        VersaoSoftware = 010,

        /// <summary>
        /// The member, its tag key and its title key all share the name VisualizarLogs. Only the
        /// description comes from a ...Desc key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.VisualizarLogs)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.VisualizarLogs, EnumTraducaoInternaELMEVEX.VisualizarLogsDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        VisualizarLogs = 011,

        /// <summary>
        /// The second TraducaoTituloTag argument is the ...Titulo key, so that key, and not a
        /// ...Desc key, fills the description slot.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MapaSite)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MapaSite, EnumTraducaoInternaELMEVEX.MapaSiteTitulo)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        MapaSite = 012,

        /// <summary>
        /// This follows the MapaSite pattern: the base key fills the tag and the title, and the
        /// ...Titulo key fills the description slot.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.PoliticaSeguranca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.PoliticaSeguranca, EnumTraducaoInternaELMEVEX.PoliticaSegurancaTitulo)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        PoliticaSeguranca = 013,

        /// <summary>
        /// This entry sits under the ADM banner but has the kind TelaManufatura. The title key
        /// preimpresoporlotemgv differs only in case from the tag key PreimpresoporLoteMGV, and C#
        /// identifiers are case-sensitive, so they are distinct translation members.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.PreimpresoporLoteMGV)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.preimpresoporlotemgv, EnumTraducaoInternaELMEVEX.PreimpresoporLoteMgvdesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        Lote = 014,

        /// <summary>
        /// The title pair NotificacaoDesativar/NotificacaoDesativarDesc is separate from the tag
        /// key Notificacao.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Notificacao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.NotificacaoDesativar, EnumTraducaoInternaELMEVEX.NotificacaoDesativarDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Notificacao = 015,

        /// <summary>
        /// This entry is in the screen band but has the kind AcaoAdministrativa, so any filter on
        /// kind puts it with the 2000-range actions and not with the screens around it.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.VisualizarCobran)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.VisualizarCobran, EnumTraducaoInternaELMEVEX.VisualizarCobranDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        VisualizarCobranca = 016,


        //Próximas funcionalidades tem que ser implementadas no EnumFuncionalidadesFenleLorAdmNovo

        //***********************
        // Funcionalidades manufatura
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MeuFuncionalidadexConsultarPecas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MeuFuncionalidadexConsultarPecas, EnumTraducaoInternaELMEVEX.MeuFuncionalidadexConsultarPecasdesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        ConsultarPecas = 017,

        /// <summary>
        /// This is a manufacturing screen whose tag, title and description keys all share the
        /// FuncionalidadexMontarProdutoTALNEVAN stem. It is distinct from MontarConjuntoTALNEVAN at
        /// 33.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadexMontarProdutoTALNEVAN)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadexMontarProdutoTALNEVAN, EnumTraducaoInternaELMEVEX.FuncionalidadexMontarProdutoTALNEVANDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        MontarProdutoTALNEVAN = 018,

        /// <summary>
        /// The kind is TelaManufatura, which matches the manufacturing banner above, and tag and
        /// title reuse one key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadexEquipamentosAtivos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadexEquipamentosAtivos, EnumTraducaoInternaELMEVEX.FuncionalidadexEquipamentosAtivosDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        EquipamentosAtivos = 019,

        /// <summary>
        /// This entry sits under the manufacturing banner but has the kind TelaAdministrativa, so
        /// it groups with the ADM screens by kind.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadexArea)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadexArea, EnumTraducaoInternaELMEVEX.FuncionalidadexAreaDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Area = 020,

        //***********************
        // Funcionalidades ADM
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMenuCaDGestaodeChavesdeLicenciamento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeMenuCaDGestaodeChavesdeLicenciamento, EnumTraducaoInternaELMEVEX.FuncionalidadeMenuCaDGestaodeChavesdeLicenciamentoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        GestaoChavesLicenciamento = 021,

        /// <summary>
        /// The kind is TelaEngenharia even though it is placed under an ADM banner.
        /// FenleLorHealthConfigurar (3029) and FenleLorHealthRegiao (3030) are separate action
        /// codes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaFenleLorHealth)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaFenleLorHealth, EnumTraducaoInternaELMEVEX.TelaFenleLorHealthDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEngenharia)]
        FenleLorHealth = 022,

        /// <summary>
        /// This is an administrative screen with a paired title key and ...Desc key. The next three
        /// entries switch to TelaManufatura while still under the same ADM banner.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeIndisponibilidade)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeIndisponibilidade, EnumTraducaoInternaELMEVEX.FuncionalidadeIndisponibilidadeDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Indisponibilidade = 023,

        /// <summary>
        /// This entry is under the ADM banner but has the kind TelaManufatura, as does
        /// GestaoNumeroSerie right after it.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.GestaodeConjunto)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.GestaodeConjunto, EnumTraducaoInternaELMEVEX.GestaodeConjuntoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        GestaoConjunto = 024,

        /// <summary>
        /// The kind is TelaManufatura. The provisional serial-number screens at 209 and 210 are
        /// separate codes with their own keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.GestaodeNumerodeSerie)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.GestaodeNumerodeSerie, EnumTraducaoInternaELMEVEX.GestaodeNumerodeSerieDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        GestaoNumeroSerie = 025,

        /// <summary>
        /// The kind is TelaAdministrativa. The member name, the tag key and the title key are
        /// identical, and only the description uses ...Desc.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConsultarClientesHardkeyFisicaLMP)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConsultarClientesHardkeyFisicaLMP, EnumTraducaoInternaELMEVEX.ConsultarClientesHardkeyFisicaLMPDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ConsultarClientesHardkeyFisicaLMP = 026,

        //***********************
        // Funcionalidades ADM
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.CaDxFuncFenleLor)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.CaDxFuncFenleLor, EnumTraducaoInternaELMEVEX.CaDxFuncFenleLorDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        FuncFenleLor = 027,

        /// <summary>
        /// This is an administrative lookup screen, separate from the Organizacao entry at 2028,
        /// which has different translation keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConsultaOrganizacoes)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConsultaOrganizacoes, EnumTraducaoInternaELMEVEX.ConsultaOrganizacoesDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ConsultaOrganizacoes = 028,

        /// <summary>
        /// The description slot takes FaqDescricao and not a ...Desc key. GerenciamentoFaq (30) is
        /// a separate code with its own keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Faq)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Faq, EnumTraducaoInternaELMEVEX.FaqDescricao)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Faq = 029,

        /// <summary>
        /// The tag key TelaGerenciamentoFaq also serves as the title, with TelaGerenciamentoFaqDesc
        /// as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaGerenciamentoFaq)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaGerenciamentoFaq, EnumTraducaoInternaELMEVEX.TelaGerenciamentoFaqDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        GerenciamentoFaq = 030,

        //***********************
        // Funcionalidades manufatura
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaTesteVibracao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaTesteVibracao, EnumTraducaoInternaELMEVEX.TelaTesteVibracaoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        TesteDeVibracao = 031,

        /// <summary>
        /// This is a manufacturing screen that is separate from TesteDeVibracao (31); each has its
        /// own pair of Tela... keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaPontoParaTesteVibracao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaPontoParaTesteVibracao, EnumTraducaoInternaELMEVEX.TelaPontoParaTesteVibracaoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        PontoParaTesteDeVibracao = 032,

        /// <summary>
        /// The kind is TelaManufatura. ManterConjuntoTALNEVAN (34) and MatrizConjuntoTALNEVAN (42)
        /// are separate codes for related names.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MontarConjuntoTALNEVAN)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MontarConjuntoTALNEVAN, EnumTraducaoInternaELMEVEX.MontarConjuntoTALNEVANDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        MontarConjuntoTALNEVAN = 033,

        //***********************
        // Funcionalidades ADM
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ManterConjuntoTALNEVAN)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ManterConjuntoTALNEVAN, EnumTraducaoInternaELMEVEX.ManterConjuntoTALNEVANDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        ManterConjuntoTALNEVAN = 034,

        /// <summary>
        /// The same ManterReferenciaSAP key is passed as both the title and the description
        /// argument. The kind is TelaManufatura, although the banner above says ADM.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ManterReferenciaSAP)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ManterReferenciaSAP, EnumTraducaoInternaELMEVEX.ManterReferenciaSAP)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        ReferenciaSAP = 035,

        /// <summary>
        /// The kind is TelaAdministrativa, which matches the ADM banner, and the title and ...Desc
        /// keys are paired in the usual way.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConsultarCaminhoneiros)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConsultarCaminhoneiros, EnumTraducaoInternaELMEVEX.ConsultarCaminhoneirosDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ConsultarCaminhoneiros = 036,

        //***********************
        // Funcionalidades manufatura
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ManterEquipamentos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ManterEquipamentos, EnumTraducaoInternaELMEVEX.ManterEquipamentosDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        ManterEquipamentos = 037,

        //***********************
        // Funcionalidades ADM
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ProdutoAlnolor)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ProdutoAlnolor, EnumTraducaoInternaELMEVEX.ProdutoAlnolorDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ProdutoAlnolor = 038,

        /// <summary>
        /// The member name, the tag key and the title key are all OTA, and the description uses
        /// OTADesc. MinhasOTAS (2048) and the OTA actions are separate codes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.OTA)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.OTA, EnumTraducaoInternaELMEVEX.OTADesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        OTA = 039,

        /// <summary>
        /// The kind is TelaEngenharia, and the description key ends in Descricao rather than Desc.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeFerramentasFenleLor)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeFerramentasFenleLor, EnumTraducaoInternaELMEVEX.FuncionalidadeFerramentasFenleLorDescricao)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEngenharia)]
        FenleLorTools = 040,

        /// <summary>
        /// This is an administrative screen. DefinirTipoPeca (2087) is a separate action code with
        /// its own key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TipoPeca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TipoPeca, EnumTraducaoInternaELMEVEX.TipoPecaDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        TipoPeca = 041,

        //***********************
        // Funcionalidades manufatura
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MatrizConjuntoTALNEVAN)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MatrizConjuntoTALNEVAN, EnumTraducaoInternaELMEVEX.MatrizConjuntoTALNEVANDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        MatrizConjuntoTALNEVAN = 042,

        //***********************
        // Funcionalidades ADM
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConsultaGarantiaProduto)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConsultaGarantiaProduto, EnumTraducaoInternaELMEVEX.ConsultaGarantiaProdutoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ConsultaGarantia = 043,

        /// <summary>
        /// This entry under the ADM banner has the kind TelaAdministrativa and uses the
        /// FuncionalidadexGestaodeTAGs stem for all three keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadexGestaodeTAGs)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadexGestaodeTAGs, EnumTraducaoInternaELMEVEX.FuncionalidadexGestaodeTAGsDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        GestaoTAGs = 044,

        /// <summary>
        /// The kind is AcaoAdministrativa, although it has a full title/description pair. The tag
        /// key AssinaturaPortal is reused as the title, and AssinaturaDesc supplies the
        /// description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaPortal)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaPortal, EnumTraducaoInternaELMEVEX.AssinaturaDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        Assinatura = 045,

        /// <summary>
        /// The kind is TelaEngenharia, while the entries on both sides are administrative.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AtualizacoesLMP)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AtualizacoesLMP, EnumTraducaoInternaELMEVEX.AtualizacoesLMPDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEngenharia)]
        AtualizacoesLMP = 046,

        /// <summary>
        /// The title uses ...TelaAssinatura and the description slot takes the bare
        /// TransferirAssinatura key, which is the reverse of the usual base-then-Desc order.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TransferirAssinaturaTelaAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TransferirAssinaturaTelaAssinatura, EnumTraducaoInternaELMEVEX.TransferirAssinatura)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        TransferirAssinatura = 047,

        /// <summary>
        /// This is an AcaoAdministrativa entry that still passes a ...Desc key, unlike most actions
        /// in the 2000 range, which pass 0 for the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoAtivarDesativarAssinaturaOrganizacao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoAtivarDesativarAssinaturaOrganizacao, EnumTraducaoInternaELMEVEX.AcaoAtivarDesativarAssinaturaOrganizacaoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AtivarDesativarAssinaturaOrganizacao = 048,

        /// <summary>
        /// This is an administrative screen whose three keys share the
        /// AcessarRelatoriosAdministrativos stem.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcessarRelatoriosAdministrativos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcessarRelatoriosAdministrativos, EnumTraducaoInternaELMEVEX.AcessarRelatoriosAdministrativosDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        AcessarRelatoriosAdministrativos = 049,

        /// <summary>
        /// The member name PermissoesEspecificas does not match its translation keys, which use the
        /// Funcionalidadesespecificas stem.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Funcionalidadesespecificas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Funcionalidadesespecificas, EnumTraducaoInternaELMEVEX.FuncionalidadesespecificasDescricao)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        PermissoesEspecificas = 050,

        /// <summary>
        /// This is an administrative screen with matching tag/title keys and a ...Desc description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TreinamentoPersonalizado)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TreinamentoPersonalizado, EnumTraducaoInternaELMEVEX.TreinamentoPersonalizadoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        TreinamentoPersonalizado = 051,

        /// <summary>
        /// The kind is TelaAdministrativa. UsuarioRedefinirSenha, UsuarioRedefinirMfa and the other
        /// Usuario... actions are separate codes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ReativacaoUsuario)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ReativacaoUsuario, EnumTraducaoInternaELMEVEX.ReativacaoUsuarioDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ReativacaoUsuario = 052,

        /// <summary>
        /// The arguments are reversed from the common pattern: ...Titulo fills the title and the
        /// base ConfigurarDadosAgente key fills the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConfigurarDadosAgente)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConfigurarDadosAgenteTitulo, EnumTraducaoInternaELMEVEX.ConfigurarDadosAgente)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ConfigurarDadosAgente = 053,

        /// <summary>
        /// This is an administrative screen whose keys use the ConsultaOVs stem.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConsultaOVs)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConsultaOVs, EnumTraducaoInternaELMEVEX.ConsultaOVsDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ConsultaOVs = 054,

        /// <summary>
        /// It is the only member here with a TipoProduto attribute, set to
        /// EnumTipoProduto.PortalAdministrativo. The others that name a product use
        /// TipoPortalTraducao instead.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConsultaRSL)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConsultaRSL, EnumTraducaoInternaELMEVEX.ConsultaRSLDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        [TipoProduto(EnumTipoProduto.PortalAdministrativo)]
        ConsultaRSL = 055,

        /// <summary>
        /// This is an administrative screen with paired PrevisaoFaturamento keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.PrevisaoFaturamento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.PrevisaoFaturamento, EnumTraducaoInternaELMEVEX.PrevisaoFaturamentoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        PrevisaoFaturamento = 056,

        /// <summary>
        /// The same IndicesDeReajuste key is passed for both the title and the description
        /// argument.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IndicesDeReajuste)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.IndicesDeReajuste, EnumTraducaoInternaELMEVEX.IndicesDeReajuste)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        IndicesDeReajuste = 057,

        /// <summary>
        /// This is the last code in the 1–75 screen band before the Izix banner. Its kind is
        /// TelaAdministrativa.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.PerfilAcesso)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.PerfilAcesso, EnumTraducaoInternaELMEVEX.PerfilAcessoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        PerfilAcesso = 058,

        //***********************
        // Funcionalidades Izix
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IzixDocumentos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.izixdocumentos,EnumTraducaoInternaELMEVEX.IzixDocumentosDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaIzix)]
        IzixDocumento = 059,

        /// <summary>
        /// The kind is TelaIzix. IzixRatingFunctionCalling (3060) is a separate code with different
        /// keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IzixRating)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.IzixRating,EnumTraducaoInternaELMEVEX.IzixRatingDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaIzix)]
        IzixRating = 060,

        /// <summary>
        /// This sits under the Izix banner but has the kind TelaEngenharia. The member name
        /// SistemaInspecaoCodigo differs from its key stem ManterInspecaodeCodigo.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ManterInspecaodeCodigo)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ManterInspecaodeCodigo,EnumTraducaoInternaELMEVEX.ManterInspecaodeCodigoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEngenharia)]
        SistemaInspecaoCodigo = 061,

        /// <summary>
        /// This sits under the Izix banner but has the kind TelaAdministrativa.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.RelatorioTestes)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.RelatorioTestes,EnumTraducaoInternaELMEVEX.RelatorioTestesDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        RelatorioTestes = 062,

        /// <summary>
        /// The tag key is AssuntosIzix, while the title pair uses the more general Assuntos and
        /// AssuntosDesc keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssuntosIzix)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Assuntos,EnumTraducaoInternaELMEVEX.AssuntosDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaIzix)]
        AssuntoIzix = 063,

        //***********************
        // Funcionalidades Manufatura
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.BuildAutomatico)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.BuildAutomatico,EnumTraducaoInternaELMEVEX.BuildAutomaticoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEngenharia)]
        BuildAutomatico = 064,

        /// <summary>
        /// The kind is TelaManufatura, which matches the banner. The preceding BuildAutomatico
        /// entry under the same banner is TelaEngenharia.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.PreCadastroLote)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.PreCadastroLote,EnumTraducaoInternaELMEVEX.PreCadastroLoteDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        PreCadastroLote = 065,

        /// <summary>
        /// This sits under the manufacturing banner but has the kind TelaAdministrativa. The member
        /// name Demanda differs from its key stem DemandasPrateleira.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.DemandasPrateleira)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.DemandasPrateleira,EnumTraducaoInternaELMEVEX.DemandasPrateleiraDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Demanda = 066,

        /// <summary>
        /// The kind is TelaAdministrativa despite the manufacturing banner above.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Linha)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Linha,EnumTraducaoInternaELMEVEX.LinhaDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Linha = 067,

        //***********************
        // Funcionalidades Izix
        //***********************
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.EstatisticasIA)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.EstatisticasIA,EnumTraducaoInternaELMEVEX.EstatisticasIADesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        EstatisticasIA = 068,

        //***********************
        // Funcionalidades ADM
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.GrupoTALNEVAN)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.GrupoTALNEVAN,EnumTraducaoInternaELMEVEX.GrupoTALNEVANDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        GrupoTALNEVAN = 069,

        /// <summary>
        /// This is separate from GrupoAcesso (2) and GrupoTALNEVAN (69). Its keys use the
        /// TelaGrupoSimples stem.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaGrupoSimples)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaGrupoSimples,EnumTraducaoInternaELMEVEX.TelaGrupoSimplesDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Grupo = 070,

        /// <summary>
        /// The kind is TelaEngenharia, and one DominiosRedHat key fills the tag, the title and the
        /// description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.DominiosRedHat)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.DominiosRedHat,EnumTraducaoInternaELMEVEX.DominiosRedHat)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEngenharia)]
        DominiosRedHat = 071,

        /// <summary>
        /// The kind is TelaEngenharia, and the MonitoramentoCloud key is reused for all three
        /// translation slots.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MonitoramentoCloud)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MonitoramentoCloud,EnumTraducaoInternaELMEVEX.MonitoramentoCloud)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEngenharia)]
        MonitoramentoCloud = 072,

        /// <summary>
        /// The ContratoSuporte key is passed as both title and description. The kind is
        /// TelaAdministrativa.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ContratoSuporte)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ContratoSuporte, EnumTraducaoInternaELMEVEX.ContratoSuporte)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ContratoSuporte = 073,

        /// <summary>
        /// Like ContratoSuporte above, one TipoChamado key fills the title and the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TipoChamado)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TipoChamado,EnumTraducaoInternaELMEVEX.TipoChamado)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        TipoChamado = 074,

        /// <summary>
        /// The tag key is Chamados (plural), while both title slots take Chamado. This is the
        /// highest code in the screen band, and 76–99 are unassigned.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Chamados)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Chamado, EnumTraducaoInternaELMEVEX.Chamado)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Chamado = 075,

        //*******
        //Menus FenleLor
        //*******

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorMonitor)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorMonitor, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        Monitor = 100,

        /// <summary>
        /// Every menu entry from 100 to 109 passes 0 as the description argument. A literal
        /// constant 0 converts implicitly to any enum type in C#, so this compiles whatever enum
        /// the parameter takes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorAplicativos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorAplicativos, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        Aplicativos = 101,

        /// <summary>
        /// This is a MenuPortal entry. Its key MenuFenleLorMinhaConta is distinct from
        /// FuncionalidadeMinhaConta, which ConfiguracaoBackup (2037) uses.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorMinhaConta)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorMinhaConta,0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        MinhaConta= 102,

        /// <summary>
        /// This is a MenuPortal entry. The TelaAT screens at 3038–3042 are separate codes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorPortalAT)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorPortalAT,0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        PortalAT = 103,

        /// <summary>
        /// This is a MenuPortal entry, with 0 passed for the description like the other menus.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorPortalADM)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorPortalADM,0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        PortalADM = 104,

        /// <summary>
        /// The key MenuFenleLorManufatura has no Portal in its name, unlike most of the menu keys
        /// around it.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorManufatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorManufatura,0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        PortalManufatura = 105,

        /// <summary>
        /// This is a MenuPortal entry whose key follows the MenuFenleLorPortal... pattern.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorPortalIzix)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorPortalIzix,0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        PortalIzix = 106,

        /// <summary>
        /// This is a MenuPortal entry for the engineering portal key, with 0 as its description
        /// argument.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorPortalEngenharia)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorPortalEngenharia,0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        PortalEngenharia = 107,

        /// <summary>
        /// This is a MenuPortal entry. MinhasOTAS (2048) and ConsultaGarantiaOTA (3043) use the
        /// TelaOTAs kind instead.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorPortalOTAs)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorPortalOTAs,0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        PortalOTAs = 108,

        /// <summary>
        /// This is the highest menu code, so 110–199 are unassigned.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuFenleLorPortalMeusChamados)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuFenleLorPortalMeusChamados,0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.MenuPortal)]
        PortalMeusChamados = 109,

        /// <summary>
        /// This opens the 200 band of manufacturing screens, which has no banner of its own. The
        /// kind is TelaManufatura.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MeuFuncionalidadexImpressaoPCI)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MeuFuncionalidadexImpressaoPCI, EnumTraducaoInternaELMEVEX.MeuFuncionalidadexImpressaoPCIDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        ImpressaoPci = 200,

        /// <summary>
        /// The kind is TelaManufatura, and the tag and title share the
        /// ManterConfiguracaPerifericosLMP key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ManterConfiguracaPerifericosLMP)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ManterConfiguracaPerifericosLMP,EnumTraducaoInternaELMEVEX.ManterConfiguracaPerifericosLMPDesc)]
        [TipoFuncionalidadeFenleLor( EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        ConfiguracaoPerifericos = 201,

        /// <summary>
        /// This is separate from ConfiguracaoPerifericos (201). Its keys use the
        /// FuncionalidadeParametrosPerifericos stem.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeParametrosPerifericos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeParametrosPerifericos, EnumTraducaoInternaELMEVEX.FuncionalidadeParametrosPerifericosDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        ParametrosPerifericos = 202,

        /// <summary>
        /// The TelaTesteZtc key is passed for both the title and the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaTesteZtc)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaTesteZtc,EnumTraducaoInternaELMEVEX.TelaTesteZtc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        TesteZtc = 203,

        /// <summary>
        /// The kind is TelaManufatura. AnaliseCelulaBurnIn (212) is a separate code with its own
        /// keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaTesteBurnIn)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaTesteBurnIn, EnumTraducaoInternaELMEVEX.TelaTesteBurnInDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        TesteDeBurnIn = 204,

        /// <summary>
        /// This is a manufacturing screen with paired TelaGestaoCelula keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaGestaoCelula)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaGestaoCelula, EnumTraducaoInternaELMEVEX.TelaGestaoCelulaDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        GestaoCelula = 205,

        /// <summary>
        /// This is separate from Lote (14), which uses different translation keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaLotePrix)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaLotePrix,EnumTraducaoInternaELMEVEX.TelaLotePrixDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        LotePrix = 206,

        /// <summary>
        /// The title takes the general Historico key, while the description takes
        /// HistoricoReparosGerais. EditarHistoricoDeReparosPeca (2071) is a separate action.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeHistoricoReparo)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Historico,EnumTraducaoInternaELMEVEX.HistoricoReparosGerais)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        HistoricoReparosGerais = 207,

        /// <summary>
        /// The member name EtiquetasCQ does not match its key stem FuncionalidadeEtiquetaSolvilia.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeEtiquetaSolvilia)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeEtiquetaSolvilia,EnumTraducaoInternaELMEVEX.FuncionalidadeEtiquetaSolviliaDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        EtiquetasCQ = 208,

        /// <summary>
        /// This is paired with VincularNumeroSerieProvisorio (210), but each has its own code and
        /// keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeGestaonumeroserieProvisorio)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeGestaonumeroserieProvisorio, EnumTraducaoInternaELMEVEX.FuncionalidadeGestaonumeroserieProvisorioDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        GestaoNumeroSerieProvisorio = 209,

        /// <summary>
        /// The kind is TelaManufatura. The member name starts with Vincular while the key stem is
        /// FuncionalidadenumeroserieProvisorio.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadenumeroserieProvisorio)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadenumeroserieProvisorio, EnumTraducaoInternaELMEVEX.FuncionalidadenumeroserieProvisorioDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        VincularNumeroSerieProvisorio = 210,

        /// <summary>
        /// The member name UploadTestadorDlc differs from its key stem
        /// FuncionalidadeUploadFirmwareTestador.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeUploadFirmwareTestador)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeUploadFirmwareTestador, EnumTraducaoInternaELMEVEX.FuncionalidadeUploadFirmwareTestadorDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        UploadTestadorDlc = 211,

        /// <summary>
        /// The kind is TelaManufatura. This is the last code before the banner comment about
        /// manufacturing.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TeladeAnaliseCelulaBurnIn)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TeladeAnaliseCelulaBurnIn,EnumTraducaoInternaELMEVEX.TeladeAnaliseCelulaBurnInDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        AnaliseCelulaBurnIn = 212,

        // Funcionalidades que serão utilizadas pelo Manufatura
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.Funcionalidadexcadastrovariaveis)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Funcionalidadexcadastrovariaveis, EnumTraducaoInternaELMEVEX.Funcionalidadexcadastrovariaveisdescricao)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        CadastroVariaveis = 213,

        /// <summary>
        /// The kind is TelaManufatura, and the keys share the AssociarProdutoProgramaImpressao
        /// stem.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssociarProdutoProgramaImpressao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssociarProdutoProgramaImpressao,EnumTraducaoInternaELMEVEX.AssociarProdutoProgramaImpressaoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        AssociarProdutoProgramaImpressao = 214,

        /// <summary>
        /// This is a manufacturing screen. CadastrarFluxos (216) is the next code and has its own
        /// keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.CadastrarEtapas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.CadastrarEtapas,EnumTraducaoInternaELMEVEX.CadastrarEtapasDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        CadastrarEtapas = 215,

        /// <summary>
        /// The kind is TelaManufatura, with paired CadastrarFluxos keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.CadastrarFluxos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.CadastrarFluxos,EnumTraducaoInternaELMEVEX.CadastrarFluxosDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        CadastrarFluxos = 216,

        /// <summary>
        /// This is a manufacturing screen with paired PostoTrabalho keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.PostoTrabalho)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.PostoTrabalho,EnumTraducaoInternaELMEVEX.PostoTrabalhoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        PostoTrabalho = 217,

        /// <summary>
        /// The kind is TelaManufatura. The tag and title reuse the AndamentoFluxo key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AndamentoFluxo)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AndamentoFluxo, EnumTraducaoInternaELMEVEX.AndamentoFluxoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        AndamentoFluxo = 218,

        /// <summary>
        /// This is in the 200 manufacturing band but has the kind AcaoAdministrativa, and it still
        /// carries a ...Desc description key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.BloqueioDesbloqueioLote)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.BloqueioDesbloqueioLote,EnumTraducaoInternaELMEVEX.BloqueioDesbloqueioLoteDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        BloqueioDesbloqueioLote = 219,

        /// <summary>
        /// The kind is TelaManufatura, and the keys use the GestaoLicencaSDK stem.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.GestaoLicencaSDK)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.GestaoLicencaSDK,EnumTraducaoInternaELMEVEX.GestaoLicencaSDKDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        GestaoLicencaSDK = 220,

        /// <summary>
        /// The tag key starts with Menu, but the kind is TelaManufatura and not MenuPortal. This is
        /// the highest code in the 200 band.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuTesteExcentricidade)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MenuTesteExcentricidade,EnumTraducaoInternaELMEVEX.MenuTesteExcentricidadeDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        TesteExcentricidade = 221,

        /// <summary>
        /// It is the only member with the kind TelaEditorEtiquetas and the only code in the 300
        /// range. The TelaEditorEtiqueta key fills both title slots.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TelaEditorEtiqueta)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TelaEditorEtiqueta, EnumTraducaoInternaELMEVEX.TelaEditorEtiqueta)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaEditorEtiquetas)]
        AcessoTelaEditorEtiquetas = 300,

        //***********************
        // Funcionalidades ação
        //***********************

        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoDownloadFirmwareVersaoSoftware)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoDownloadFirmwareVersaoSoftware, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        DownloadFirmwareVersaoSoftware = 2000,

        /// <summary>
        /// Most actions in this range pass 0 for the description argument and reuse the tag key as
        /// the title. Of the actions here, only a few, such as ReimprimirLotePecas and
        /// SolicitarAssinatura, carry a second key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoCRUDVersaoSoftware)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoCRUDVersaoSoftware, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        CRUDVersaoSoftware = 2001,

        /// <summary>
        /// This is an action whose tag and title both use AssinaturaSituacaodeCobranca, with 0 as
        /// the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaSituacaodeCobranca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaSituacaodeCobranca, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaSituacaoCobranca = 2002,

        /// <summary>
        /// The kind is AcaoAdministrativa, and a single key fills the tag and the title.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaNegociacao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaNegociacao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaNegociacao = 2003,

        /// <summary>
        /// This is one of several AssinaturaHabilitar... actions, and each has its own code. The
        /// others are 2005, 2006, 2011, 2022 and 2117.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaHabilitarFuncionalidade)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaHabilitarFuncionalidade, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaHabilitarFuncionalidade = 2004,

        /// <summary>
        /// The kind is AcaoAdministrativa. It is separate from AssinaturaHabilitarFuncionalidade at
        /// 2004.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaHabilitarCadastro)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaHabilitarCadastro, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaHabilitarCadastro = 2005,

        /// <summary>
        /// This is an action with 0 as the description, next to the other AssinaturaHabilitar
        /// codes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaHabilitarItemMonitoramento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaHabilitarItemMonitoramento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaHabilitarItemMonitoramento = 2006,

        /// <summary>
        /// This is separate from CancelarAvaliacaoVersaoSoftware (2057) and AvaliacaoVersaoSoftware
        /// (3052).
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ExcluirAvaliacaoVersaoSoftware)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ExcluirAvaliacaoVersaoSoftware, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ExcluirAvaliacaoVersaoSoftware = 2007,

        /// <summary>
        /// The key is GestaodoGateway, while the member name is spelled GestaoDoGateway.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.GestaodoGateway)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.GestaodoGateway, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        GestaoDoGateway = 2008,

        /// <summary>
        /// The kind is AcaoAdministrativa. ConfiguracaoBackup (2037) is a separate my-account
        /// screen.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaBackup)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaBackup, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaBackup = 2009,

        /// <summary>
        /// This is an action whose tag and title share one key, with 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.SituacaoBalancaDadosTecnicos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.SituacaoBalancaDadosTecnicos, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        SituacaoBalancaDadosTecnicos = 2010,

        /// <summary>
        /// This is the last code in the unbroken 2000–2011 run.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaHabilitarHardware)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaHabilitarHardware, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaHabilitarHardware = 2011,

        /// <summary>
        /// Codes 2012–2016 are unassigned, so this entry follows 2011 directly.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaLicencasFilhas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaLicencasFilhas, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaLicencasFilhas = 2017,

        /// <summary>
        /// The kind is AcaoAdministrativa, with one key for the tag and the title.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaDescontos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaDescontos, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaDescontos = 2018,

        /// <summary>
        /// This is an action with 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaTermoDeEntrega)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaTermoDeEntrega, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaTermoDeEntrega = 2019,

        /// <summary>
        /// This is an action entry. It is followed by a gap at 2021.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaUploadDocumentos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaUploadDocumentos, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaUploadDocumentos = 2020,

        /// <summary>
        /// Code 2021 is unassigned between AssinaturaUploadDocumentos and this entry.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaHabilitarIntegracao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaHabilitarIntegracao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaHabilitarIntegracao = 2022,

        /// <summary>
        /// This is an action with a single AssinaturaLimitesSMS key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaLimitesSMS)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaLimitesSMS, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaLimitesSMS = 2023,

        /// <summary>
        /// The kind is AcaoAdministrativa, and 0 is passed as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaRenovarAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaRenovarAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaRenovarAssinatura = 2024,

        /// <summary>
        /// The key AtivarRealTime fills the tag and the title.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AtivarRealTime)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AtivarRealTime, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AtivarRealTime = 2025,

        /// <summary>
        /// The key carries an Acao prefix while the member name does not.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoDesabilitarConjuntoTALNEVAN)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoDesabilitarConjuntoTALNEVAN, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        DesabilitarConjuntoTALNEVAN = 2026,

        /// <summary>
        /// This is an action with the AcaoPermiteDigitarPeca key and 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoPermiteDigitarPeca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoPermiteDigitarPeca, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        PermiteDigitarPeca = 2027,

        /// <summary>
        /// This is in the 2000 band but has the kind TelaAdministrativa and a full
        /// title/description pair. The title takes the key palavraorganizacao.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeCaDOrganizacao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.palavraorganizacao,EnumTraducaoInternaELMEVEX.FuncionalidadeCaDOrganizacaoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        Organizacao = 2028,

        /// <summary>
        /// This is a TelaAdministrativa screen placed among action codes, with a
        /// ConfiguracaodaIntegracao/...Desc pair.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConfiguracaodaIntegracao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConfiguracaodaIntegracao,EnumTraducaoInternaELMEVEX.ConfiguracaodaIntegracaoDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ConfiguracaoIntegracao = 2029,

        /// <summary>
        /// FuncionalidadesParaPermissao receives seven EnumFuncionalidadePropriedade codes cast to
        /// int, all for MinhaAssinatura detail fields. TipoPortalTraducao marks it for
        /// PortalCliente.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMeuInvProdutos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeMeuInvProdutos,EnumTraducaoInternaELMEVEX.FuncionalidadeMeuInvProdutosDesc)]
        [FuncionalidadesParaPermissao(new[] { (int)EnumFuncionalidadePropriedade.MinhaAssinatura_SerialNumber_Detalhe, (int)EnumFuncionalidadePropriedade.MinhaAssinatura_Status_Detalhe,
            (int)EnumFuncionalidadePropriedade.MinhaAssinatura_Ativo_Detalhe, (int)EnumFuncionalidadePropriedade.MinhaAssinatura_UltimaAtividade_Detalhe, (int)EnumFuncionalidadePropriedade.MinhaAssinatura_Bloqueado_Detalhe,
            (int)EnumFuncionalidadePropriedade.MinhaAssinatura_Tipo_Detalhe, (int)EnumFuncionalidadePropriedade.MinhaAssinatura_Versao_Detalhe })]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        [TipoPortalTraducao(EnumTipoProduto.PortalCliente)]
        InventarioProdutos = 2030,

        /// <summary>
        /// Code 2031 is unassigned. The kind is TelaMinhaConta, with the FuncionalidadeMeuManage
        /// keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMeuManage)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeMeuManage,EnumTraducaoInternaELMEVEX.FuncionalidadeMeuManageDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        Manage = 2032,

        /// <summary>
        /// This is separate from CadastroInteresse (9). The kind is TelaAdministrativa even though
        /// it sits in the 2000 band.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeCaDProdutosInteresse)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeCaDProdutosInteresse,EnumTraducaoInternaELMEVEX.FuncionalidadeCaDProdutosInteresseDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        ProdutoInteresse = 2033,

        /// <summary>
        /// This lists seven MeuManage_ property codes for permission, covering description, key,
        /// status, creation, active, user and expiry.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMeuManageAGestao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeMeuManageAGestao,EnumTraducaoInternaELMEVEX.FuncionalidadeMeuManageAGestaoDesc)]
        [FuncionalidadesParaPermissao(new[] { (int)EnumFuncionalidadePropriedade.MeuManage_Descricao_RecursosAcesso, (int)EnumFuncionalidadePropriedade.MeuManage_Chave_Licenca, (int)EnumFuncionalidadePropriedade.MeuManage_Status_Licenca, (int)EnumFuncionalidadePropriedade.MeuManage_Criado_Em, (int)EnumFuncionalidadePropriedade.MeuManage_Ativo, (int)EnumFuncionalidadePropriedade.MeuManage_Usuario, (int)EnumFuncionalidadePropriedade.MeuManage_Expira_Em })]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        ConcederAcessoAssinatura = 2034,

        /// <summary>
        /// Codes 2035–2036 are unassigned. The member name ConfiguracaoBackup differs from its
        /// FuncionalidadeMinhaConta keys, and it lists five MinhaAssinaturaTela_ permission codes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMinhaConta)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeMinhaConta,EnumTraducaoInternaELMEVEX.FuncionalidadeMinhaContaDesc)]
        [FuncionalidadesParaPermissao(new[] { (int)EnumFuncionalidadePropriedade.MinhaAssinaturaTela_VisualizarAssinatura, (int)EnumFuncionalidadePropriedade.MinhaAssinaturaTela_VisualizarAssinaturaCedida, (int)EnumFuncionalidadePropriedade.MinhaAssinaturaTela_EstenderDataParaAssinaturaCedida, (int)EnumFuncionalidadePropriedade.MinhaAssinaturaTela_ConcederDataParaAssinaturaCedida, (int)EnumFuncionalidadePropriedade.MinhaAssinaturaTela_RevogarAssinaturaCedida })]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        ConfiguracaoBackup = 2037,

        /// <summary>
        /// This is an action with the key AcaoRegistroTestes. RelatorioTestes (62) is a separate
        /// screen code.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoRegistroTestes)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoRegistroTestes, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        RegistroTestes = 2038,

        /// <summary>
        /// The kind is AcaoAdministrativa, and 0 is passed as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoUsuarioDesvincularOrganizacaoAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoUsuarioDesvincularOrganizacaoAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UsuarioDesvincularOrganizacaoAssinatura = 2039,

        /// <summary>
        /// This is separate from ManterEquipamentos (37). It has its own ExcluirEquipamento key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ExcluirEquipamento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ExcluirEquipamento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ExcluirEquipamento = 2040,

        /// <summary>
        /// This is an action with a single ExcluirConjunto key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ExcluirConjunto)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ExcluirConjunto, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ExcluirConjunto = 2041,

        /// <summary>
        /// The kind is TelaMinhaConta, with a paired title and ...Desc.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMinhasAssinaturas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeMinhasAssinaturas, EnumTraducaoInternaELMEVEX.FuncionalidadeMinhasAssinaturasDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        MinhasAssinaturas = 2042,

        /// <summary>
        /// The tag key is FuncionalidadeMenuNovidades, while the title pair uses
        /// FuncionalidadeCanalNovidades.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMenuNovidades)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeCanalNovidades, EnumTraducaoInternaELMEVEX.FuncionalidadeCanalNovidadesDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        CanalNovidades = 2043,

        /// <summary>
        /// This is an action with 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoRegistrarRetrabalhoPecas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoRegistrarRetrabalhoPecas, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        RegistrarRetrabalhoPecas = 2044,

        /// <summary>
        /// The kind is AcaoAdministrativa. Chamado (75) and the Chamados... codes from 2080 onward
        /// are separate entries.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeResponderChamados)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeResponderChamados, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ResponderChamados = 2045,

        /// <summary>
        /// It lists one permission property, AcionarAT_SolicitarNomeCliente, and TipoPortalTraducao
        /// marks it for PortalCliente.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeAcionarAT)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeAcionarAT, EnumTraducaoInternaELMEVEX.FuncionalidadeAcionarATDesc)]
        [FuncionalidadesParaPermissao(new[] { (int)EnumFuncionalidadePropriedade.AcionarAT_SolicitarNomeCliente })]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        [TipoPortalTraducao(EnumTipoProduto.PortalCliente)]
        AcionarAT = 2046,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the AcaoOTAAprovarAssinaturas key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoOTAAprovarAssinaturas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoOTAAprovarAssinaturas, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        OTAAprovarAssinaturas = 2047,

        /// <summary>
        /// The kind is TelaOTAs. The title key minhasOTA differs from the tag key
        /// FuncionalidadeMinhasOTAS.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMinhasOTAS)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.minhasOTA,EnumTraducaoInternaELMEVEX.FuncionalidadeMinhasOTASDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaOTAs)]
        MinhasOTAS = 2048,

        /// <summary>
        /// Codes 2049–2054 are unassigned, so this entry follows MinhasOTAS at 2048.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoTransferirOTA)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoTransferirOTA, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        TransferirOTA = 2055,

        /// <summary>
        /// This is an action whose key carries an Acao prefix that the member name does not.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoUsuarioRedefinirSenha)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoUsuarioRedefinirSenha, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UsuarioRedefinirSenha = 2056,

        /// <summary>
        /// This is separate from ExcluirAvaliacaoVersaoSoftware (2007) and has its own key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoCancelarAvaliacaoVersaoSoftware)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoCancelarAvaliacaoVersaoSoftware, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        CancelarAvaliacaoVersaoSoftware = 2057,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the EnvioDeFirmwareBalancaMGV key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.EnvioDeFirmwareBalancaMGV)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.EnvioDeFirmwareBalancaMGV, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        EnvioDeFirmwareBalancaMGV = 2058,

        /// <summary>
        /// This is an action whose key matches the member name, with 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TrocarModoLeituraMontarProdutoTALNEVAN)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TrocarModoLeituraMontarProdutoTALNEVAN, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        TrocarModoLeituraMontarProdutoTALNEVAN = 2059,

        /// <summary>
        /// The key carries an Acao prefix. The member name starts at Desvincular.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoDesvincularPecaEquipamento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoDesvincularPecaEquipamento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        DesvincularPecaEquipamento = 2060,

        /// <summary>
        /// The member name CriarLote does not match its key AcaoCriarLotePreimpregano.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoCriarLotePreimpregano)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoCriarLotePreimpregano, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        CriarLote = 2061,

        /// <summary>
        /// This is an action with the AcaoDescartarPeca key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoDescartarPeca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoDescartarPeca, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        DescartarPeca = 2062,

        /// <summary>
        /// The kind is AcaoAdministrativa, and the member name equals the key name.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.EditarNumeroDeSerieGestaoEquipamentos)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.EditarNumeroDeSerieGestaoEquipamentos, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        EditarNumeroDeSerieGestaoEquipamentos = 2063,

        /// <summary>
        /// This is an action with a single key and 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.EditarPrecosUnidadeLicenciamentoAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.EditarPrecosUnidadeLicenciamentoAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        EditarPrecosUnidadeLicenciamentoAssinatura = 2064,

        /// <summary>
        /// The key is AcaoResetAmbienteAssinatura. ResetLMP (3054) is a separate code.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoResetAmbienteAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoResetAmbienteAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ResetAmbienteAssinatura = 2065,

        /// <summary>
        /// This is an action with the LogGatewayAssinatura key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.LogGatewayAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.LogGatewayAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        LogGatewayAssinatura = 2066,

        /// <summary>
        /// The kind is AcaoAdministrativa, and the key carries an Acao prefix.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoAtualizarTermosDeAceiteEmLote)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoAtualizarTermosDeAceiteEmLote, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AtualizarTermosDeAceiteEmLote = 2067,

        /// <summary>
        /// This is an action with the GravacaoCelulaMGDLC key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.GravacaoCelulaMGDLC)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.GravacaoCelulaMGDLC, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        GravacaoCelulaMGDLC = 2068,

        /// <summary>
        /// The kind is TelaMinhaConta. The tag key has Menu in it, while the title pair does not.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeMenuConfiguracoesDeConta)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeConfiguracoesDeConta, EnumTraducaoInternaELMEVEX.FuncionalidadeConfiguracoesDeContaDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        ConfiguracoesDeConta = 2069,

        /// <summary>
        /// This is an action that still supplies a description key, AcaoReimprimirLotePecasDesc.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoReimprimirLotePecas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoReimprimirLotePecas,EnumTraducaoInternaELMEVEX.AcaoReimprimirLotePecasDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ReimprimirLotePecas = 2070,

        /// <summary>
        /// This is an action with 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.EditarHistoricoDeReparosPeca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.EditarHistoricoDeReparosPeca, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        EditarHistoricoDeReparosPeca = 2071,

        /// <summary>
        /// This is one of three Usuario actions with keys AcaoUsuario.... UsuarioAdicionar and
        /// UsuarioEditar follow it.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoUsuarioExcluir)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoUsuarioExcluir, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UsuarioExcluir = 2072,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the AcaoUsuarioAdicionar key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoUsuarioAdicionar)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoUsuarioAdicionar, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UsuarioAdicionar = 2073,

        /// <summary>
        /// This is an action with the AcaoUsuarioEditar key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoUsuarioEditar)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoUsuarioEditar, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UsuarioEditar = 2074,

        /// <summary>
        /// The kind is AcaoAdministrativa. The member name equals its key name.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.VersaoSoftwareEditarCheckBoxRSL)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.VersaoSoftwareEditarCheckBoxRSL, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        VersaoSoftwareEditarCheckBoxRSL = 2075,

        /// <summary>
        /// The key adds a Funcionalidade prefix to the member name.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeIndicadorDesativarEnvioAlertaFalhaConexao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeIndicadorDesativarEnvioAlertaFalhaConexao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        IndicadorDesativarEnvioAlertaFalhaConexao = 2076,

        /// <summary>
        /// This is an action whose key carries the Funcionalidade prefix, with 0 as the
        /// description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeAtivarCorrecaoSimetriaNoIndicador)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeAtivarCorrecaoSimetriaNoIndicador, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AtivarCorrecaoSimetriaNoIndicador = 2077,

        /// <summary>
        /// The tag key FuncionalidadeSolicitarAssinatura differs from the title key
        /// AcaoSolicitarAssinatura, and a ...Desc key fills the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeSolicitarAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoSolicitarAssinatura, EnumTraducaoInternaELMEVEX.FuncionalidadeSolicitarAssinaturaDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        SolicitarAssinatura = 2078,

        /// <summary>
        /// This is an action whose key equals the member name.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.PermiteAlterarLicencaOTA)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.PermiteAlterarLicencaOTA, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        PermiteAlterarLicencaOTA = 2079,

        /// <summary>
        /// This is the first of the Chamados... action codes, with ChamadosReclamacao,
        /// ChamadosSugestao, ChamadosAlerta and ChamadosCartaoCredito after it.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosSuporte)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosSuporte, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosSuporte = 2080,

        /// <summary>
        /// The kind is AcaoAdministrativa, and 0 is passed as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosReclamacao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosReclamacao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosReclamacao = 2081,

        /// <summary>
        /// This is an action with the FuncionalidadeChamadosSugestao key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosSugestao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosSugestao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosSugestao = 2082,

        /// <summary>
        /// This is an action with the FuncionalidadeChamadosAlerta key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosAlerta)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosAlerta, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosAlerta = 2083,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the FuncionalidadeChamadosCartaoCredito key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosCartaoCredito)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosCartaoCredito, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosCartaoCredito = 2084,

        /// <summary>
        /// The kind is AcaoAdministrativa rather than TelaIzix.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeIzixPermissaoSincronizacao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeIzixPermissaoSincronizacao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        IzixPermissaoSincronizacao = 2085,

        /// <summary>
        /// This is an action with a single FuncionalidadeUsuarioOTA key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeUsuarioOTA)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeUsuarioOTA, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UsuarioOTA = 2086,

        /// <summary>
        /// This is separate from the TipoPeca screen (41). The kind is AcaoAdministrativa.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.DefinirTipoPeca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.DefinirTipoPeca, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        DefinirTipoPeca = 2087,

        /// <summary>
        /// This is one of the document actions, with AlterarDocumento, IncluirDocumento and
        /// ExcluirDocumento at 2088–2090.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AlterarDocumento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AlterarDocumento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AlterarDocumento = 2088,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the IncluirDocumento key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IncluirDocumento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.IncluirDocumento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        IncluirDocumento = 2089,

        /// <summary>
        /// This is an action with the ExcluirDocumento key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ExcluirDocumento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ExcluirDocumento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ExcluirDocumento = 2090,

        /// <summary>
        /// This is an action with the EscolherDiretorioHTML key and 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.EscolherDiretorioHTML)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.EscolherDiretorioHTML, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        EscolherDiretorioHTML = 2091,

        /// <summary>
        /// This is one of the content actions at 2092–2094, separate from the document actions just
        /// before.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AlterarConteudo)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AlterarConteudo, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AlterarConteudo = 2092,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the IncluirConteudo key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IncluirConteudo)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.IncluirConteudo, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        IncluirConteudo = 2093,

        /// <summary>
        /// This is an action with the ExcluirConteudo key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ExcluirConteudo)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ExcluirConteudo, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ExcluirConteudo = 2094,

        /// <summary>
        /// This is an action whose key matches the member name.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.SolicitarIsencaoCobrancaUnidadeLicenciamento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.SolicitarIsencaoCobrancaUnidadeLicenciamento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        SolicitarIsencaoCobrancaUnidadeLicenciamento = 2095,

        /// <summary>
        /// The kind is AcaoAdministrativa. This is one of the Chamados... codes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosIsencao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosIsencao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosIsencao = 2096,

        /// <summary>
        /// This is an action with the FuncionalidadeChamadosReativarChaveLicenca key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosReativarChaveLicenca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosReativarChaveLicenca, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosReativarChaveLicenca = 2097,

        /// <summary>
        /// This is an action with the FuncionalidadeChamadosDesativarCobranca key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosDesativarCobranca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosDesativarCobranca, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosDesativarCobranca = 2098,

        /// <summary>
        /// This is separate from AlteracoesFuturasAssinatura (2100), with its own Chamados... key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosAlteracoesFuturasAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosAlteracoesFuturasAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosAlteracoesFuturasAssinatura = 2099,

        /// <summary>
        /// This is the base action for future subscription changes. The Permite... variants at
        /// 2101–2103 have separate codes.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeAlteracoesFuturasAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeAlteracoesFuturasAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AlteracoesFuturasAssinatura = 2100,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the FuncionalidadePermiteEditar... key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadePermiteEditarAlteracoesFuturasAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadePermiteEditarAlteracoesFuturasAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        PermiteEditarAlteracoesFuturasAssinatura = 2101,

        /// <summary>
        /// This is an action with the FuncionalidadePermiteLimpar... key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadePermiteLimparAlteracoesFuturasAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadePermiteLimparAlteracoesFuturasAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        PermiteLimparAlteracoesFuturasAssinatura = 2102,

        /// <summary>
        /// The key adds a ptEN69 segment that the member name does not have.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeptEN69PermiteAplicarImediatoAlteracoesFuturasAssinatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeptEN69PermiteAplicarImediatoAlteracoesFuturasAssinatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        PermiteAplicarImediatoAlteracoesFuturasAssinatura = 2103,

        /// <summary>
        /// The member name UsuarioRedefinirMfa differs from its key FuncionalidadeRedefinirMfa.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeRedefinirMfa)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeRedefinirMfa, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UsuarioRedefinirMfa = 2104,

        /// <summary>
        /// This is separate from UtilizacaoIzixCopilotPortalIndustriaPorPerfil (2115). The kind is
        /// AcaoAdministrativa.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.UtilizacaoIzixCopilotMGVCloudPorPerfil)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.UtilizacaoIzixCopilotMGVCloudPorPerfil, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UtilizacaoIzixCopilotMGVCloudPorPerfil = 2105,

        /// <summary>
        /// This is an action with the FuncionalidadeChamadosReinstalacaoLicenca key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosReinstalacaoLicenca)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeChamadosReinstalacaoLicenca, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ChamadosReinstalacaoLicenca = 2106,

        /// <summary>
        /// The kind is AcaoAdministrativa, with 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeAssinaturasEmMassa)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeAssinaturasEmMassa, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturasEmMassa = 2107,

        /// <summary>
        /// This is an action whose key equals the member name.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcessoSinoticoFenleLorService)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcessoSinoticoFenleLorService, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AcessoSinoticoFenleLorService = 2108,

        /// <summary>
        /// This is one of four Demanda actions at 2109–2112. They are separate from the Demanda
        /// screen at 66.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoCriarDemanda)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoCriarDemanda, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        CriarDemanda = 2109,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the AcaoEditarDemanda key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoEditarDemanda)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoEditarDemanda, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        EditarDemanda = 2110,

        /// <summary>
        /// This is an action with the AcaoCopiarDemanda key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoCopiarDemanda)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoCopiarDemanda, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        CopiarDemanda = 2111,

        /// <summary>
        /// This is an action with the AcaoExcluirDemanda key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoExcluirDemanda)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoExcluirDemanda, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ExcluirDemanda = 2112,

        /// <summary>
        /// Code 2113 is unassigned. The same FuncionalidadeFiltrosparaRedefinidoDemanda key is
        /// passed for both title and description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeFiltrosparaRedefinidoDemanda)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeFiltrosparaRedefinidoDemanda, EnumTraducaoInternaELMEVEX.FuncionalidadeFiltrosparaRedefinidoDemanda)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        FiltrosDemanda = 2114,

        /// <summary>
        /// The kind is AcaoAdministrativa. This is a separate code from the MGVCloud variant at
        /// 2105.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.UtilizacaoIzixCopilotPortalIndustriaPorPerfil)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.UtilizacaoIzixCopilotPortalIndustriaPorPerfil, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        UtilizacaoIzixCopilotPortalIndustriaPorPerfil = 2115,

        /// <summary>
        /// This is an action with the AcaoExcluirChamado key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoExcluirChamado)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoExcluirChamado, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ExcluirChamado = 2116,

        /// <summary>
        /// This is the highest code in the 2000 band, and it uses one key for the tag and the
        /// title.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaHabilitarSolicitacoesDeCompatilhamentoDeDados)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaHabilitarSolicitacoesDeCompatilhamentoDeDados, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaHabilitarSolicitacoesDeCompatilhamentoDeDados = 2117,

        /// <summary>
        /// It is the first member with the kind API, which also opens the 3000 band.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeUsoApiManufatura)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeUsoApiManufatura, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.API)]
        UsoApiManufatura = 3000,

        /// <summary>
        /// The kind is API, like UsoApiManufatura just before. These two are the only API entries.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeUsoApiGateway)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeUsoApiGateway, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.API)]
        UsoApiGateway = 3001,

        /// <summary>
        /// The tag key AcompanhamentoContratoFluid differs from the title pair
        /// AcompanhamentodeContratosFluid/...Desc. The kind is TelaAdministrativa.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcompanhamentoContratoFluid)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcompanhamentodeContratosFluid, EnumTraducaoInternaELMEVEX.AcompanhamentodeContratosFluidDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        AcompanhamentoContrato = 3002,

        /// <summary>
        /// This is the first AC action. AC codes run 3003–3008 and 3033–3036, plus 3044.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentodoAcompanhamento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentodoAcompanhamento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACGerenciamentoAcompanhamento = 3003,

        /// <summary>
        /// The kind is AcaoAdministrativa, with 0 as the description.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentodoTotal)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentodoTotal, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACGerenciamentoTotal = 3004,

        /// <summary>
        /// This is an AC action with the FuncionalidadeACGerenciamentodaTarefa key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentodaTarefa)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentodaTarefa, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACGerenciamentoTarefa = 3005,

        /// <summary>
        /// This is an AC action with the FuncionalidadeACGerenciamentodoGrupo key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentodoGrupo)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentodoGrupo, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACGerenciamentoGrupo = 3006,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the FuncionalidadeACAcessoaoHistorico key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACAcessoaoHistorico)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACAcessoaoHistorico, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACAcessoHistorico = 3007,

        /// <summary>
        /// This is the last AC code in the 3003–3008 run, and 3009–3032 are assigned further down.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentoTemplate)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACGerenciamentoTemplate, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACGerenciamentoTemplate = 3008,

        /// <summary>
        /// The value jumps from 3008 to 3033 here. Enum.GetValues orders by numeric value, so this
        /// member is listed after ScanAndGoSimuladorPDV (3032).
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACEditar)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACEditar, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACEditar = 3033,

        /// <summary>
        /// This is an AC action with the FuncionalidadeACInserir key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACInserir)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACInserir, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACInserir = 3034,

        /// <summary>
        /// This is an AC action with the FuncionalidadeACVisualizar key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACVisualizar)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACVisualizar, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACVisualizar = 3035,

        /// <summary>
        /// This is declared before ACExcluir (3036) but carries 3044, so in numeric order it falls
        /// between ConsultaGarantiaOTA (3043) and ACFInserir (3045).
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACConcluirTarefaSemDocAprovacao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACConcluirTarefaSemDocAprovacao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACConcluirTarefaSemDocAprovacao = 3044,

        /// <summary>
        /// The value 3036 sits after 3044 in declaration order. Code order and declaration order
        /// differ in this part of the enum.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeACExcluir)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeACExcluir, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACExcluir = 3036,

        /// <summary>
        /// The value 3009 fills a slot skipped above. The kind is TelaMinhaConta, with
        /// ACLGPD/ACLGPDDesc keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ACLGPD)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ACLGPD, EnumTraducaoInternaELMEVEX.ACLGPDDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        LGPD = 3009,

        /// <summary>
        /// The kind is TelaIzix, with a paired AssistenteIzix/...Desc title.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssistenteIzix)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssistenteIzix, EnumTraducaoInternaELMEVEX.AssistenteIzixDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaIzix)]
        AssistenteIzix = 3010,

        /// <summary>
        /// The tag key MenuRelatorioTotem differs from the title key RelatorioTotem. The kind is
        /// TelaManufatura.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MenuRelatorioTotem)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.RelatorioTotem, EnumTraducaoInternaELMEVEX.FuncionalidadeRelatorioTotemDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        RelatorioTotem = 3011,

        /// <summary>
        /// Code 3012 is unassigned. The kind is AcaoAdministrativa, yet it supplies a description
        /// key, and its title key is Geradordeimagens.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IzixGeradorDeImagens)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Geradordeimagens, EnumTraducaoInternaELMEVEX.IzixGeradorDeImagensDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        IzixGeradorDeImagens = 3013,

        /// <summary>
        /// This is the first of the Inspecao actions at 3014–3023, with 3028 further down.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoAcessarLobby)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoAcessarLobby, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoAcessarLobby = 3014,

        /// <summary>
        /// The member name ends in BancoDeInspecoes, but the key is InspecaoAcessarBancoTemplates.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoAcessarBancoTemplates)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoAcessarBancoTemplates, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoAcessarBancoDeInspecoes = 3015,

        /// <summary>
        /// As with the access entry above, the member says BancoDeInspecoes while the key says
        /// BancoTemplates.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoEditarBancoTemplates)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoEditarBancoTemplates, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoEditarBancoDeInspecoes = 3016,

        /// <summary>
        /// This is an action with the InspecaoAcessarListaDeTimes key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoAcessarListaDeTimes)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoAcessarListaDeTimes, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoAcessarListaDeTimes = 3017,

        /// <summary>
        /// The edit variant has its own code, separate from the access code at 3017.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoEditarListaDeTimes)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoEditarListaDeTimes, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoEditarListaDeTimes = 3018,

        /// <summary>
        /// This is an action with the InspecaoAcessarInspecao key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoAcessarInspecao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoAcessarInspecao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoAcessarInspecao = 3019,

        /// <summary>
        /// This is an action with the InspecaoEditarInspecao key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoEditarInspecao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoEditarInspecao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoEditarInspecao = 3020,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the InspecaoAcessarRelatorio key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoAcessarRelatorio)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoAcessarRelatorio, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoAcessarRelatorio = 3021,

        /// <summary>
        /// This is an action with the InspecaoAcessarTemplate key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoAcessarTemplate)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoAcessarTemplate, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoAcessarTemplate = 3022,

        /// <summary>
        /// This is the last Inspecao code in this run. InspecaoSupervisionarInspecao is 3028.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.InspecaoEditarTemplate)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.InspecaoEditarTemplate, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoEditarTemplate = 3023,

        /// <summary>
        /// The member name starts with Menu, but the kind is AcaoAdministrativa and not MenuPortal.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoMenuAuxiliaresMWS)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoMenuAuxiliaresMWS, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        MenuAuxiliaresMWS = 3024,

        /// <summary>
        /// This is an action with the AcaoMonitorIntegracaoMWS key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoMonitorIntegracaoMWS)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoMonitorIntegracaoMWS, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        MonitorIntegracaoMWS = 3025,

        /// <summary>
        /// This is separate from MonitorIntegracaoMWS (3025), with its own ...Gestao key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoMonitorIntegracaoMWSGestao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoMonitorIntegracaoMWSGestao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        MonitorIntegracaoMWSGestao = 3026,

        /// <summary>
        /// The kind is TelaMinhaConta. The tag key MeuManageStatus differs from the title key
        /// FuncionalidadeMeuManageStatus.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MeuManageStatus)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeMeuManageStatus, EnumTraducaoInternaELMEVEX.FuncionalidadeMeuManageStatusDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaMinhaConta)]
        Status = 3027,

        /// <summary>
        /// This is an Inspecao action placed after the MWS codes, with its own key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeInspecaoSupervisionarInspecao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeInspecaoSupervisionarInspecao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        InspecaoSupervisionarInspecao = 3028,

        /// <summary>
        /// This is an action separate from the FenleLorHealth screen at 22.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeFenleLorHealthConfigurar)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeFenleLorHealthConfigurar, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        FenleLorHealthConfigurar = 3029,

        /// <summary>
        /// The kind is AcaoAdministrativa, with the FuncionalidadeFenleLorHealthRegiao key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeFenleLorHealthRegiao)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeFenleLorHealthRegiao, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        FenleLorHealthRegiao = 3030,

        /// <summary>
        /// This is an action with the FuncionalidadeScanAndGoSimuladorTerminal key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeScanAndGoSimuladorTerminal)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeScanAndGoSimuladorTerminal, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ScanAndGoSimuladorTerminal = 3031,

        /// <summary>
        /// This closes the 3009–3032 run, and the next declared value, 3037, follows the AC codes
        /// 3033–3036.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeScanAndGoSimuladorPDV)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeScanAndGoSimuladorPDV, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ScanAndGoSimuladorPDV = 3032, 
        
        /// <summary>
        /// The kind is TelaManufatura. The title pair uses Acao... keys while the tag uses a
        /// Funcionalidade... key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeConsultarTesteVazamentoGas)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoConsultarTesteVazamentoGas,EnumTraducaoInternaELMEVEX.AcaoConsultarTesteVazamentoGasDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaManufatura)]
        ConsultarTesteVazamentoGas = 3037,

        /// <summary>
        /// The kind is TelaAT, with TipoPortalTraducao set to PortalAdministrativo. The title key
        /// AcessDriveCorrection and the description AcessoRemotoAssistenciaTecnica differ from the
        /// tag key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadePortalAT)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcessDriveCorrection, EnumTraducaoInternaELMEVEX.AcessoRemotoAssistenciaTecnica)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAT)]
        [TipoPortalTraducao(EnumTipoProduto.PortalAdministrativo)]
        AjusteRemotoMotorista = 3038,

        /// <summary>
        /// The kind is TelaAT. The tag key ...AjusteRemotoConjunto differs from the title key
        /// FuncionalidadeAjusteRemoto.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeAjusteRemotoConjunto)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeAjusteRemoto, EnumTraducaoInternaELMEVEX.DescricaoFuncionalidadeAjusteRemoto)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAT)]
        [TipoPortalTraducao(EnumTipoProduto.PortalAdministrativo)]
        AjusteRemoto = 3039,

        /// <summary>
        /// This is a TelaAT entry whose FuncionalidadeTrocaModulosConjunto key fills both title
        /// slots.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeTrocaModulosConjunto)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeTrocaModulosConjunto, EnumTraducaoInternaELMEVEX.FuncionalidadeTrocaModulosConjunto)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAT)]
        [TipoPortalTraducao(EnumTipoProduto.PortalAdministrativo)]
        TrocaModulosConjunto = 3040,

        /// <summary>
        /// The kind is TelaAT. The tag key AtualizarFirmwareMGV7 differs from the title pair
        /// RemoteUpdateMGV7/ARemoteUpdateMGV7UsingIzixBD.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AtualizarFirmwareMGV7)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.RemoteUpdateMGV7, EnumTraducaoInternaELMEVEX.ARemoteUpdateMGV7UsingIzixBD)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAT)]
        [TipoPortalTraducao(EnumTipoProduto.PortalAdministrativo)]
        AtualizaFirmwareMGV7 = 3041,

        /// <summary>
        /// This is the last TelaAT entry, and its title pair is Recurso/TelaConsultaRecurso.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeConsultaRecurso)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.Recurso, EnumTraducaoInternaELMEVEX.TelaConsultaRecurso)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAT)]
        [TipoPortalTraducao(EnumTipoProduto.PortalAdministrativo)]
        ConsultaRecurso = 3042,

        /// <summary>
        /// ACF codes 3045–3048 are separate from the AC codes and use their own ACF... keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ACFInserir)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ACFInserir, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACFInserir = 3045,

        /// <summary>
        /// This is an ACF action with the ACFVisualizar key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ACFVisualizar)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ACFVisualizar, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACFVisualizar = 3046,

        /// <summary>
        /// This is an ACF action with the ACFDeletar key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ACFDeletar)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ACFDeletar, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACFDeletar = 3047,

        /// <summary>
        /// This is an ACF action with the ACFEditar key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ACFEditar)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ACFEditar, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ACFEditar = 3048,

        /// <summary>
        /// The kind is AcaoAdministrativa. AssinaturaNegociacao (2003) is a separate code.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeGerirMultiplasNegociacoes)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeGerirMultiplasNegociacoes, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        GerirMultiplasNegociacoes = 3049,

        /// <summary>
        /// Code 3050 is assigned further down to TrocarOrgResponsavel.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AssinaturaSapDocumento)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AssinaturaSapDocumento, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AssinaturaSapDocumento = 3051,

        /// <summary>
        /// This is separate from ExcluirAvaliacaoVersaoSoftware and CancelarAvaliacaoVersaoSoftware
        /// in the 2000 band.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AvaliacaoVersaoSoftware)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AvaliacaoVersaoSoftware, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        AvaliacaoVersaoSoftware = 3052,

        /// <summary>
        /// This is an action with the FuncionalidadeCadastroPlanta key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeCadastroPlanta)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeCadastroPlanta, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        CadastroPlanta = 3053,

        /// <summary>
        /// This is an action with the FuncionalidadeResetLMP key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeResetLMP)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeResetLMP, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        ResetLMP = 3054,

        /// <summary>
        /// This is declared after 3054 but carries 3043. The kind is TelaOTAs, and it is separate
        /// from ConsultaGarantia (43).
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.ConsultaGarantiaProdutoOTA)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.ConsultaGarantiaProdutoOTA, EnumTraducaoInternaELMEVEX.ConsultaGarantiaProdutoOTADesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaOTAs)]
        ConsultaGarantiaOTA = 3043,

        /// <summary>
        /// The value 3050 fills the gap left above. The kind is TelaAdministrativa, with Acao...
        /// keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.AcaoTrocarOrgResponsavel)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.AcaoTrocarOrgResponsavel, EnumTraducaoInternaELMEVEX.AcaoTrocarOrgResponsavelDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        TrocarOrgResponsavel = 3050,

        /// <summary>
        /// Codes 3055–3059 are unassigned. The member name ends in FunctionCalling, while the key
        /// ends in FunctionalityCalling.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IzixRatingFunctionalityCalling)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.IzixRatingFunctionalityCalling, EnumTraducaoInternaELMEVEX.IzixRatingFunctionalityCallingDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaIzix)]
        IzixRatingFunctionCalling = 3060,

        /// <summary>
        /// The kind is TelaIzix, with a paired IzixConfiguracaoAgente/...Desc title.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IzixConfiguracaoAgente)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.IzixConfiguracaoAgente, EnumTraducaoInternaELMEVEX.IzixConfiguracaoAgenteDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaIzix)]
        IzixConfiguracaoAgente = 3061,

        /// <summary>
        /// This is an administrative screen. TemaEncarte follows it at 3063.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.MidiaEncarte)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.MidiaEncarte, EnumTraducaoInternaELMEVEX.MidiaEncarteDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        MidiaEncarte = 3062,

        /// <summary>
        /// The kind is TelaAdministrativa, with paired TemaEncarte keys.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.TemaEncarte)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.TemaEncarte, EnumTraducaoInternaELMEVEX.TemaEncarteDesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaAdministrativa)]
        TemaEncarte = 3063,

        /// <summary>
        /// The kind is TelaIzix. The member name and the keys share the
        /// IzixConfiguracoesGeracaoCartazesMIT_IA name.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.IzixConfiguracoesGeracaoCartazesMIT_IA)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.IzixConfiguracoesGeracaoCartazesMIT_IA, EnumTraducaoInternaELMEVEX.IzixConfiguracoesGeracaoCartazesMIT_IADesc)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.TelaIzix)]
        IzixConfiguracoesGeracaoCartazesMIT_IA = 3064,

        /// <summary>
        /// This is an action with the FuncionalidadeVerificacaoAutenticidade key.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeVerificacaoAutenticidade)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeVerificacaoAutenticidade, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        VerificacaoAutenticidade = 3065,

        /// <summary>
        /// This is the highest value in the enum. The trailing comma is legal in C#, so a new
        /// member can be added after it without changing this line.
        /// </summary>
        [TraducaoTag((int)EnumTraducaoInternaELMEVEX.FuncionalidadeVerificacaoJsonHsWim)]
        [TraducaoTituloTag(EnumTraducaoInternaELMEVEX.FuncionalidadeVerificacaoJsonHsWim, 0)]
        [TipoFuncionalidadeFenleLor(EnumTipoFuncionalidadeFenleLor.AcaoAdministrativa)]
        VerificacaoJsonHsWim = 3066,
    }
}
