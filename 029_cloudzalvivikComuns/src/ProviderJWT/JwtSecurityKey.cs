/*
 * Builds a symmetric token-signing key from a secret string, using the string's ASCII bytes.
 */
using Microsoft.IdentityModel.Tokens;
using System.Text;

namespace cloud.zalvivik.comuns.ProviderJWT
{
    public class JwtSecurityKey
    {
        public static SymmetricSecurityKey Create(string secret)
        {
            return new SymmetricSecurityKey(Encoding.ASCII.GetBytes(secret));
        }
    }
}
