using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tipos da Integração SPAR
    /// </summary>
    public enum EnumTipoSistemaIntegracaoSpar
    {   
        /// <summary>
        /// Web Service
        /// </summary>
        [Description("Web Service Padrão")]
        [TraducaoTag(151)]
        Web_Service_Padrao = 1,
        /// <summary>
        /// ANTT CEP
        /// </summary>
        [Description("ANTT CEP")]
        [TraducaoTag(152)]
        ANTT_CEP = 2,
        

        /// <summary>
        /// FTP
        /// </summary>
        [Description("Integração FTP")]
        [TraducaoTag(889)]
        FTP = 3,
        /// <summary>
        /// ANTT HS-WIM
        /// </summary>
        [Description("ANTT HS-WIM")]
        [TraducaoTag(1313)]
        ANTT_HSWIM = 4
    }
}
