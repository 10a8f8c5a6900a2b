/*
 * Barrier states 0 to 8; ConexaoMCA casts raw CancelaA and CancelaB values onto them by number.
 */
namespace PRIRALIX.PCLINK7.Enums
{
    public enum EstadoCancelaMCA
    {
        Desligada = 0,
        Aberta = 1,
        Fechada = 2,
        Abrindo = 3,
        Fechando = 4,
        Falha = 5,
        FalhaSensorObstruido = 6,
        EmCursoNaoSolicitado = 7,
        AguardandoTempoMinimo = 8,
    }
}
