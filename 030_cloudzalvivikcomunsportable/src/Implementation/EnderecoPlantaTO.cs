namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// EnderecoPlantaTO: Endereço e localização da planta e da organização associada.
    /// </summary>
    public class EnderecoPlantaTO
    {
        
        /// <summary>
        /// A long, while OrganizacaoId and AssinaturaId are ints.
        /// </summary>
        private long _PlantaId;
        
        private string _PlantaDescricao;
        
        private int _OrganizacaoId;
        
        private string _OrganizacaoDescricao;
        
        private int _AssinaturaId;
        
        /// <summary>
        /// Coordinates are strings; converting them for a distance check is left to the consumer.
        /// </summary>
        private string _Latitude;
        
        private string _Longitude;
        
        private string _Endereco;
        
        /// <summary>
        /// A string, so house numbers that contain letters fit.
        /// </summary>
        private string _Numero;

        /// <summary>
        /// Format is not checked here.
        /// </summary>
        private string _CEP;

        /// <summary>
        /// Every field starts as null or 0; an unset PlantaId of 0 cannot be told apart from a real
        /// id of 0.
        /// </summary>
        public EnderecoPlantaTO()
        {
        }
        
        /// <summary>
        /// PlantaId: Identificador da planta onde está cadastrado o endereço para ser obtida a localização atual.
        /// </summary>
        public long PlantaId
        {
            get
            {
                return this._PlantaId;
            }
            set
            {
                this._PlantaId = value;
            }
        }
        
        /// <summary>
        /// PlantaDescricao: Descrição da planta em que está cadastrado o endereço.
        /// </summary>
        public string PlantaDescricao
        {
            get
            {
                return this._PlantaDescricao;
            }
            set
            {
                this._PlantaDescricao = value;
            }
        }
        
        /// <summary>
        /// OrganizacaoId: Identificador da organização onde está cadastrado o endereço.
        /// </summary>
        public int OrganizacaoId
        {
            get
            {
                return this._OrganizacaoId;
            }
            set
            {
                this._OrganizacaoId = value;
            }
        }

        /// <summary>
        /// OrganizacaoDescricao: Descrição da organização em que está cadastrado o endereço.
        /// </summary>
        public string OrganizacaoDescricao
        {
            get
            {
                return this._OrganizacaoDescricao;
            }
            set
            {
                this._OrganizacaoDescricao = value;
            }
        }

        /// <summary>
        /// AssinaturaId: Identificador da assinatura
        /// </summary>
        public int AssinaturaId
        {
            get
            {
                return this._AssinaturaId;
            }
            set
            {
                this._AssinaturaId = value;
            }
        }

        /// <summary>
        /// Latitude: Latitude do endereço
        /// </summary>
        public string Latitude
        {
            get
            {
                return this._Latitude;
            }
            set
            {
                this._Latitude = value;
            }
        }

        /// <summary>
        /// Longitude: Longitude do endereço
        /// </summary>
        public string Longitude
        {
            get
            {
                return this._Longitude;
            }
            set
            {
                this._Longitude = value;
            }
        }

        /// <summary>
        /// Endereco: Endereço da planta
        /// </summary>
        public string Endereco
        {
            get
            {
                return this._Endereco;
            }
            set
            {
                this._Endereco = value;
            }
        }

        /// <summary>
        /// Numero: Numero do endereço da planta
        /// </summary>
        public string Numero
        {
            get
            {
                return this._Numero;
            }
            set
            {
                this._Numero = value;
            }
        }

        /// <summary>
        /// CEP: CEP da planta
        /// </summary>
        public string CEP
        {
            get
            {
                return this._CEP;
            }
            set
            {
                this._CEP = value;
            }
        }
    }
}
