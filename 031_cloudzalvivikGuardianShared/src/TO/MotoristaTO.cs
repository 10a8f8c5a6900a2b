/*
 * Driver data as three strings: name, Cpf and Foto. No setter checks format or length, and all
 * three stay null until assigned.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class MotoristaTO
    {
        private string nomeField;

        private string cpfField;

        private string fotoField;

        public string Nome
        {
            get
            {
                return this.nomeField;
            }
            set
            {
                this.nomeField = value;
            }
        }

        public string Cpf
        {
            get
            {
                return this.cpfField;
            }
            set
            {
                this.cpfField = value;
            }
        }

        public string Foto
        {
            get
            {
                return this.fotoField;
            }
            set
            {
                this.fotoField = value;
            }
        }
    }
}
