/*
 * Members 0 to 6 have explicit values and a Description identical to the member name. The six
 * after them take 7 to 12 with no attributes.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumProcessoAtualizacaoFirmware
    {
        [Description("Finalizado")]
        Finalizado = 0,

        [Description("Pendente")]
        Pendente = 1,

        [Description("FazendoDownload")]
        FazendoDownload = 2,
        
        [Description("DownloadConcluido")]
        DownloadConcluido = 3,
        
        [Description("FirmwareExistente")]
        FirmwareExistente = 4,
        
        [Description("FalhaComunicacao")]
        FalhaComunicacao = 5,

        [Description("SucessoComunicacao")]
        SucessoComunicacao = 6,
        /// <summary>
        /// ERRO is 7 and CONCLUIDO is 12. Finalizado (0) is the value an uninitialized field of
        /// this type holds.
        /// </summary>
        ERRO,
        CANCELADO,
        AguardandoDownloadFirmware,
        BalancaEnviaoPedidoUpdateFirmware,
        BalanaguardandoDownloadFirmware,
        CONCLUIDO,
    }
}
