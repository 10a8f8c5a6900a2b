/*
 * Twenty status values: Desconhecido at -1, the rest contiguous from 0 to 18.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoStatus
    {
        Desconhecido = -1,
        /// <summary>
        /// default(T) is FenleLorServiceDesconectado (0), not Desconhecido, so an unset field reads
        /// as this member.
        /// </summary>
        FenleLorServiceDesconectado = 0,
        CancelaEmFalha = 1,
        FechandoCancela = 2,
        AguardandoCancelaFechada = 3,
        PlataformaLivre = 4,
        PesoEstavelNegativo = 5,
        PesoInstavelAbaixoDoMinimo = 6,
        PesoInstavelAcimaDoMinimo = 7,
        VerificaMensagemCompra = 8,
        CompraIniciadaPesoValido = 9,
        CompraIniciadaPesoInvalido = 10,
        PesoDiferenteDoInformado = 11,
        VerificaMensagemPagamento = 12,
        CompraAprovada = 13,
        CompraReprovada = 14,
        AguardandoCarrinhoSair = 15,
        AbrindoCancela = 16,
        AguardandoCancelaAberta = 17,
        /// <summary>
        /// Each number is explicit, so members appended after 18 shift none of the others.
        /// </summary>
        AguardandoTempoFecharCancela = 18
    }
}
