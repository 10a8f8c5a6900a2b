/*
 * Defines the inputs for requesting a token. One form is for a user, with an email, a password and
 * an optional route name. The other is for a device, with five required identifiers. The MGV
 * device form adds two integer fields, and the Guardian, MIT and Spar forms each add an integer
 * signature to the user form. [Required] and [Description] are metadata only: they take effect
 * only when a DataAnnotations validator or a documentation tool reads them, because nothing in
 * these classes checks any value.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class RequiredDataForToken
    {
        private string
            email,
            password,
            nomeApiToken; // Rota do Create Token Específica

        public RequiredDataForToken() { }
        /// <summary>
        /// With its default settings, RequiredAttribute fails for a null, empty or whitespace-only
        /// string, so an Email of "" is rejected just like a missing one.
        /// </summary>
        [Required]
        [Description("Email do Usuário da Cloud Zalvivik.")]
        public string Email {
            get { return email; }
            set { email = value; }
        }

        [Required]
        [Description("Senha do Usuário da Cloud Zalvivik.")]
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// NomeApiToken has no [Required], so a validator accepts it when it is null or empty.
        /// </summary>
        [Description("Rota do Create Token Específica.")]
        public string NomeApiToken {
            get { return nomeApiToken; }
            set { nomeApiToken = value; }
        }
    }

    public class RequiredDataForTokenDevice
    {
        /// <summary>
        /// All five device strings are marked required. Validation of this form therefore fails if
        /// any one of them is null or blank.
        /// </summary>
        private string
            deviceID,
            sharedKey,
            assinatura,
            deviceIdPai,
            macAddress;

        public RequiredDataForTokenDevice() { }

        [Required]
        [Description("Device ID do dispositivo.")]
        public string DeviceID {
            get { return deviceID; }
            set { deviceID = value; }
        }

        [Required]
        [Description("Shared Key do dispositivo.")]
        public string SharedKey {
            get { return sharedKey; }
            set { sharedKey = value; }
        }

        [Required]
        [Description("Assinatura vinculada ao dispositivo.")]
        public string Assinatura {
            get { return assinatura; }
            set { assinatura = value; }
        }

        [Required]
        [Description("Pai do dispositivo.")]
        public string DeviceIdPai {
            get { return deviceIdPai; }
            set { deviceIdPai = value; }
        }

        [Required]
        [Description("Identificador Único do dispositivo.")]
        public string MacAddress {
            get { return macAddress; }
            set { macAddress = value; }
        }

    }

    /// <summary>
    /// Inherits all five required device strings and adds Endereco and Loja. As int values, these
    /// read 0 whenever they are omitted.
    /// </summary>
    public class RequiredDataForTokenDeviceMGV: RequiredDataForTokenDevice
    {
        private int endereco, loja;
        public RequiredDataForTokenDeviceMGV() { }

        [Required]
        [Description("Device ID do dispositivo.")]
        public int Endereco
        {
            get { return endereco; }
            set { endereco = value; }
        }

        [Required]
        [Description("Device ID do dispositivo.")]
        public int Loja
        {
            get { return loja; }
            set { loja = value; }
        }
    }

    /// <summary>
    /// Extends the email and password form with an integer Assinatura marked required. The
    /// inherited Email and Password keep their own [Required] marks.
    /// </summary>
    public class RequiredDataForTokenGuardian: RequiredDataForToken
    {
        private int assinatura;
        public RequiredDataForTokenGuardian() { }

        [Required]
        [Description("Assinatura do Usuário da Cloud Zalvivik.")]
        public int Assinatura
        {
            get { return assinatura; }
            set { assinatura = value; }
        }
    }

    /// <summary>
    /// Adds an integer signature to the user token form through the property assinatura, which is
    /// backed by the field Assinatura. Unlike the Guardian form, it carries no [Required] or
    /// [Description].
    /// </summary>
    public class RequiredDataForTokenMIT: RequiredDataForToken
    {
        private int Assinatura;
        public RequiredDataForTokenMIT() { }
        public int assinatura
        {
            get { return Assinatura; }
            set { Assinatura = value; }
        }
    }

    /// <summary>
    /// Same shape as the MIT form: an int with no attributes, exposed as assinatura, that reads 0
    /// until set.
    /// </summary>
    public class RequiredDataForTokenSpar: RequiredDataForToken
    {
        private int Assinatura;
        public RequiredDataForTokenSpar() { }
        public int assinatura
        {
            get { return Assinatura; }
            set { Assinatura = value; }
        }
    }
}
