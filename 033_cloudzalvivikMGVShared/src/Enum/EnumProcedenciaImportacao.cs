/*
 * Five import sources numbered 0 to 4, from CargaRemota to ImportacaoViaBackup, each with
 * Description and TraducaoTag metadata.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumProcedenciaImportacao
    {
        [Description("Carga RemotaXX")]
        [TraducaoTag(123181)]
        CargaRemota = 0,

        /// <summary>
        /// Values 1 and 2 are the manual imports, by text file and by MT1 macro, per their
        /// Descriptions.
        /// </summary>
        [Description("Manual via Arquivo TextoXX")]
        [TraducaoTag(123182)]
        ImportacaoManualViaArquivoTexto = 1,

        [Description("Manual via Macro MT1XX")]
        [TraducaoTag(123183)]
        ImportacaoManualMacroMT1 = 2,

        [Description("Chamada APIXX")]
        [TraducaoTag(84907)]
        ImportacaoViaAPI = 3,

        [Description("Restauracao de BackupXX")]
        [TraducaoTag(84907)]
        ImportacaoViaBackup = 4
    }
}
