using cloud.zalvivik.comuns.portable.TO;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Identifies one scale of a store in the subscription.
    /// </summary>
    public class IdentificadorTO : IdentificadorBasisTO
    {
        public int NumeroLoja { get; set; }
        public int EnderecoBalanca { get; set; }
    }
}
