/*
 * Cart record with four int values and a checksum string.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoCarrinhoTO
    {
        private int carrinhoId;

        public int carrinhoID
        {
            get { return carrinhoId; }
            set { carrinhoId = value; }
        }

        /// <summary>
        /// The property tara is backed by the field cartucho. Serializers and callers see only the
        /// name tara.
        /// </summary>
        private int cartucho;

        public int tara
        {
            get { return cartucho; }
            set { cartucho = value; }
        }

        private int lojaId;

        public int loja
        {
            get { return lojaId; }
            set { lojaId = value; }
        }

        /// <summary>
        /// The public names loja and assinatura differ from their backing fields lojaId and
        /// assinaturaId.
        /// </summary>
        private int assinaturaId;

        public int assinatura
        {
            get { return assinaturaId; }
            set { assinaturaId = value; }
        }

        /// <summary>
        /// Exposed as checksum over the field cheksum. Nothing here computes or verifies it.
        /// </summary>
        private string cheksum;

        public string checksum
        {
            get { return cheksum; }
            set { cheksum = value; }
        }
    }
}
