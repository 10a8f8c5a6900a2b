/*
 * Maps import entities to the file name or file-name pattern in each Description. EventoLog links
 * many of them to an EventosLogEnumP10 event, and IsentoCriptografia(true) marks a few. Explicit
 * values run 0 to 47. The 40 members after PrecoFuturo carry no attributes and take 48 to 87 in
 * order. Numbers 0 to 22 agree with EntidadeExportacaoEnum, and from 23 on they differ.
 */
using System.ComponentModel;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EntidadeImportacaoEnum
    {
        [Description("CAMPEXT1.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoCampoExtra1)]
        CampoExtra1 = 0,

        [Description("CAMPEXT2.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoCampoExtra2)]
        CampoExtra2 = 1,

        [Description("CAMPEXT3.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoCampoExtra3)]
        CampoExtra3 = 2,

        [Description("CAMPEXT4.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoCampoExtra4)]
        CampoExtra4 = 3,

        [Description("CONSERVA.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoConservacao)]
        Conservacao = 4,

        [Description("FRACIONA.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoFracionador)]
        Fracionador = 5,

        [Description("TARA.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoTara)]
        Tara = 6,

        [Description("TXFORN.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoFornecedores)]
        FornecedorTX = 7,

        /// <summary>
        /// It shares ImportacaoFornecedores with FornecedorTX, so the logged event alone does not
        /// tell the two supplier files apart.
        /// </summary>
        [Description("RECFOR.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoFornecedores)]
        FornecedorREC = 8,

        [Description("INFNUTRI.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoInfNutri)]
        InformacaoNutricional = 9,

        [Description("TXINFO.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoInfExtra)]
        InformacaoExtra = 10,

        [Description("TXMENS.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoMensagem)]
        Mensagem = 11,

        [Description("DEPTO.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoDepto)]
        Departamento = 12,

        [Description("CONFBAL.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoCfgBalanca)]
        ParametroBalanca = 13,

        [Description("BALANCA.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoBalanca)]
        Balanca = 14,

        /// <summary>
        /// This member and the next four item formats all log under ImportacaoItens.
        /// </summary>
        [Description("ITENS.CAD")]
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        ItensPadraoMGVIII = 15,
    
        [Description("ITENSMGV.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        ItemMGV = 16,

        [Description("CADASTRO.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        ItemCadastro = 17,

        [Description("TXITENS.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        ItemTX = 18,

        /// <summary>
        /// Its Description joins the ItemMGV and ItemTX stems with a plus and has no extension.
        /// </summary>
        [Description("ITENSMGV+TXITENS")]
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        ItemMgvTX = 19,

        [Description("TXTECLAS.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoTeclado)]
        Teclas = 20,

        [Description("PRECOPRO.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoPrecoPromocional)]
        PrecoPromocional = 21,

        /// <summary>
        /// From here to PrecoFuturo, only Glaciamento and DeptosBalanca carry an EventoLog; every
        /// other file entry has none.
        /// </summary>
        [Description("CONFMGV7.TXT")]
        ConfiguracaoAplicacao = 22,

        /// <summary>
        /// Here the numbering leaves the export enum's: 23 is Acumulados there, and Glaciamento is
        /// 24 here but 25 there.
        /// </summary>
        [Description("CONFMGV6.TXT")]
        ConfiguracaoAplicacaoMGV6 = 23,

        [Description("GLACIADOS.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoGlaciamento)]
        Glaciamento = 24,

        [Description("OPECAD.TXT")]
        Operador = 25,

        [Description("CONFMGV5.TXT")]
        ConfiguracaoAplicacaoMGV5 = 26,

        [Description("DEPTBAL.TXT")]
        [EventoLog(EventosLogEnumP10.ImportacaoAssociacaoDeptosBal)]
        DeptosBalanca = 27,

        /// <summary>
        /// {0:yyyyMMddHHmmss} formats a DateTime as fourteen digits, so the name changes with each
        /// second.
        /// </summary>
        [Description("PDV_VALIDADE_{0:yyyyMMddHHmmss}.TXT")]
        [IsentoCriptografia(true)]
        TransacoesComercializadasPeloECF_PDV = 28,

        /// <summary>
        /// Unlike its neighbours, the Description is mixed case with a lowercase extension. The
        /// member name differs from CargaBalanca (59) only in the case of one letter.
        /// </summary>
        [Description("Balcarga.txt")]
        Cargabalanca = 29,

        /// <summary>
        /// This and ReqAcumulados use a .REQ extension instead of .TXT.
        /// </summary>
        [Description("STATUS.REQ")]
        ReqStatus = 30,

        [Description("ACUMULA.REQ")]
        ReqAcumulados = 31,

        [Description("MIDIAS.TXT")]
        Midias = 32,

        [Description("EXCLITEM.TXT")]
        ExclusaoItens = 33,

        [Description("REGISTROS.TXT")]
        Registro = 34,

        [Description("PRECOMGV.TXT")]
        PrecoAlterado = 35,

        [Description("TRANSCBAL.TXT")]
        TransacoesGW = 36,

        /// <summary>
        /// Every member from 37 to 43 carries IsentoCriptografia(true).
        /// </summary>
        [Description("SURTKGEAN.TXT")]
        [IsentoCriptografia(true)]
        ItemGarveDex = 37,

        [Description("PVPSURTEAN.TXT")]
        [IsentoCriptografia(true)]
        TarifasQuaneRex = 38,

        [Description("TARIFA_LOJ.TXT")]
        [IsentoCriptografia(true)]
        TarifasLojaEvlaNiamacados = 39,

        /// <summary>
        /// {0:0000} pads an integer argument to four digits, so 7 gives CARGPOS1.0007.
        /// </summary>
        [Description("CARGPOS1.{0:0000}")]
        [IsentoCriptografia(true)]
        PcolZalvenexInicial = 40,

        /// <summary>
        /// String formatting leaves the asterisk as it is, so 12 gives PCOL*.0012. Unlike CARGPOS1,
        /// this pattern and the next two do not name a single file.
        /// </summary>
        [Description("PCOL*.{0:0000}")]
        [IsentoCriptografia(true)]
        PcolZalvenexDiario = 41,

        [Description("PV*.{0:0000}")]
        [IsentoCriptografia(true)]
        AtualizacaoZalvenex = 42,

        [Description("NOVPLUS*.{0:0000}")]
        [IsentoCriptografia(true)]
        NovPlusZalvenex = 43,

        [Description("CONFMGV7.JSON")]
        ConfiguracaoAplicacaoJSON = 44,

        [Description("INFNUTRI_CHILE.JSON")]
        InformacaoNutricionalChile = 45,

        [Description("IMAGEM_IMPRESSAO.TXT")]
        ImagemDeImpressao = 46,

        [Description("PRECO_FUTURO.TXT")]
        PrecoFuturo = 47,
        /// <summary>
        /// From here there are no explicit values. ImportTarifasGarveDex is 48 and each member adds
        /// one up to Tecla at 87, and none carries a Description, EventoLog or IsentoCriptografia.
        /// </summary>
        ImportTarifasGarveDex,
        ImportItensGarveDex,
        ImportTarifasVigenciaGarveDex,
        ItemQuaneRex,
        TarifaQuaneRex,
        TarifaLojaQuaneRex,
        Preco,
        TarifasParaCalculo,
        TarifasParaExibicao,
        QUANEREXARQITEM,
        PercentualGlaciamento,
        CargaBalanca,
        ItemMGVIII,
        Fornecedor,
        FornecedorMGVPlus,
        ParametrosBalanca,
        Mensagens,
        Configuracao,
        ConfiguracaoMGV5,
        Midia,
        VendaCancelada,
        VendaEncerrada,
        VendaSuspensa,
        NovoPeso,
        ArquivoRegistros,
        CargaBalancaRemota,
        TransacaoBalancaRemota,
        DepartamentoComercializados,
        ArquivoGlaciamento,
        ArquivoOperador,
        BalancaParametros,
        /// <summary>
        /// Campo_Extra1 through Campo_Extra4 hold 79 to 82, which are separate values from
        /// CampoExtra1 through CampoExtra4 (0 to 3).
        /// </summary>
        Campo_Extra1,
        Campo_Extra2,
        Campo_Extra3,
        Campo_Extra4,
        DepartamentosBalanca,
        ExclusaoItem,
        Fornecedor1,
        PrecoPromocao,
        Tecla
    }
}
