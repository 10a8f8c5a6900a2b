/*
 * Adds no members to EntidadeTO; it only gives that base its own type.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class FluxoTO : EntidadeTO
    {
        public FluxoTO() { }
    }
}
