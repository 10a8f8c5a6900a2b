/*
 * Five raw char-array fields, reached from InfoHK through its InfoUpdateMGV property. Dates and
 * state are stored as characters, not as DateTime or numbers, so readers convert them themselves.
 */
namespace cloud.zalvivik.LMP.Shared.TO
{
    public class InfoUpdateMGV
    {
        private char[] _DadosBalanca;
        /// <summary>
        /// Kept as chars, like UltimaDataUtilizacao. No length or format is enforced here, so
        /// turning it into a date happens outside this class.
        /// </summary>
        private char[] _DataExpiracao;
        private char[] _Estado;
        private char[] _UltimaDataUtilizacao;
        private char[] _ErroUtilizacao;

        public char[] DadosBalanca
        {
            get
            {
                return _DadosBalanca;
            }

            set
            {
                _DadosBalanca = value;
            }
        }

        public char[] DataExpiracao
        {
            get
            {
                return _DataExpiracao;
            }

            set
            {
                _DataExpiracao = value;
            }
        }

        public char[] Estado
        {
            get
            {
                return _Estado;
            }

            set
            {
                _Estado = value;
            }
        }

        public char[] UltimaDataUtilizacao
        {
            get
            {
                return _UltimaDataUtilizacao;
            }

            set
            {
                _UltimaDataUtilizacao = value;
            }
        }

        public char[] ErroUtilizacao
        {
            get
            {
                return _ErroUtilizacao;
            }

            set
            {
                _ErroUtilizacao = value;
            }
        }
    }
}
