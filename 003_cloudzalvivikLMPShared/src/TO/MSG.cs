/*
 * Message block reached through InfoHK.MSG: four char-array fields with no checks. TipoHK appears
 * both here and directly on InfoHK, and nothing here keeps the two equal.
 */
namespace cloud.zalvivik.LMP.Shared.TO
{
    public class MSG
    {
        private char[] _TipoHK;
        private char[] _Autenticada;
        /// <summary>
        /// Sits beside InfoHK.CKS, but no code here links the two.
        /// </summary>
        private char[] _CKSAnterior;
        private char[] _Reservado;

        public char[] TipoHK
        {
            get
            {
                return _TipoHK;
            }

            set
            {
                _TipoHK = value;
            }
        }

        public char[] Autenticada
        {
            get
            {
                return _Autenticada;
            }

            set
            {
                _Autenticada = value;
            }
        }

        public char[] CKSAnterior
        {
            get
            {
                return _CKSAnterior;
            }

            set
            {
                _CKSAnterior = value;
            }
        }

        public char[] Reservado
        {
            get
            {
                return _Reservado;
            }

            set
            {
                _Reservado = value;
            }
        }
    }
}
