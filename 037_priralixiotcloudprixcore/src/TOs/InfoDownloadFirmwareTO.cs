/*
 * Describes a firmware download for one EnumProdutoTALNEVAN product: a specific and a current
 * version, a subscription id and a MAC address. Two flags control forcing the version and creating
 * a version TXT file.
 */
using priralix.iot.cloud.prix.core.Enums;

namespace priralix.iot.cloud.prix.core.TOs
{
    public class InfoDownloadFirmwareTO
    {
        #region Fields

        private EnumProdutoTALNEVAN produto;

        /// <summary>
        /// Both version values are strings with no format check, and null means unset. Ordinal
        /// string comparison is not numeric, so "1.10" sorts before "1.9".
        /// </summary>
        private string versaoEspecifica;

        private bool criaArquivoVersaoTXT;

        private string versaoAtual;

        /// <summary>
        /// The explicit false matches the bool default, so ForcarVersao is off on every new
        /// instance until a caller sets it. CriaArquivoVersaoTXT starts false the same way.
        /// </summary>
        private bool forcarVersao = false;

        private int idAssinatura;

        /// <summary>
        /// MacAddress is a string here, matching GeracaoDispositivoParams and unlike the long in
        /// DadosSolicitacaoMacAddress.
        /// </summary>
        private string macAddress;

        #endregion Fields

        #region Constructors

        public InfoDownloadFirmwareTO()
        {
        }

        #endregion Constructors

        #region Properties

        public EnumProdutoTALNEVAN Produto
        {
            get
            {
                return produto;
            }

            set
            {
                produto = value;
            }
        }

        public string VersaoEspecifica
        {
            get
            {
                return versaoEspecifica;
            }

            set
            {
                versaoEspecifica = value;
            }
        }

        public bool CriaArquivoVersaoTXT
        {
            get
            {
                return criaArquivoVersaoTXT;
            }

            set
            {
                criaArquivoVersaoTXT = value;
            }
        }

        public string VersaoAtual
        {
            get
            {
                return versaoAtual;
            }

            set
            {
                versaoAtual = value;
            }
        }

        public bool ForcarVersao
        {
            get
            {
                return forcarVersao;
            }

            set
            {
                forcarVersao = value;
            }
        }

        public int IdAssinatura
        {
            get
            {
                return idAssinatura;
            }

            set
            {
                idAssinatura = value;
            }
        }

        public string MacAddress
        {
            get
            {
                return macAddress;
            }

            set
            {
                macAddress = value;
            }
        }

        #endregion Properties
    }
}
