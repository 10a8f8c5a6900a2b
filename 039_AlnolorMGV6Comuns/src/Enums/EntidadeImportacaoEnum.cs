/*
 * Names the import entities, pairing each with a file name or file-name pattern in its Description
 * and, for most members, an EventoLog event. Values are explicit from 0 to 43, so reordering
 * members keeps their numbers. Several members share one event: the five item-file members all use
 * ImportacaoItens, and both supplier files use ImportacaoFornecedores. ConfiguracaoAplicacao lacks
 * EventoLog, as does every member from Operador onward except DeptosBalanca.
 */
using System.ComponentModel;
using Alnolor.MGV6.Comuns.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum EntidadeImportacaoEnum
    {
        [EventoLog(EventosLogEnumP10.ImportacaoCampoExtra1)]
        [Description("CAMPEXT1.TXT")]
        CampoExtra1 = 0,
        [EventoLog(EventosLogEnumP10.ImportacaoCampoExtra2)]
        [Description("CAMPEXT2.TXT")]
        CampoExtra2 = 1,
        [EventoLog(EventosLogEnumP10.ImportacaoCampoExtra3)]
        [Description("CAMPEXT3.TXT")]
        CampoExtra3 = 2,
        [EventoLog(EventosLogEnumP10.ImportacaoCampoExtra4)]
        [Description("CAMPEXT4.TXT")]
        CampoExtra4 = 3,
        [EventoLog(EventosLogEnumP10.ImportacaoConservacao)]
        [Description("CONSERVA.TXT")]
        Conservacao = 4,
        [EventoLog(EventosLogEnumP10.ImportacaoFracionador)]
        [Description("FRACIONA.TXT")]
        Fracionador = 5,
        [EventoLog(EventosLogEnumP10.ImportacaoTara)]
        [Description("TARA.TXT")]
        Tara = 6,
        [EventoLog(EventosLogEnumP10.ImportacaoFornecedores)]
        [Description("TXFORN.TXT")]
        FornecedorTX = 7,
        /// <summary>
        /// Shares ImportacaoFornecedores with FornecedorTX, so both supplier files log the same
        /// event.
        /// </summary>
        [EventoLog(EventosLogEnumP10.ImportacaoFornecedores)]
        [Description("RECFOR.TXT")]
        FornecedorREC = 8,
        [EventoLog(EventosLogEnumP10.ImportacaoInfNutri)]
        [Description("INFNUTRI.TXT")]
        InformacaoNutricional = 9,
        [EventoLog(EventosLogEnumP10.ImportacaoInfExtra)]
        [Description("TXINFO.TXT")]
        InformacaoExtra = 10,
        [EventoLog(EventosLogEnumP10.ImportacaoMensagem)]
        [Description("TXMENS.TXT")]
        Mensagem = 11,
        [EventoLog(EventosLogEnumP10.ImportacaoDepto)]
        [Description("DEPTO.TXT")]
        Departamento = 12,
        [EventoLog(EventosLogEnumP10.ImportacaoCfgBalanca)]
        [Description("CONFBAL.TXT")]
        ParametroBalanca = 13,
        [EventoLog(EventosLogEnumP10.ImportacaoBalanca)]
        [Description("BALANCA.TXT")]
        Balanca = 14,
        /// <summary>
        /// ItensPadraoMGVIII through ItemMgvTX (15 to 19) all log as ImportacaoItens, so the event
        /// alone does not distinguish among them.
        /// </summary>
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        [Description("ITENS.CAD")]
        ItensPadraoMGVIII = 15,
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        [Description("ITENSMGV.TXT")]
        ItemMGV = 16,
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        [Description("CADASTRO.TXT")]
        ItemCadastro = 17,
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        [Description("TXITENS.TXT")]
        ItemTX = 18,
        [EventoLog(EventosLogEnumP10.ImportacaoItens)]
        [Description("ITENSMGV+TXITENS")]
        ItemMgvTX = 19,
        [EventoLog(EventosLogEnumP10.ImportacaoTeclado)]
        [Description("TXTECLAS.TXT")]
        Teclas = 20,
        [EventoLog(EventosLogEnumP10.ImportacaoPrecoPromocional)]
        [Description("PRECOPRO.TXT")]
        PrecoPromocional = 21,
        [Description("CONFMGV6.TXT")]
        ConfiguracaoAplicacao = 22,
        [EventoLog(EventosLogEnumP10.ImportacaoGlaciamento)]
        [Description("GLACIADOS.TXT")]
        Glaciamento = 23,
        [Description("OPECAD.TXT")]
        Operador = 24,
        [Description("CONFMGV5.TXT")]
        ConfiguracaoAplicacaoMGV5 = 25,
        [EventoLog(EventosLogEnumP10.ImportacaoAssociacaoDeptosBal)]
        [Description("DEPTBAL.TXT")]
        DeptosBalanca = 26,
        /// <summary>
        /// Composite format: a DateTime argument fills a 14-digit yyyyMMddHHmmss stamp.
        /// IsentoCriptografia(true) appears on this member and on every member from 36 to 42.
        /// </summary>
        [Description("PDV_VALIDADE_{0:yyyyMMddHHmmss}.TXT")]
        [Atributos.IsentoCriptografia(true)]
        TransacoesComercializadasPeloECF_PDV = 27,
        /// <summary>
        /// Unlike the others, this file name is in mixed case with a lowercase extension.
        /// </summary>
        [Description("Balcarga.txt")]
        Cargabalanca = 28,
        /// <summary>
        /// ReqStatus and ReqAcumulados use a .REQ extension rather than .TXT.
        /// </summary>
        [Description("STATUS.REQ")]
        ReqStatus = 29,
        [Description("ACUMULA.REQ")]
        ReqAcumulados = 30,
        [Description("MIDIAS.TXT")]
        Midias = 31,
        [Description("EXCLITEM.TXT")]
        ExclusaoItens = 32,
        [Description("REGISTROS.TXT")]
        Registro = 33,
        [Description("PRECOMGV.TXT")]
        PrecoAlterado = 34,
        [Description("TRANSCBAL.TXT")]
        TransacoesGW = 35,
        [Description("SURTKGEAN.TXT")]
        [Atributos.IsentoCriptografia(true)]
        ItemGarveDex = 36,
        [Description("PVPSURTEAN.TXT")]
        [Atributos.IsentoCriptografia(true)]
        TarifasQuaneRex = 37,
        [Description("TARIFA_LOJ.TXT")]
        [Atributos.IsentoCriptografia(true)]
        TarifasLojaEvlaNiamacados = 38,
        /// <summary>
        /// {0:0000} pads an integer to four digits, so 7 gives CARGPOS1.0007.
        /// </summary>
        [Description("CARGPOS1.{0:0000}")]
        [Atributos.IsentoCriptografia(true)]
        PcolZalvenexInicial = 39,
        /// <summary>
        /// Formatting 7 gives PCOL*.0007; the asterisk stays literal in the formatted text, as in
        /// the next two members.
        /// </summary>
        [Description("PCOL*.{0:0000}")]
        [Atributos.IsentoCriptografia(true)]
        PcolZalvenexDiario = 40,
        [Description("PV*.{0:0000}")]
        [Atributos.IsentoCriptografia(true)]
        AtualizacaoZalvenex = 41,
        [Description("NOVPLUS*.{0:0000}")]
        [Atributos.IsentoCriptografia(true)]
        NovPlusZalvenex = 42,
        /// <summary>
        /// Value 43 carries no attributes at all, unlike every other member.
        /// </summary>
        ConfiguracoesSG6 = 43
    }
}
