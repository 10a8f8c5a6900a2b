using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    ///  Estados segundo a tabela historico_coleta_tipo
    /// </summary>
    public enum EnumCDCHistoricoColetaTipo
    {
        /// <summary>
        /// Values 0 to 4 are the arrival and edit sources; larger values are coded actions.
        /// </summary>
        [TraducaoTag(580)] // Chegada à Cloud Zalvivik via Guardian fácil
        [Description("Chegada à Cloud Zalvivik via Guardian Fácil")]
        ChegadaCloudApp = 0,

        [TraducaoTag(614)] // Chegada à Cloud Zalvivik via Guardian
        [Description("Chegada à Cloud Zalvivik via Guardian Desktop")]
        ChegadaCloudDesktop = 1,

        [TraducaoTag(615)] // Dados Atualizados via Guardian
        [Description("Dados atualizados via Guardian Fácil")]
        EdicaoViaApp = 2,

        [TraducaoTag(616)] // Chegada à Cloud Zalvivik via Guardian Caminhoneiros
        [Description("Chegada à Cloud Zalvivik via Guardian Fácil do caminhoneiro")]
        ChegadaCloudAppCaminhoneiro = 3,

        [TraducaoTag(617)] // Dados Atualizados via Guardian Caminhoneiros
        [Description("Dados atualizados via Guardian Fácil do caminhoneiro")]
        EdicaoViaAppCaminhoneiro = 4,

        /// <summary>
        /// AssociacaoAutomatica at 312393 is out of line with the 313055 to 313059 run that
        /// follows.
        /// </summary>
        [TraducaoTag(581)] // Associar coleta automaticamente
        [Description("Associar coleta automaticamente")]
        AssociacaoAutomatica = 312393,

        [TraducaoTag(582)] // Associar coleta manualmente
        [Description("Associar coleta manualmente")]
        AssociacaoManual = 313055,

        [TraducaoTag(583)] // Reassociar coleta manualmente
        [Description("Reassociar coleta manualmente")]
        ReassociarManual = 313056,

        /// <summary>
        /// These values differ from the matching EnumAcoesColetas codes (313070 to 313074), so map
        /// between the two enums explicitly.
        /// </summary>
        [TraducaoTag(584)] // Cancelar manualmente
        [Description("Cancelamento coleta Manual")]
        CancelamentoManual = 313057,

        [TraducaoTag(585)] // Cancelar automaticamente
        [Description("Cancelamento Automatico")]
        CancelamentoAutomatico = 313058,

        [TraducaoTag(586)] // Desfazer cancelamento manualmente
        [Description("Cancelamento Desfeito Manualmente")]
        CancelamentoDesfeitoManualmente = 313059
    }
}
