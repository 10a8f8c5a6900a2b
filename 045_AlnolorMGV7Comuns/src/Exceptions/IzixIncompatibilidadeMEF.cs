/*
 * IzixException subtype for an incompatibility, built from an error message.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class IzixIncompatibilidadeMEF : IzixException
    {
        public IzixIncompatibilidadeMEF(string msgErro) : base(msgErro) { }
    }
}
