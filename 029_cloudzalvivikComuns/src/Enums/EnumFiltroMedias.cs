using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Diferentes tipos de previsões com cada uma das medias, referente ao calculo das mesmas.
    /// </summary>
    public enum EnumFiltroMedias
    {
        /// <summary>
        /// Average filters. MediaMesesAnteriores is 0 and is the default value.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumFiltroMedias_MediaMesesAnteriores)]
        [Description("Média dos meses anteriores")]
        MediaMesesAnteriores = 0,
        [TraducaoTag(EnumTextoBD.EnumFiltroMedias_MediaUltimoFimSemana)]
        [Description("Média do último fim de semana")]
        MediaUltimoFimSemana = 1,
        [TraducaoTag(EnumTextoBD.EnumFiltroMedias_MediaMes)]
        [Description("Média do mês")]
        MediaMes = 2,
        [TraducaoTag(EnumTextoBD.EnumFiltroMedias_MediaUltimaSemana)]
        [Description("Média da última semana")]
        MediaUltimaSemana = 3,
    }
}
