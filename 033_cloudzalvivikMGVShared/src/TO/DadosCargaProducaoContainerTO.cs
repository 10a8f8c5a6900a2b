/*
 * Adds nothing to DadosCargaContainerTO. It is a distinct type with the same properties, usable
 * wherever the base type is expected.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class DadosCargaProducaoContainerTO : DadosCargaContainerTO
    {
    }
}
