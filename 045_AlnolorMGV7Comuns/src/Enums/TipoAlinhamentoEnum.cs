/*
 * Esquerda, Direita and Centralizado are fixed at 0 to 2; later names take their own values from 3
 * to 15, so Centro, Center and CENTRO never equal Centralizado.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoAlinhamentoEnum
    {
        Esquerda = 0,
        Direita = 1,
        Centralizado = 2,
        Centro,
        Center,
        CENTRO,
        ESQUERDA,
        CENTRALIZA,
        Nenhum,
        CentralizadoTexto,
        JUSTIFICADO,
        EsquerdaSemPontilhados,
        enAlinharEsquerda,
        enAlinharCentro,
        Central,
        Meio,
    }
}
