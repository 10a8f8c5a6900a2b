/*
 * Names the export entities, each Description holding a file name or file-name pattern string.
 * Values are implicit and count from 0, so inserting a member renumbers every later one. Numbers
 * match the same-named EntidadeImportacaoEnum members only through ConfiguracaoAplicacao (22).
 * After that the lists diverge: Glaciamento is 25 here and 23 there, so converting between the two
 * by integer cast pairs different entities.
 */
using System.ComponentModel;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum EntidadeExportacaoEnum
    {
        [Description("CAMPEXT1.TXT")]
        CampoExtra1,
        [Description("CAMPEXT2.TXT")]
        CampoExtra2,
        [Description("CAMPEXT3.TXT")]
        CampoExtra3,
        [Description("CAMPEXT4.TXT")]
        CampoExtra4,
        [Description("CONSERVA.TXT")]
        Conservacao,
        [Description("FRACIONA.TXT")]
        Fracionador,
        [Description("TARA.TXT")]
        Tara,
        [Description("TXFORN.TXT")]
        FornecedorTX,
        [Description("RECFOR.TXT")]
        FornecedorREC,
        [Description("INFNUTRI.TXT")]
        InformacaoNutricional,
        [Description("TXINFO.TXT")]
        InformacaoExtra,
        [Description("TXMENS.TXT")]
        Mensagem,
        [Description("DEPTO.TXT")]
        Departamento,
        [Description("CONFBAL.TXT")]
        ParametroBalanca,
        [Description("BALANCA.TXT")]
        Balanca,
        [Description("ITENS.CAD")]
        ItensPadraoMGVIII,
        [Description("ITENSMGV.TXT")]
        ItemMGV,
        [Description("CADASTRO.TXT")]
        ItemCadastro,
        [Description("TXITENS.TXT")]
        ItemTX,
        /// <summary>
        /// This Description joins two file names with '+' rather than naming a single file.
        /// </summary>
        [Description("ITENSMGV+TXITENS")]
        ItemMgvTX,
        [Description("TXTECLAS.TXT")]
        Teclas,
        [Description("PRECOPRO.TXT")]
        PrecoPromocional,
        [Description("CONFMGV6.TXT")]
        ConfiguracaoAplicacao,
        [Description("ACUMULA.TXT")]
        Acumulados,
        [Description("GERAL_ITENS.TXT")]
        Geral,

        [Description("GLACIADOS.TXT")]
        Glaciamento,
        [Description("OPECAD.TXT")]
        Operador,
        [Description("OPETRA.TXT")]
        OperadorTransacao,
        [Description("OPETOT.TXT")]
        OperadorTransacaoTotal,
        [Description("DEPTBAL.TXT")]
        DeptosBalanca,

        /// <summary>
        /// The two pending-transaction members are the only ones here marked
        /// IsentoCriptografia(true).
        /// </summary>
        [Comuns.Atributos.IsentoCriptografia(true)]
        [Description("MGV_VALIDADE_PENDENCIA.TXT")]
        TransacoesPendentes,

        /// <summary>
        /// The Description is a composite format string; formatting it with a DateTime inserts a
        /// 14-digit yyyyMMddHHmmss stamp before .TXT.
        /// </summary>
        [Comuns.Atributos.IsentoCriptografia(true)]
        [Description("MGV_VALIDADE_{0:yyyyMMddHHmmss}.TXT")]
        TransacoesPendentesParaECF_PDV,
        [Description("MIDIAS.TXT")]
        Midias,
        [Description("IMAGENS.TXT")]
        Imagens,
        [Description("STATUS.TXT")]
        Status,
        [Description("REGISTROS.TXT")]
        OrgaoInspecaoEstadual,
        [Description("TRANSCBAL.TXT")]
        TransacoesGW,
        [Description("ITENS_ACL.TXT")]
        ItemAclas
    }
}
