/*
 * Holds local and cloud version data for one EnumProdutoTALNEVAN product. This covers version ids
 * and texts, CRC strings for the software and its dependencies, dependency data as JSON text, and
 * a SolicitacaoFirmwareCloud flag. Every property only stores and returns its field.
 */
using priralix.iot.cloud.prix.core.Enums;

namespace priralix.iot.cloud.prix.core.TOs
{
    public class InfoVersaoSoftwareTO
    {
        #region Fields

        private EnumProdutoTALNEVAN produto;

        /// <summary>
        /// Versions appear both as ids (IdVersaoLocal, VersaoSoftwareId) and as text (VersaoLocal,
        /// VersaoCloud). Nothing here keeps an id and its text consistent.
        /// </summary>
        private int idVersaoLocal;

        private string versaoLocal;

        /// <summary>
        /// Version text is not compared anywhere here. If it is compared as strings, "10.0" orders
        /// before "9.0" ordinally, so an ordering needs numeric parsing.
        /// </summary>
        private string versaoCloud;

        private int versaoSoftwareId;

        private string cRC_Software;

        private string dependencias_CRC;

        /// <summary>
        /// Dependencias_JSON holds JSON as raw text and is never parsed here. Dependencias_CRC is a
        /// separate string, and any check of one against the other happens outside this class.
        /// </summary>
        private string dependencias_JSON;

        /// <summary>
        /// Defaults to false on a new instance.
        /// </summary>
        private bool solicitacaoFirmwareCloud;

        #endregion Fields

        #region Constructors

        public InfoVersaoSoftwareTO()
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

        public int IdVersaoLocal
        {
            get
            {
                return idVersaoLocal;
            }

            set
            {
                idVersaoLocal = value;
            }
        }

        public string VersaoLocal
        {
            get
            {
                return versaoLocal;
            }

            set
            {
                versaoLocal = value;
            }
        }

        public string VersaoCloud
        {
            get
            {
                return versaoCloud;
            }

            set
            {
                versaoCloud = value;
            }
        }

        public int VersaoSoftwareId
        {
            get
            {
                return versaoSoftwareId;
            }

            set
            {
                versaoSoftwareId = value;
            }
        }

        public string CRC_Software
        {
            get
            {
                return cRC_Software;
            }

            set
            {
                cRC_Software = value;
            }
        }

        public string Dependencias_CRC
        {
            get
            {
                return dependencias_CRC;
            }

            set
            {
                dependencias_CRC = value;
            }
        }

        public string Dependencias_JSON
        {
            get
            {
                return dependencias_JSON;
            }

            set
            {
                dependencias_JSON = value;
            }
        }

        public bool SolicitacaoFirmwareCloud
        {
            get
            {
                return solicitacaoFirmwareCloud;
            }

            set
            {
                solicitacaoFirmwareCloud = value;
            }
        }

        #endregion Properties
    }
}
