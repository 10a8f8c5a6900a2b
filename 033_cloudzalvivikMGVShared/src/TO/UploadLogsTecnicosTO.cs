/*
 * Pairs an Assinatura number with a raw byte array, Arquivo, which stays null until assigned.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class UploadLogsTecnicosTO
    {
        public UploadLogsTecnicosTO()
        {
        }

        private int _assinatura;

        private byte[] _arquivo;

        public int Assinatura { get => _assinatura; set => _assinatura = value; }
        public byte[] Arquivo { get => _arquivo; set => _arquivo = value; }
    }
}
