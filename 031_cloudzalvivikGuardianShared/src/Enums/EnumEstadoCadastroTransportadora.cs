using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Estado do cadastro de transportadora
    /// </summary>
    public enum EnumEstadoCadastroTransportadora
    {
        /// <summary>
        /// Desativado is 0, the default of the enum, so an unassigned field of this type reads as
        /// Desativado.
        /// </summary>
        [Description("Desativado")]
        Desativado = 0,
        [Description("Ativo")]
        Ativo = 1
    }
}
