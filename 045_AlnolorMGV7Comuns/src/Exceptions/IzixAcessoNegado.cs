/*
 * IzixException subtype for denied access, carrying only an error message.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class IzixAcessoNegado : IzixException
    {
        public IzixAcessoNegado(string msgErro) : base(msgErro) { }
    }
}
