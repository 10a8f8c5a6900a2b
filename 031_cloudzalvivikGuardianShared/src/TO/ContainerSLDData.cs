/*
 * Carries data for an SLD exchange: two int ids, a device id, the chaveSessao and chaveGrupo
 * strings, and a message. The property names mix casing (idSLD, deviceId and idassinatura beside
 * Mensagem), and anything that matches members by exact name sees them as written. All six
 * properties wrap private fields without validation, and the string fields stay null until
 * assigned.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class ContainerSLDData
    {
        private int idSLDField;

        private string deviceIdField;

        private string chaveSessaoField;

        private string chaveGrupoField;

        private string mensagemField;

        private int idassinaturaField;

        #region Propriedades
        /// <summary>
        /// Both int ids, idSLD and idassinatura, default to 0 when absent.
        /// </summary>
        public int idSLD
        {
            get
            {
                return idSLDField;
            }
            set
            {
                idSLDField = value;
            }
        }

        public string deviceId
        {
            get
            {
                return deviceIdField;
            }
            set
            {
                deviceIdField = value;
            }
        }

        /// <summary>
        /// chaveSessao and chaveGrupo are opaque strings here. Nothing in this class checks or
        /// transforms them.
        /// </summary>
        public string chaveSessao
        {
            get
            {
                return chaveSessaoField;
            }
            set
            {
                chaveSessaoField = value;
            }
        }

        public string chaveGrupo
        {
            get
            {
                return chaveGrupoField;
            }
            set
            {
                chaveGrupoField = value;
            }
        }

        public string Mensagem
        {
            get
            {
                return mensagemField;
            }
            set
            {
                mensagemField = value;
            }
        }

        public int idassinatura
        {
            get
            {
                return idassinaturaField;
            }
            set
            {
                idassinaturaField = value;
            }
        }
        #endregion Propriedades
    }
}
