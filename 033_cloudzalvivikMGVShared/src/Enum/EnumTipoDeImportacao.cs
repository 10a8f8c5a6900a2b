/*
 * Names how an import was started: file import, an API call, replication from the main store, or a
 * backup restore.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// DefaultValue is only metadata for designers and serializers. An uninitialized field of this
    /// type still holds 0, which no member names.
    /// </summary>
    [DefaultValue(ImportacaoDeArquivos)]
    public enum EnumTipoDeImportacao
    {

        [Description("Importação de ArquivosXX"), TraducaoTag(84906)]
        ImportacaoDeArquivos = 1,

        [Description("Chamada APIXX"), TraducaoTag(84907)]
        ChamadaAPI = 2,

        [Description("Replicação Loja PrincipalXX"), TraducaoTag(84908)]
        ReplicacaoDeLojaPrincipal = 3,

        /// <summary>
        /// RestauraBackup is the only member with no Description or TraducaoTag, so attribute
        /// lookups find nothing for it.
        /// </summary>
        RestauraBackup = 4
    }
}
