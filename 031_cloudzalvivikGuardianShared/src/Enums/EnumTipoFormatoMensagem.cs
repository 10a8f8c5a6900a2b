/*
 * Message delivery format: Email 0, SMS 1, WhatsApp 2, each Description repeating its member name.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum formato da mensagem.
    /// </summary>
    public enum EnumTipoFormatoMensagem
    {
        [Description("Email")]
        Email = 0,
        [Description("SMS")]
        SMS = 1,
        [Description("WhatsApp")]
        WhatsApp = 2
    }
}
