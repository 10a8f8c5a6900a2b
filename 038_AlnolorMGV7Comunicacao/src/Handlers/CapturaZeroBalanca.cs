namespace Alnolor.MGV7.Comunicacao.Handlers
{
    /// <summary>
    /// Parametro passado no evento OnCaptura da Balanca
    /// </summary>
    public class CapturaZeroBalanca
    {

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public CapturaZeroBalanca()
        {

        }

        /// <summary>
        /// Payload of the scale's OnCaptura event: the scale code and the decimal value read.
        /// </summary>
        int _balanca;

        /// <summary>
        /// Codigo da Balanca
        /// </summary>
        public int Balanca
        {
            get
            {
                return _balanca;
            }
            set
            {
                _balanca = value;
            }
        }


        /// <summary>
        /// The field name differs from the property name ValorCaptura; use the property name for
        /// lookups by name.
        /// </summary>
        decimal _valorCapturado;

        /// <summary>
        /// Valor capturado
        /// </summary>
        public decimal ValorCaptura
        {
            get
            {
                return _valorCapturado;
            }
            set
            {
                _valorCapturado = value;
            }
        }
    }
}
