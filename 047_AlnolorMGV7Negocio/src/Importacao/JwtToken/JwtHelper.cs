/*
 * Issues and checks HS256 JWTs for remote loading. The signing key contains a GUID made when the
 * class is first used, so tokens verify only in the same running process and stop verifying after
 * a restart. GeraToken calls VerificaUtilizacaoWebService with the login before it builds the
 * claims. ValidaToken decodes the token, checks endpoint and store access, then checks expiry.
 */
using Jose;
using System;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao.Autenticacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao.JwtToken
{
    public static class JwtHelper
    {
        private static readonly string SECRET_TOKEN_KEY = $"MGV_7_{Guid.NewGuid().ToString()}";

        /// <summary>
        /// Expiry is stored as local DateTime ticks, not seconds, and ValidaToken compares it with
        /// DateTime.Now.Ticks.
        /// </summary>
        private const int TOKEN_EXPIRATION_MINUTES = 30;

        public static string GeraToken(string usuario, string senha, out TokenModel generatedToken)
        {
            using (AcessoSistemaNegocio negocio = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                negocio.Login = usuario;
                negocio.Senha = senha;
                negocio.VerificaUtilizacaoWebService();

                generatedToken = new TokenModel()
                {
                    PossuiPermissaoParaComunicarGateway = true,
                    Usuario = usuario,
                    Exp = DateTime.Now.AddMinutes(TOKEN_EXPIRATION_MINUTES).Ticks,
                    IssuedAt = DateTime.Now.Ticks,
                    Issuer = "MGV 7 - Carga Remota"
                };

                return JWT.Encode(generatedToken, System.Text.Encoding.UTF8.GetBytes(SECRET_TOKEN_KEY), JwsAlgorithm.HS256);
            }
        }

        /// <summary>
        /// Any exception, including a bad signature or a malformed token, gives false. The endpoint
        /// check returns the TipoValidacaoLoja that the store check then uses.
        /// </summary>
        public static bool ValidaToken(string token, string endpoint, string loja)
        {
            try
            {
                TokenModel tokenDecoded = JWT.Decode<TokenModel>(token, System.Text.Encoding.UTF8.GetBytes(SECRET_TOKEN_KEY), JwsAlgorithm.HS256);
                if (!AutenticacaoHelper.PossuiAcessoEndpoint(tokenDecoded.Usuario, endpoint, out TipoValidacaoLojaEnum TipoValidacaoLoja))
                    return false;

                if (!AutenticacaoHelper.PossuiAcessoLoja(tokenDecoded.Usuario, loja, TipoValidacaoLoja))
                    return false;

                // A token issued at time T passes until DateTime.Now reaches T plus 30 minutes,
                // and only if the permission claim is true.
                return tokenDecoded.Exp > DateTime.Now.Ticks && tokenDecoded.PossuiPermissaoParaComunicarGateway;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Has no catch and no expiry check: a token that does not verify throws to the caller, and
        /// an expired but validly signed token still returns its user.
        /// </summary>
        public static string ObtemUsuario(string token)
        {
            TokenModel tokenDecoded = JWT.Decode<TokenModel>(token, System.Text.Encoding.UTF8.GetBytes(SECRET_TOKEN_KEY), JwsAlgorithm.HS256);
            return tokenDecoded.Usuario;
        }
    }
}
