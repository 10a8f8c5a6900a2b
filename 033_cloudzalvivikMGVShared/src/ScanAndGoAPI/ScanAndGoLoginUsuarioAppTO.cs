/*
 * Groups two strings, Email and Senha, into one request object.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoLoginUsuarioAppTO
    {
        public string Email { get; set; }

        public string Senha { get; set; }
    }
}
