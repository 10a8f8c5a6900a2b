/*
 * Contract for HMAC hashing, hash signature checks, plain hashing, and an encoding step that
 * returns a key and a signature through out parameters.
 */
namespace cloud.zalvivik.comuns.portable.Security
{
    public interface ISecurityTALNEVAN
    {
        byte[] ObtemHashHMAC(byte[] chave, byte[] mensagem);
        bool VerificaHash(byte[] publicKey, byte[] hash, byte[] signature);
        void CodificaInformacao(bool assinaturaDefinida, byte[] ChavePublica, out byte[] chaveSaida, byte[] hash, out byte[] assinaturaSaida);
        byte[] GeraHash(byte[] data);
    }
}
