using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Tipo do dado do campo adicional.
    /// </summary>
    public enum EnumTipoCampoAdicionalGuardian
    {
        /// <summary>
        /// Tipo padrão numérico.
        /// </summary>
        [Description("Numérico")]
        DefaultNumerico = 0,

        /// <summary>
        /// Tipo bigint
        /// </summary>
        [Description("Numérico")]
        Numerico = 2357,

        /// <summary>
        /// Tipo Alfanumérico.
        /// </summary>
        [Description("Alfanumérico")]
        Alfanumerico = 2358,

        /// <summary>
        /// Tipo DataHora
        /// </summary>
        [Description("Data/Hora")]
        DataHora = 2351,

        /// <summary>
        /// CPF
        /// </summary>
        [Description("CPF")]
        CPF = 312655,

        /// <summary>
        /// TelefoneCelular
        /// </summary>
        [Description("Telefone celular")]
        TelefoneCelular = 312656,

        /// <summary>
        /// Endereco de e-mail
        /// </summary>
        [Description("E-mail")]
        Email = 312657

    }
}
