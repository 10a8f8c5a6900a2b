/*
 * INegocio contract plus a lookup by login and a parameterless BloqueaUsuario operation.
 */
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio
{
    public interface IUsuarioNegocio : INegocio
    {
        UsuarioTO ConsultaUsuarioPorLogin(string login);

        void BloqueaUsuario();
    }
}
