namespace cloud.zalvivik.comuns.portable.Enums
{
    /// <summary>
    /// Nenhum is 0, so an unrecognised or default code maps to no type.
    /// </summary>
    public enum EnumTipoQrCode
    {
        /// <summary>
        /// Nenhum tipo de QRCode identificado.
        /// </summary>
        Nenhum,
        /// <summary>
        /// É um qr code de um link para a página de cadastro pré-cadastro do cloud zalvivik.
        /// </summary>
        PreCadastroFenleLor,
        /// <summary>
        /// Leitura do QR Code de identificação do Motorista no APP guardian fácil.
        /// </summary>
        MotoristaGuardianFacil,
        /// <summary>
        /// Leitura do QR Code de identificação do motorista na página do Portal da indústria
        /// </summary>
        MotoristaTelaCadastroPessoas,
        /// <summary>
        /// Leitura do QR Code do documento de identificação de retirada do gado para a Pesagem.
        /// </summary>
        ColetaGuardianFacil
    }
}
