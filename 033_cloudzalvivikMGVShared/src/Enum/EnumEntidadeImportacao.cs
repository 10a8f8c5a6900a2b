namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Entity of an import request; the numbers travel in the API body and match the MGV's own
    /// import entities.
    /// </summary>
    public enum EnumEntidadeImportacao
    {
        CampoExtra1 = 0,
        CampoExtra2 = 1,
        CampoExtra3 = 2,
        CampoExtra4 = 3,
        Conservacao = 4,
        Fracionador = 5,
        Tara = 6,
        FornecedorTX = 7,
        FornecedorREC = 8,
        InformacaoNutricional = 9,
        InformacaoExtra = 10,
        Mensagem = 11,
        Departamento = 12,
        ParametroBalanca = 13,
        Balanca = 14,
        ItensPadraoMGVIII = 15,
        ItemMGV = 16,
        ItemCadastro = 17,
        ItemTX = 18,
        ItemMgvTX = 19,
        Teclas = 20,
        PrecoPromocional = 21,
        ConfiguracaoAplicacao = 22,
        Glaciamento = 23,
        Operador = 24,
        ConfiguracaoAplicacaoMGV5 = 25,
        DeptosBalanca = 26,
        TransacoesComercializadasPeloECF_PDV = 27,
        Cargabalanca = 28,
        ReqStatus = 29,
        ReqAcumulados = 30,
        Midias = 31,
        ExclusaoItens = 32,
        Registro = 33,
        PrecoAlterado = 34,
        TransacoesGW = 35,
        ItemGarveDex = 36,
        TarifasQuaneRex = 37,
        TarifasLojaEvlaNiamacados = 38,
        PcolZalvenexInicial = 39,
        PcolZalvenexDiario = 40,
        AtualizacaoZalvenex = 41,
        NovPlusZalvenex = 42
    }
}
