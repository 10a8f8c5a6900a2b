using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Tipo de Documento.
    /// </summary>
    public enum EnumTipoDocumentoGuardian
    {
        /// <summary>
        /// Indefinido, shown as "Selecione", is the zero default for a document type not yet
        /// chosen.
        /// </summary>
        [Description("Selecione")]
        Indefinido = 0,

        /// <summary>
        /// CPF
        /// </summary>
        [Description("Física")]
        PessoaFisica = 303404,

        /// <summary>
        /// CNPJ 
        /// </summary>
        [Description("Jurídica")]
        PessoaJuridica = 303405,
    }
}
