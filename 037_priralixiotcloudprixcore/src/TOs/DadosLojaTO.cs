/*
 * Pairs an Assinatura number with a store code, set together through the only constructor.
 */
namespace priralix.iot.cloud.prix.core.TOs
{
    public class DadosLojaTO
    {
        #region Fields

        private int _assinatura;

        private int _codLoja;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// There is no parameterless constructor, so both values must be supplied at creation: new
        /// DadosLojaTO(5, 12) gives Assinatura 5 and CodLoja 12. The public setters still allow
        /// later changes.
        /// </summary>
        public DadosLojaTO(int assinatura, int codLoja)
        {
            Assinatura = assinatura;
            CodLoja = codLoja;
        }

        #endregion Constructors

        #region Properties

        public int Assinatura
        {
            get
            {
                return _assinatura;
            }

            set
            {
                _assinatura = value;
            }
        }

        public int CodLoja
        {
            get
            {
                return _codLoja;
            }

            set
            {
                _codLoja = value;
            }
        }

        #endregion Properties
    }
}
