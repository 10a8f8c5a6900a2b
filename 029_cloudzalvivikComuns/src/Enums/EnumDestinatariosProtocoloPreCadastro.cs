/*
 * Lists who can receive a pre-registration protocol, each with a translation key from EnumTextoBD.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Values run 0 to 5 and are written out explicitly.
    /// </summary>
    public enum EnumDestinatariosProtocoloPreCadastro
    {
        /// <summary>
        /// UsuariosRelacionados is 0, so it is the default value of an unset field.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumDestinatariosProtocoloPreCadastro_UsuariosRelacionados)]
        UsuariosRelacionados = 0,

        [TraducaoTag(EnumTextoBD.EnumDestinatariosProtocoloPreCadastro_Motorista)]
        Motorista = 1,

        [TraducaoTag(EnumTextoBD.EnumDestinatariosProtocoloPreCadastro_Emissor)]
        Emissor = 2,

        [TraducaoTag(EnumTextoBD.EnumDestinatariosProtocoloPreCadastro_UsuariosEmissor)]
        UsuariosEmissor = 3,

        [TraducaoTag(EnumTextoBD.EnumDestinatariosProtocoloPreCadastro_Transportadora)]
        Transportadora = 4,

        [TraducaoTag(EnumTextoBD.EnumDestinatariosProtocoloPreCadastro_UsuariosTransportadora)]
        UsuariosTransportadora = 5
    }
}
