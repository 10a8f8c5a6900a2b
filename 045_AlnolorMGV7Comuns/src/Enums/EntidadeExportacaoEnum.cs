/*
 * Maps export entities to file names held in System.ComponentModel Description attributes.
 * Explicit values run 0 to 42, and two members also carry IsentoCriptografia(true). The members
 * after PrecoFuturo have no attributes and take the next values in declaration order. Values 0 to
 * 22 match the same-named members of EntidadeImportacaoEnum, file names included. After 22 the two
 * numberings part, so casting a value from one enum to the other picks a different entity.
 */
using System.ComponentModel;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EntidadeExportacaoEnum
    {
        [Description("CAMPEXT1.TXT")]
        CampoExtra1 = 0,

        [Description("CAMPEXT2.TXT")]
        CampoExtra2 = 1,

        [Description("CAMPEXT3.TXT")]
        CampoExtra3 = 2,

        [Description("CAMPEXT4.TXT")]
        CampoExtra4 = 3,

        [Description("CONSERVA.TXT")]
        Conservacao = 4,

        [Description("FRACIONA.TXT")]
        Fracionador = 5,

        [Description("TARA.TXT")]
        Tara = 6,

        [Description("TXFORN.TXT")]
        FornecedorTX = 7,

        [Description("RECFOR.TXT")]
        FornecedorREC = 8,

        [Description("INFNUTRI.TXT")]
        InformacaoNutricional = 9,

        [Description("TXINFO.TXT")]
        InformacaoExtra = 10,

        [Description("TXMENS.TXT")]
        Mensagem = 11,

        [Description("DEPTO.TXT")]
        Departamento = 12,

        [Description("CONFBAL.TXT")]
        ParametroBalanca = 13,

        [Description("BALANCA.TXT")]
        Balanca = 14,

        [Description("ITENS.CAD")]
        ItensPadraoMGVIII = 15,     

        [Description("ITENSMGV.TXT")]
        ItemMGV = 16,

        [Description("CADASTRO.TXT")]
        ItemCadastro = 17,

        [Description("TXITENS.TXT")]
        ItemTX = 18,

        /// <summary>
        /// Its Description joins the ItemMGV and ItemTX file stems with a plus and has no
        /// extension, unlike the single file names around it.
        /// </summary>
        [Description("ITENSMGV+TXITENS")]
        ItemMgvTX = 19,

        [Description("TXTECLAS.TXT")]
        Teclas = 20,

        [Description("PRECOPRO.TXT")]
        PrecoPromocional = 21,
        
        [Description("CONFMGV7.TXT")]    
        ConfiguracaoAplicacao = 22,

        [Description("ACUMULA.TXT")]
        Acumulados = 23,

        [Description("GERAL_ITENS.TXT")]
        Geral = 24,

        [Description("GLACIADOS.TXT")]
        Glaciamento = 25,

        [Description("OPECAD.TXT")]
        Operador = 26,

        [Description("OPETRA.TXT")]
        OperadorTransacao = 27,

        [Description("OPETOT.TXT")]
        OperadorTransacaoTotal = 28,

        [Description("DEPTBAL.TXT")]
        DeptosBalanca = 29,

        /// <summary>
        /// This and the next member are the only ones marked IsentoCriptografia(true).
        /// </summary>
        [Description("MGV_VALIDADE_PENDENCIA.TXT")]
        [IsentoCriptografia(true)]
        TransacoesPendentes = 30,

        /// <summary>
        /// The Description is a composite format pattern, and {0:yyyyMMddHHmmss} expands a DateTime
        /// argument into fourteen digits (year, month, day, hour, minute, second). Each export
        /// second therefore yields a different name, and the braces stay in the text if it is used
        /// without formatting.
        /// </summary>
        [Description("MGV_VALIDADE_{0:yyyyMMddHHmmss}.TXT")]
        [IsentoCriptografia(true)]
        TransacoesPendentesParaECF_PDV = 31,

        [Description("MIDIAS.TXT")]
        Midias = 32,

        [Description("IMAGENS.TXT")]
        Imagens = 33,

        [Description("STATUS.TXT")]
        Status = 34,

        [Description("REGISTROS.TXT")]
        OrgaoInspecaoEstadual = 35,

        [Description("TRANSCBAL.TXT")]
        TransacoesGW = 36,

        [Description("ITENS_ACL.TXT")]
        ItemAclas = 37,

        /// <summary>
        /// This is the only entry here with an .XLS extension; the two after it are .JSON, and the
        /// rest are .TXT or ITENS.CAD.
        /// </summary>
        [Description("CONSOLIDADOS_BALANCAS.XLS")]
        ConsolidadoBalancas = 38,

        [Description("CONFMGV7.JSON")]
        ConfiguracaoAplicacaoJSON = 39,

        [Description("INFNUTRI_CHILE.JSON")]
        InformacaoNutricionalChile = 40,

        [Description("IMAGEM_IMPRESSAO.TXT")]
        ImagemDeImpressao = 41,

        [Description("PRECO_FUTURO.TXT")]
        PrecoFuturo = 42,
        /// <summary>
        /// From here no member has an explicit value, so ITEM is 43 and each one adds one, ending
        /// with ITEM_TEXTO at 97. None of them carries a Description, so none names a file.
        /// Inserting a member inside this run shifts every later value and changes the meaning of
        /// any number already stored.
        /// </summary>
        ITEM,
        INFORMACAO_EXTRA,
        CAMPO_EXTRA_1,
        CAMPO_EXTRA_2,
        CAMPO_EXTRA_3,
        CAMPO_EXTRA_4,
        FORNECEDOR,
        FRACIONADOR,
        INFORMACAO_NUTRICIONAL,
        CONSERVACAO,
        TARA,
        FornecedorRedeFast,
        ConservacaoRedeFast,
        Itens,
        InformacoesExtras,
        MIDIA,
        INFORMACAO_NUTRICIONAL_CHILE,
        TECLA,
        IMAGEM,
        CONFIGURACAO,
        CODIGO_BARRAS,
        DEPARTAMENTO,
        BALANCA,
        ITEM_TODOS,
        ITEM_TODOS_ETIQUETAS,
        ITEM_DEPARTAMENTO,
        ITEM_DEPARTAMENTO_DESC_COMPLETA,
        /// <summary>
        /// MIDIAS (70) differs from Midias (32) only in letter case, so a case-insensitive name
        /// lookup matches both.
        /// </summary>
        MIDIAS,
        RequisicaoItem,
        RequisicaoItemExclusaoLote,
        CE1,
        CE2,
        CE3,
        CE4,
        FRN,
        Frac,
        Entrada,
        Entrada_Fornecedor,
        Cons,
        Teclado,
        ImagemTransferenciaArquivo,
        /// <summary>
        /// TECLADO (84) and Teclado (82) differ only in case and hold different values; IMAGENS
        /// (85) and Imagens (33) are the same kind of pair.
        /// </summary>
        TECLADO,
        IMAGENS,
        TaraRedeFast,
        ItemBalAnterior,
        ItemBal3,
        ExportaDadosGlaciamento,
        FornecedorTxFim,
        FornecedorRecFim,
        CONFIGURACAO_JSON,
        BALAN_EXTRA,
        PRECO_FUTURO,
        ITEMMAIORBALANCA,
        ITEMMENORBALANCA,
        ITEM_TEXTO,
    }
}
