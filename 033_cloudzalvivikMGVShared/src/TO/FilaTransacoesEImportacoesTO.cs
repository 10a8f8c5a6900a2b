/*
 * Holds three integers, Numero1, Numero2 and Status, with no validation. All three start at zero,
 * and this class gives no meaning to their values.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FilaTransacoesEImportacoesTO
    {
        private int fNumero1;
        private int fNumero2;
        private int fStatus;

        public FilaTransacoesEImportacoesTO()
        {
        }

        public int Numero1
        {
            get => fNumero1;
            set => fNumero1 = value;
        }

        public int Numero2
        {
            get => fNumero2;
            set => fNumero2 = value;
        }

        public int Status
        {
            get => fStatus;
            set => fStatus = value;
        }
    }
}
