/*
 * Registration screens numbered in blocks: the 100s for integrations, 1000 to 1034 for store and
 * scale data, and 6000 to 6013 for Spar-related entries. The other registration enums in this
 * namespace use the 900, 2000 and 5000 blocks, so values do not overlap across them.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCadastros
    {
        /// <summary>
        /// The integration block holds only 100 and 101.
        /// </summary>
        Integracoes = 100,
        IntegracaoAPI = 101,
        Lojas = 1000,
        Departamentos = 1001,
        Balancas = 1002,
        Itens = 1003,
        ConfiguracaoBalanca = 1004,
        MensagensPublicitarias = 1005,
        TecladosAcessoRapido = 1006,
        Taras = 1007,
        InformacoesExtras = 1008,
        InformacoesNutricionais = 1009,
        Imagens = 1010,
        CampoExtra1 = 1011,
        CampoExtra2 = 1012,
        CampoExtra3 = 1013,
        CampoExtra4 = 1014,
        Conservacao = 1015,
        Fracionador = 1016,
        Fornecedor = 1017,
        Operador = 1018,
        Midia = 1019,
        ConsultaAssociados = 1020,
        ConsultaLogMGV = 1021,
        /// <summary>
        /// 1022 is unassigned, so the values skip from ConsultaLogMGV (1021) to 1023.
        /// </summary>
        GerenciadorModulosPesagem = 1023,
        TextoGenerico = 1024,
        GrupoBandeira = 1025,
        TabelaPreco = 1026,
        ConteudoWeb = 1027,
        Status = 1028,

        GerenciaSenha = 1029,
        ConfiguracaoSenha = 1030,

        ScanAndGoCarrinho = 1031,
        ScanAndGoTerminal = 1032,
        ConfiguracaoCabecalho = 1033,
        ConfiguracaoDepartamentoPlayerW = 1034,

        /// <summary>
        /// The 6000 block starts here and holds members such as PostoSpar, ConsultaLogSpar and
        /// CamerasSpar.
        /// </summary>
        PostoSpar = 6000,
        SistemasIntegracaoApi = 6001,
        ConsultaLogSpar = 6002,
        CamerasSpar = 6003,
        ConfiguracaoGeral = 6004,
        ConsultaAnalises = 6005,
        ImagensOrfas = 6006,
        CadastroModelos = 6007,
        PendenciasPadroes = 6008,
        EnvioAutomaticoArquivos = 6009,
        Justificativas = 6010,
        ValoresAutuacao = 6011,
        ConfiguracaoCamposAutuacao = 6012,
        /// <summary>
        /// Periferico here is 6013, which is distinct from Periferico (2017) in the Guardian
        /// registration enum.
        /// </summary>
        Periferico = 6013,
    }
}
