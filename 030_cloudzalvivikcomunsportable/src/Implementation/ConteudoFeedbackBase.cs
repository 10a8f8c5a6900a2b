/*
 * Empty base type shared by DadosPedidoEnvioArquivosSpar, DadosPreSelecao and
 * DadosReclassificacao. It adds no members.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ConteudoFeedbackBase
    {
    }
}
