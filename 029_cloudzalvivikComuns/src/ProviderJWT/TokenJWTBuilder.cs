using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using talnevan.standard.componentes;
using cloud.zalvivik.comuns.TO;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.ProviderJWT
{
	public class TokenJWT
	{
		private JwtSecurityToken validToken;

		internal TokenJWT(JwtSecurityToken validToken)
		{
			this.validToken = validToken;
		}

		/// <summary>
		/// ValidTo is in UTC, matching the UtcNow-based expiry set in Builder.
		/// </summary>
		public DateTime ValidTo => validToken.ValidTo;

		/// <summary>
		/// The token is serialized again on every read. The result is the same because the token is
		/// already built.
		/// </summary>
		public string value => new JwtSecurityTokenHandler().WriteToken(validToken);
	}

	public class TokenJWTBuilder
	{
		private SecurityKey securityKey = null;
		/// <summary>
		/// Static, so one secret is shared by every instance in the process. All
		/// GeraToken/GerarToken methods read it, and it must be set through SetGlobalSecurityKey
		/// first.
		/// </summary>
		private static string securitySecret = null;
		private string subject = "";
		private string issuer = "";
		private string audience = "";
		private Dictionary<string, string> claims = new Dictionary<string, string>();
		/// <summary>
		/// Used when AddExpiry is not called: tokens last 5 minutes.
		/// </summary>
		private int expiryInMinutes = 5;

		public TokenJWTBuilder()
		{
		}

		/// <summary>
		/// Opcionalmente, setta a senha padrão das APIs, caso o sistema rode sempre com a mesma senha
		/// </summary>
		/// <param name="key"></param>
		public static void SetGlobalSecurityKey(string key)
		{
			securitySecret = key;
		}

		/// <summary>
		/// Caso a senha seja definida pelo SetGlobalSecurityKey, obtém a senha cadastrada
		/// </summary>
		/// <returns></returns>
		public static string GetGlobalSecurityKey()
		{
			return securitySecret;
		}

		public TokenJWTBuilder AddSecurityKey(SecurityKey securityKey)
		{
			this.securityKey = securityKey;
			return this;
		}

		public TokenJWTBuilder AddSubject(string subject)
		{
			this.subject = subject;
			return this;
		}

		public TokenJWTBuilder AddIssuer(string issuer)
		{
			this.issuer = issuer;
			return this;
		}

		public TokenJWTBuilder AddAudience(string audience)
		{
			this.audience = audience;
			return this;
		}

		public TokenJWTBuilder AddClaim(string type, string value)
		{
			// Dictionary.Add throws ArgumentException on a claim type that was already added.
			// AddClaims overwrites instead.
			this.claims.Add(type, value);
			return this;
		}

		public TokenJWTBuilder AddClaims(Dictionary<string, string> claims)
		{
			foreach (var item in claims)
			{
				this.claims[item.Key] = item.Value;
			}
			return this;
		}

		public TokenJWTBuilder AddExpiry(int expiryInMinutes)
		{
			this.expiryInMinutes = expiryInMinutes;
			return this;
		}

		public TokenJWT Builder()
		{
			EnsureArguments();

			var claims = new[]
			{
				new Claim(JwtRegisteredClaimNames.Sub, this.subject),
				new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString())
			}.Union(this.claims.Select(item => new Claim(item.Key, item.Value)));

            // HMAC-SHA256 uses the same symmetric key for signing and verifying, so any verifier
            // needs this same secret.
            var credentials = new SigningCredentials(this.securityKey, SecurityAlgorithms.HmacSha256Signature);

            var token = new JwtSecurityToken(
				issuer: this.issuer,
				audience: this.audience,
				claims: claims,
				notBefore: null,   // sem data que valide o inicio
				expires: DateTime.UtcNow.AddMinutes(this.expiryInMinutes),
				signingCredentials: credentials);

			return new TokenJWT(token);
		}

		/// <summary>
		/// Empty strings are rejected just like null, and both raise ArgumentNullException.
		/// </summary>
		private void EnsureArguments()
		{
			if (this.securityKey == null)
			{
				throw new ArgumentNullException(nameof(this.securityKey));
			}
			if (string.IsNullOrEmpty(this.subject))
			{
				throw new ArgumentNullException(nameof(this.subject));
			}
			if (string.IsNullOrEmpty(this.issuer))
			{
				throw new ArgumentNullException(nameof(this.issuer));
			}
			if (string.IsNullOrEmpty(this.audience))
			{
				throw new ArgumentNullException(nameof(this.audience));
			}
		}

		/// <summary>
		/// Gera o token JWT para ser usado nas APIs. O token possui validação de 60 minutos
		/// </summary>
		/// <returns>Token de login das APIs</returns>
		public string GeraToken()
		{
			// This uses a new builder, so any key, claims or expiry set on this instance are
			// ignored.
			var tokenJWT = new ProviderJWT.TokenJWTBuilder()
				.AddSecurityKey(JwtSecurityKey.Create(TokenJWTBuilder.securitySecret))
				.AddSubject("vrxGestConfigur")
				.AddIssuer("api-auth.example")
				.AddAudience("api-auth.example")
				.AddClaim("MembershipId", "111")
				.AddExpiry(60)
				.Builder();

			return tokenJWT.value;
		}

        /// <summary>
        /// Gera o token JWT para ser usado nas APIs a partir do email. O token possui validação de 60 minutos
        /// </summary>
        /// <param name="email"></param>
        /// <returns>Token de login das APIs</returns>
        public string GeraToken(string email)
		{
			// A null email makes the Claim constructor throw ArgumentNullException.
			var tokenJWT = new ProviderJWT.TokenJWTBuilder()
				.AddSecurityKey(JwtSecurityKey.Create(TokenJWTBuilder.securitySecret))
				.AddSubject("vrxGestConfigur")
				.AddIssuer("api-auth.example")
				.AddAudience("api-auth.example")
				.AddClaim("MembershipId", "111")
				.AddClaim("EMAIL", email)
				.AddExpiry(60)
				.Builder();

			return tokenJWT.value;
		}

        /// <summary>
        /// Gera o token JWT para ser usado nas APIs a partir do email, da assinatura e do identificador do cliente. O token possui validação de 60 minutos
        /// </summary>
        /// <param name="email"></param>
        /// <param name="assinatura"></param>
        /// <returns>Token de login das APIs</returns>
        public string GeraToken(string email, string assinatura)
        {
            var tokenJWT = new ProviderJWT.TokenJWTBuilder()
				.AddSecurityKey(JwtSecurityKey.Create(TokenJWTBuilder.securitySecret))
				.AddSubject("vrxGestConfigur")
				.AddIssuer("api-auth.example")
				.AddAudience("api-auth.example")
				.AddClaim("MembershipId", "111")
				.AddClaim("EMAIL", email)
				.AddClaim("CustomerID", assinatura)
				.AddExpiry(60)
				.Builder();

			return tokenJWT.value;
		}

		/// <summary>
		/// Gera o token JWT para ser usado nas APIs dos devices envolvidos.
		/// </summary>
		/// <param name="assinatura"></param>
		/// <returns>Token assinado utilizado para autenticação no WebService.</returns>
		public string GerarTokenDispositivoMGV(string assinatura, int loja, int endereco, String deviceID, String sharedKey)
        {
            var tokenJWT = new ProviderJWT.TokenJWTBuilder()
				.AddSecurityKey(JwtSecurityKey.Create(TokenJWTBuilder.securitySecret))
				.AddSubject("vrxGestConfigur")
				.AddIssuer("store-devices.example")
				.AddAudience("store-devices.example")
				.AddClaim("DeviceID", deviceID)
				.AddClaim("SharedKey", sharedKey)
				.AddClaim("CustomerID", assinatura)
				.AddClaim("Loja", loja.ToString())
				.AddClaim("Endereco", endereco.ToString())
				.AddExpiry(60)
				.Builder();

			return tokenJWT.value;
		}


		/// <summary>
		/// Gera o token JWT para ser usado nas APIs dos devices envolvidos.
		/// </summary>
		/// <param name="assinatura"></param>
		/// <returns>Token assinado utilizado para autenticação no WebService.</returns>
		public string GerarTokenDispositivoIndustria(string assinatura, String deviceID, String sharedKey)
		{
			var tokenJWT = new ProviderJWT.TokenJWTBuilder()
				.AddSecurityKey(JwtSecurityKey.Create(TokenJWTBuilder.securitySecret))
				.AddSubject("vrxGestConfigur")
				.AddIssuer("industry-devices.example")
				.AddAudience("industry-devices.example")
				.AddClaim("DeviceID", deviceID)
				.AddClaim("SharedKey", sharedKey)
				.AddClaim("CustomerID", assinatura)
				.AddExpiry(60)
				.Builder();

			return tokenJWT.value;
		}



		/// <summary>
		/// Gera o token JWT para ser usado nas APIs de dispositivonvolvidos no OMNI a partir do id do device, da chave do device e da assinatura.
		/// </summary>
		/// <param name="assinatura"></param>
		/// <returns>Token de login das APIs</returns>
		public string GerarTokenDispositivo(string idDispositivo, string chaveDispositivo, string idAssinatura)
		{
			var tokenJWT = new ProviderJWT.TokenJWTBuilder()
				.AddSecurityKey(JwtSecurityKey.Create(TokenJWTBuilder.securitySecret))
				.AddSubject("vrxGestConfigur")
				.AddIssuer("api-auth.example")
				.AddAudience("api-auth.example")
				.AddClaim("MembershipId", "111")
				.AddClaim("DeviceID", idDispositivo)
				.AddClaim("SharedKey", chaveDispositivo)
				.AddClaim("CustomerID", idAssinatura)
				.AddExpiry(60)
				.Builder();

			return tokenJWT.value;
		}


		/// <summary>
		/// Gera o token JWT para ser usado nas APIs a partir do email, do perfil de acesso e do id do usuário. O token possui validação de 720 minutos
		/// </summary>
		/// <param name="email"></param>
		/// <param name="perfilAcessoDoUsuario"></param>
		/// <param name="idUsuario"></param>
		/// <returns>Token de login das APIs</returns>
		public string GeraTokenIzix(string email, List<PerfilAcessoTO> perfilAcessoDoUsuario, int idUsuario)
		{
			var tokenJWT = new ProviderJWT.TokenJWTBuilder()
				.AddSecurityKey(JwtSecurityKey.Create(TokenJWTBuilder.securitySecret))
				.AddSubject("vrxGestConfigur")
				.AddIssuer("api-auth.example")
				.AddAudience("api-auth.example")
				.AddClaim("MembershipId", "111")
				.AddClaim("EMAIL", email)
				.AddClaim("PERFIL_ACESSO", Newtonsoft.Json.JsonConvert.SerializeObject(perfilAcessoDoUsuario))
				.AddClaim("USUARIO_ID", idUsuario.ToString())
				.AddExpiry(720)
				.Builder();

			return tokenJWT.value;
		}
	}
}
