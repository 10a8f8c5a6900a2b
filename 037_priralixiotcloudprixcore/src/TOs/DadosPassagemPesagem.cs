/*
 * Holds a pass number, a gross weight and an IdPunitiva value, each behind a property with no
 * validation.
 */
using cloud.zalvivik.comuns.portable.TO;

namespace priralix.iot.cloud.prix.core.TOs
{
    public class DadosPassagemPesagem
    {
        #region Fields

        private int numeroPassagem;

        /// <summary>
        /// PesoBruto is a float, so only about seven significant digits survive; 16777217, for
        /// example, is stored as 16777216. Decimal weights used elsewhere must be cast explicitly
        /// to or from it.
        /// </summary>
        private float pesoBruto;

        private int idPunitiva;

        #endregion Fields

        #region Constructors

        public DadosPassagemPesagem()
        { }

        #endregion Constructors

        #region Properties

        public int NumeroPassagem
        {
            get
            {
                return numeroPassagem;
            }

            set
            {
                numeroPassagem = value;
            }
        }

        public float PesoBruto
        {
            get
            {
                return pesoBruto;
            }

            set
            {
                pesoBruto = value;
            }
        }

        public int IdPunitiva
        {
            get
            {
                return idPunitiva;
            }

            set
            {
                idPunitiva = value;
            }
        }

        #endregion Properties
    }
}
