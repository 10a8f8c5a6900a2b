/*
 * Bundles a store number, a scale address, a serial number, a communication configuration, an
 * Assinatura number and a version string. Each value sits behind a property with no checks.
 */
namespace priralix.iot.cloud.prix.core.TOs
{
    public class RequsicaoAttAutomaticaFirmwareTO
    {
        #region Fields

        private int numeroLoja;

        private int enderecoBalanca;

        private string numeroSerie;

        /// <summary>
        /// The communication configuration is a plain int with no enforced range, and 0 is both the
        /// default and a possible real value.
        /// </summary>
        private int configuracaoComunicacao;

        private int assinatura;

        /// <summary>
        /// The field databaseVersion is exposed under the property name DMP_Atual, so reflection
        /// and name-based mapping see DMP_Atual. Renaming the field changes nothing outside;
        /// renaming the property does.
        /// </summary>
        private string databaseVersion;

        #endregion Fields

        #region Constructors

        public RequsicaoAttAutomaticaFirmwareTO()
        {
        }

        #endregion Constructors

        #region Properties

        public int NumeroLoja
        {
            get
            {
                return numeroLoja;
            }

            set
            {
                numeroLoja = value;
            }
        }

        public int EnderecoBalanca
        {
            get
            {
                return enderecoBalanca;
            }

            set
            {
                enderecoBalanca = value;
            }
        }

        public string NumeroSerie
        {
            get
            {
                return numeroSerie;
            }

            set
            {
                numeroSerie = value;
            }
        }

        public int ConfiguracaoComunicacao
        {
            get
            {
                return configuracaoComunicacao;
            }

            set
            {
                configuracaoComunicacao = value;
            }
        }

        public int Assinatura
        {
            get
            {
                return assinatura;
            }

            set
            {
                assinatura = value;
            }
        }

        public string DMP_Atual
        {
            get
            {
                return databaseVersion;
            }

            set
            {
                databaseVersion = value;
            }
        }

        #endregion Properties
    }
}
