/*
 * Empty subclass of DadosLadoVO, used as the type of DadosBalancaVO's ladoB.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosLadoBVO : DadosLadoVO
    {
    }
}
