/*
 * Holds a reply as raw character fields: char arrays for the licences and the message, and single
 * chars for the return, type and control codes. Arrays start null and single chars start as '\0';
 * Util.ConverteInteiro can turn such arrays into integers, reading '\0' as '0'.
 */
namespace talnevan.lmp.comuns.TOs
{
    public class RetornoLicencasServerHK
    {
        public RetornoLicencasServerHK()
        {
        }

        private char[] _Licencas;
        public char[] Licencas
        {
            get { return _Licencas; }
            set { _Licencas = value; }
        }

        private char _Retorno;
        public char Retorno
        {
            get { return _Retorno; }
            set { _Retorno = value; }
        }

        private char _Tipo;
        public char Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        private char _Controle;
        public char Controle
        {
            get { return _Controle; }
            set { _Controle = value; }
        }

        private char[] _Mensagem;
        public char[] Mensagem
        {
            get { return _Mensagem; }
            set { _Mensagem = value; }
        }
        
    }
}
