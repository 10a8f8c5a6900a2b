/*
 * Contract for user business logic. It holds a current user object and profile list, imports data
 * rows, and queries or updates login-related state such as password, last access, lockout, attempt
 * count and security policies.
 */
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IUsuarioNegocio : IAbstractNegocio
    {
        UsuarioTO FUsuarioTO
        {
            get;
            set;
        }

        List<PerfilUsuarioTO> FListaPerfisUsuario
        {
            get;
            set;
        }

        void ImportaDataRow(DataRow dados);

        UsuarioTO ValorPadrao();

        void AtualizaSenhaUsuario(string senha);

        void AtualizaDataUltimoAcesso();

        UsuarioTO ConsultaUsuarioPorLogin(string login);

        int? ConsultaPoliticaSegurancaUsuarioPorCodigo(int codigo);

        PoliticaSegurancaUserTO ConsultaPoliticasUsuarioLogado(string login);

        void BloqueaUsuario(string motivoBloqueio);

        void AtualizaContadorTentativas(int quantidade);

        int QuantidadeUsuarioPorPerfil(string perfilCodigo);
        
        bool ExistePerfilRelacionado(string perfilCodigo, string login);

        /// <summary>
        /// Reports the outcome through the returned bool and hands back the matching users through
        /// the out parameter.
        /// </summary>
        bool SelecionaTOsPelaPoliticaDeSeguranca(string codigoDaPoliticaDeSeguranca, out IEnumerable<UsuarioTO> usuarios);
    }
}
