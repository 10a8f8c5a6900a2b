/*
 * Declares login and access handling on top of IAbstractNegocio, with Login and Senha state and a
 * password check against a UsuarioTO.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAcessoSistemaNegocio : IAbstractNegocio
    {
        string Login { get; set; }
        string Senha { get; set; }

        void AcessoSistema();
        void VerificaUtilizacaoWebService();
        /// <summary>
        /// The three DefiniAcessoUsuario forms are separate overloads, not optional parameters, so
        /// an implementer must provide all of them.
        /// </summary>
        void DefiniAcessoUsuario(int codigoUsuario, string login);
        void DefiniAcessoUsuario(int codigoUsuario, string login, bool preencheUltimoAcesso);
        void DefiniAcessoUsuario(string login);
        bool VerificaSenha(string login, string senha, TOs.UsuarioTO usuario);
        bool ControleAcessoDesativado();
    }
}
