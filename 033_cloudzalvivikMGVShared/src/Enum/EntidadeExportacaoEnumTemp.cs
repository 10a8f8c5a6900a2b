/*
 * Maps each export entity to a file name, which is kept in the member's Description attribute.
 * Most names end in .TXT, but a few use .CAD, .XLS or .JSON. The members have no explicit values,
 * so each one takes its position counted from zero. Inserting or reordering members changes the
 * number of every member that follows, which matters wherever the numeric value is stored.
 */
using cloud.zalvivik.comuns.Enums;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EntidadeExportacaoEnumTemp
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
        /// This description joins the names of two other entities with a plus sign instead of
        /// naming a single file.
        /// </summary>
        [Description("ITENSMGV+TXITENS")]
        ItemMgvTX,

        [Description("TXTECLAS.TXT")]
        Teclas,

        [Description("PRECOPRO.TXT")]
        PrecoPromocional,

        [Description("CONFMGV7.TXT")]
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
        /// IsentoCriptografia(true) marks this member and TransacoesPendentesParaECF_PDV, and no
        /// other member carries it.
        /// </summary>
        [Description("MGV_VALIDADE_PENDENCIA.TXT")]
        [IsentoCriptografia(true)]
        TransacoesPendentes,

        /// <summary>
        /// The description is a composite format string rather than a fixed name. Formatting it
        /// with a DateTime fills the placeholder with a 14-digit timestamp made of year, month,
        /// day, hour, minute and second, so names produced in different seconds differ. Used
        /// without formatting, it keeps the braces as they are.
        /// </summary>
        [Description("MGV_VALIDADE_{0:yyyyMMddHHmmss}.TXT")]
        [IsentoCriptografia(true)]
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
        ItemAclas,

        [Description("CONSOLIDADOS_BALANCAS.XLS")]
        ConsolidadoBalancas,

        [Description("CONFMGV7.JSON")]
        ConfiguracaoAplicacaoJSON,

        [Description("INFNUTRI_CHILE.JSON")]
        InformacaoNutricionalChile,

        [Description("IMAGEM_IMPRESSAO.TXT")]
        ImagemDeImpressao,

        

    }
}
