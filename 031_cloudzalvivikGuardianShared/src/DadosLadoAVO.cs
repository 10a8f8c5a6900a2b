/*
 * Empty subclass of DadosLadoVO, used as the type of DadosBalancaVO's ladoA.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosLadoAVO : DadosLadoVO
    {
    }
}
