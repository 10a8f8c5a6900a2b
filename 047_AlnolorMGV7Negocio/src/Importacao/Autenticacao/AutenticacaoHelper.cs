/*
 * Decides whether a login may call a named API endpoint and then whether it may act on a given
 * store code. PossuiAcessoEndpoint reads the current security policy and system configuration; if
 * either disables access control, it allows everything and reports the store-validation kind
 * Nenhuma. Otherwise it maps the endpoint name to an AcessoAPIsEnum member, takes that member's
 * validation kind, and requires a profile grant only for members marked Permissionavel. That kind
 * is the input of PossuiAcessoLoja, which checks the store code against the user's profile store
 * grants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using static Alnolor.Componentes.Metodos;

namespace Alnolor.MGV7.Negocio.Importacao.Autenticacao
{
    /// <summary>
    /// Possui métodos para helper de autenticação.
    /// </summary>
    public static class AutenticacaoHelper
    {
        #region Métodos Publicos

        /// <summary>
        /// Realiza a validação do usuário no endpoint informado, caso a validação não atenda a política de segurança a variavel
        /// <paramref name="validacaoLoja"/> retornará o dado de validação do endpoint.
        /// </summary>
        /// <param name="usuario">Login do usuário autenticado.</param>
        /// <param name="endpoint">Endpoint que será validado.</param>
        /// <param name="validacaoLoja">Variavel que identifica o tratamento que será realizado na inserção da loja.</param>
        /// <returns>TRUE - Acesso permitido | FALSE - Acesso Bloqueado</returns>
        public static bool PossuiAcessoEndpoint(string usuario, string endpoint, out TipoValidacaoLojaEnum validacaoLoja)
        {
            // Set before any early return so the out value is always defined; it stays Nenhuma
            // when access control is off or the endpoint is unknown.
            validacaoLoja = TipoValidacaoLojaEnum.Nenhuma;

            // The policy is loaded and the configuration read through Primeiro before their flags
            // are checked, and both objects are disposed before the user lookup starts.
            using (PoliticaSegurancaNegocio politicaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            using (ConfiguracaoSistemaNegocio sistemaNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                politicaNegocio.CarregaPoliticaSegurancaAtual();
                sistemaNegocio.Primeiro();

                // Access control applies only when both the policy and the configuration enable
                // it; if either is off, every endpoint is allowed, even for an empty login.
                if (!politicaNegocio.FPoliticaSegurancaTO.UtilizaControleAcesso ||
                    !sistemaNegocio.UtilizaPerfilControleAcesso)
                    return true;
            }

            if (!String.IsNullOrEmpty(usuario) && !String.IsNullOrEmpty(endpoint))
            {
                using (UsuarioNegocio usuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                using (AcessosAPIPerfilNegocio perfilNegocio = new AcessosAPIPerfilNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    usuarioNegocio.ConsultaUsuarioPorLogin(usuario);

                    // These are the API access codes granted to the user's profile, compared below
                    // with the numeric value of the parsed enum member.
                    List<int> listaAcessosAPIPerfil = 
                        perfilNegocio.SelecionaCodigoAcessosAPIPorPerfil(Convert.ToInt32(usuarioNegocio.Codigo));

                    AcessoAPIsEnum acessoEnum;

                    // Matching ignores letter case; an endpoint name that matches no member skips
                    // the checks and ends in denial.
                    if (Enum.TryParse(endpoint, ignoreCase: true, out acessoEnum))
                    {
                        int codigoAcesso = Convert.ToInt32(acessoEnum);

                        // The validation kind is reported even when the permission check below
                        // denies access, so the caller sees it either way.
                        validacaoLoja = ValidaLojaAttribute.GetTipoValidacaoLoja(acessoEnum);

                        var memberInfo = typeof(AcessoAPIsEnum).GetMember(acessoEnum.ToString()).FirstOrDefault();

                        // Only members carrying PermissionavelAttribute need a profile grant;
                        // unmarked members are open to any user who gets this far.
                        if (memberInfo != null &&
                            memberInfo.IsDefined(typeof(PermissionavelAttribute)))
                        {                            
                            bool possuiPermissao = listaAcessosAPIPerfil.Contains(codigoAcesso);

                            if (possuiPermissao)
                                return true;
                            else
                                return false;
                        }
                        else
                            return true;
                    }
                }
            }

            // Reached when the login or endpoint is empty or the endpoint names no enum member.
            return false;
        }

        /// <summary>
        /// Verifica se o usuário possui acesso à loja informada.
        /// </summary>
        /// <param name="usuario">Login do usuário autenticado.</param>
        /// <param name="codigoLoja">Código da loja informada.</param>
        /// <param name="validacaoLoja">Tipo de validação de loja.</param>
        public static bool PossuiAcessoLoja(string usuario, string codigoLoja, TipoValidacaoLojaEnum validacaoLoja)
        {
            // Nenhuma, which PossuiAcessoEndpoint reports when access control is off, or an empty
            // store code means no store restriction applies.
            if (validacaoLoja == TipoValidacaoLojaEnum.Nenhuma ||
                String.IsNullOrEmpty(codigoLoja))
                return true;
            
            using (UsuarioNegocio usuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            using (AcessosPerfilLojaNegocio perfilLojaNegocio = new AcessosPerfilLojaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                usuarioNegocio.ConsultaUsuarioPorLogin(usuario);
                int codigoUsuario = TryConvert(usuarioNegocio.Codigo, 0);

                List<AcessosPerfilLojaTO> listaAcessosPerfilLoja = 
                    perfilLojaNegocio.SelecionaAcessoLojaPorUsuario(codigoUsuario);                

                // A user code of zero or below skips both store checks and ends in denial.
                if (codigoUsuario > 0)
                {
                    // For this kind, any profile grant whose code equals the requested code is
                    // enough.
                    if (validacaoLoja == TipoValidacaoLojaEnum.LojaUsuarioLogado)
                        return listaAcessosPerfilLoja.Any(loja => loja.Codigo == codigoLoja);
                    else if (validacaoLoja == TipoValidacaoLojaEnum.LojaDiferenteUsuarioLogado)
                    {
                        LojaNegocio lojaNegocio = new LojaNegocio();
                        // A grant counts for this kind only if its store also appears in this list
                        // loaded from the database.
                        List<LojaTO> lojas = lojaNegocio.SelecionaLojasNoBD(false, false, true);
                               foreach (var acessoLoja in listaAcessosPerfilLoja)
                               {
                                   // The grant's store code is converted to text and compared with
                                   // the requested code, and that store must also be in the loaded
                                   // list.
                                   if (Convert.ToString(acessoLoja.Loja.Codigo) == codigoLoja &&
                                       lojas.Any(loja => loja.Codigo == acessoLoja.Loja.Codigo))
                                       return true;
                               }
                    }
                }
            }

            // Reached for an unknown user, when no grant matches, and for any validation kind
            // other than the two handled above.
            return false;
        }
        #endregion
    }
}
