namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Values have gaps: 13 to 19, 42 to 46 and 76 are unused. Keep the numbers fixed, since each
    /// one identifies an access right.
    /// </summary>
    public enum TipoAcessoEnum : int
    {
        Consulta = 1,
        Importacao = 2,
        Exportacao = 3,
        Carga = 4,
        MacroMT1 = 5,
        Relatorios = 6,
        Gestao = 7,
        Configuracao = 8,
        Balanca = 9,
        Cadastro = 10,
        Email = 11,
        CadastroDeOperadores = 12,
        /// <summary>
        /// Numbering jumps from 12 to 20 here.
        /// </summary>
        ConfiguracaoDosHardwares = 20,
        Transceptores = 21,
        MemoriasRAM = 22,
        CartaoDeSom = 23,
        EtiquetasDoPrograma = 24,
        TiposDeBalanca = 25,
        PerfisDeUsuario = 26,
        UsuariosDoSistema = 27,
        PoliticasDeSeguranca = 28,
        PoliticasDeSegurancaDoUsuario = 29,
        Teclado = 30,
        LimiteDeDados = 31,
        LimpezaDeDados = 32,
        AssistenteDeSuporteTecnico = 33,
        ConfiguracaoDeLojas = 34,
        CadastroDeCategoriasLog = 35,
        AssistenteDeConfiguracao = 36,
        ConsultaDeLog = 37,
        TrocarUsuario = 38,
        VisualizadorDeBalancas = 39,
        AtualizacaoDeFirmware = 40,
        ConsultaEstadoImportacao = 41,
        /// <summary>
        /// Numbering jumps from 41 to 47 here.
        /// </summary>
        DefinirFuncionalidadesECadastros = 47,
        BackupRestore = 48,
        ConfiguracaoDoMonitorMGV6 = 49,
        Departamento = 50,
        CampoExtra1 = 51,
        CampoExtra2 = 52,
        Conservacao = 53,
        Fornecedor = 54,
        Fracionador = 55,
        CadastroDeImagens = 56,
        InformacaoExtra = 57,
        InformacoesNutricionais = 58,
        CadastroDeSons = 59,
        CadastroDeTaras = 60,
        PercentualDeGlaciamento = 61,
        Contingencia = 62,
        ApagarHistoricoTransmissao = 63,
        RastreabilidadeProdVencido = 64,
        ConfiguracaoColetor = 65,
        DigitarCodBarrasNoColetor = 66,
        PermiteMudarSituacaoTransacao = 67,
        RealizarLogOffNoColetor = 68,
        SairDoColetor = 69,
        TrocarSenhaNoColetor = 70,
        CampoExtra3 = 71,
        CampoExtra4 = 72,
        Midias = 73,
        SelecaoIdioma = 74,
        AutoManager = 75,
        /// <summary>
        /// There is no 76, so ConfigParamBalanca is 77.
        /// </summary>
        ConfigParamBalanca = 77,
        ConfigOrgaoInspecaoEstadual = 78,
        ConfiguracaoInformacaoNutricional = 79,
        OpcoesDeComunicacaoDefault = 80,
        RegraArredondamentoPrecoTotal = 81,
        ServicoWeb = 82,
        DefinePadraoParaImportacao = 83,
        PermiteVisualizarSenha = 84,
        ConfiguracaoDeSincronizacaoComGlobal = 85,
        ConfiguracaoLojaPrincipal = 86,
        SincronizacaoDeDadosLojaPrincipal = 87,
        CadastroAlteracaoSomentePreco = 88,
        CheckoutExpert = 89,
        PrecoFuturo = 90
    }
}
