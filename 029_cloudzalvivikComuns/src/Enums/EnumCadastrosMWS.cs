/*
 * MWS registration screens, one per controller name, numbered from 901 to 944. Some numbers are
 * skipped and some are declared out of order, so each member is identified by its explicit value.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCadastrosMWS
    {
        OperacaoController = 901,
        CentroTrabalhoController = 902,
        FaseController=903,
        TipoLoteController=904,
        UnidadeMedidaController=905,
        TurnoController=906,
        /// <summary>
        /// 907 is unassigned; it falls between TurnoController (906) and this member.
        /// </summary>
        TiposLimpezaSalaController=908,
        MotivoController=909,
        FamiliaController=910,
        DoencaController=911,
        EmpresaController=912,
        ModalidadeController=913,
        RotaController=914,
        DenticaoController=915,
        IdentificaToleranciaController=916,
        SalaController=917,
        /// <summary>
        /// 918 is unassigned; it falls between SalaController (917) and EmbalagemController (919).
        /// </summary>
        EmbalagemController=919,
        FonteImpressoraController=920,
        LoteController=921,
        ClienteController=922,
        FornecedorController=923,
        CertificadoController=924,
        ListaPaisController=925,
        VolumeEstrangeiroController=926,
        EstruturaController=927,
        EtiquetaController=928,
        /// <summary>
        /// FormulaController (930) is declared before LocalFisicoController (929).
        /// </summary>
        FormulaController=930,
        LocalFisicoController=929,
        ItemController=931,
        PerifericoController=932,
        LinhaProducaoController=933,
        FluxoController=934,
        CadastroGenerico1Controller=935,
        CadastroGenerico2Controller=936,
        CadastroGenerico3Controller=937,
        /// <summary>
        /// 938 is unassigned. After this member come 942, 943 and then 941, and 940 is never used.
        /// </summary>
        ClassificacaoController=939,
        ConfiguracaoVolumeController=942,
        ConfiguracaoGeralController=943,
        EstacaoControleController=941,
        TerminalController=944,
    }
}
