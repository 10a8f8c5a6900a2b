/*
 * Carries one collection record. It holds int identifiers linking it to a form, a subscription and
 * a Noteiro, text fields for dates, collected data, driver name, plate and coordinates, and an int
 * send status. Every member is a plain get/set property over a backing field, with no parsing,
 * validation or cross-checks. The ints start at 0 and the strings at null. The Nullable<int>
 * CaminhoneiroSequencial starts at null, so only that member can show a missing value separately
 * from 0.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ColetasNoteiroTO
    {
        
        /// <summary>
        /// Sequencial is independent of the other sequencial fields, and nothing here enforces
        /// uniqueness.
        /// </summary>
        private int _Sequencial;
        
        private int _FormularioSequencial;
        
        private int _AssinaturaSequencial;
        
        /// <summary>
        /// Dates are kept as strings, so their format is whatever the producer writes. Nothing here
        /// parses or compares them, and DataUltimaAlteracao is not updated when other properties
        /// change.
        /// </summary>
        private string _DataCriacao;
        
        /// <summary>
        /// Held as one opaque string, with no structure imposed or checked by this class.
        /// </summary>
        private string _DadosColeta;
        
        private string _DataUltimaAlteracao;
        
        /// <summary>
        /// A raw int rather than an enum, so any value can be stored, including ones with no
        /// defined meaning.
        /// </summary>
        private int _StatusEnvioCloud;
        
        private string _CodigoTimeStampColeta;
        
        private int _NoteiroSequencial;
        
        private string _NomeMotorista;
        
        private string _PlacaVeiculo;
        
        /// <summary>
        /// Latitude and Longitude are strings, so a caller needing numbers must parse them itself.
        /// Invalid or empty text is accepted as is.
        /// </summary>
        private string _Latitude;
        
        private string _Longitude;

        /// <summary>
        /// Nullable so that a missing value stays null instead of defaulting to 0. Readers must
        /// check HasValue before using Value, which throws InvalidOperationException when empty.
        /// </summary>
        private System.Nullable<int> _CaminhoneiroSequencial;

        public ColetasNoteiroTO()
        {
        }

        
        public int Sequencial
        {
            get
            {
                return this._Sequencial;
            }
            set
            {
                this._Sequencial = value;
            }
        }

        
        public int FormularioSequencial
        {
            get
            {
                return this._FormularioSequencial;
            }
            set
            {
                this._FormularioSequencial = value;
            }
        }

        
        public int AssinaturaSequencial
        {
            get
            {
                return this._AssinaturaSequencial;
            }
            set
            {
                this._AssinaturaSequencial = value;
            }
        }

        
        public string DataCriacao
        {
            get
            {
                return this._DataCriacao;
            }
            set
            {
                this._DataCriacao = value;
            }
        }

        
        public string DadosColeta
        {
            get
            {
                return this._DadosColeta;
            }
            set
            {
                this._DadosColeta = value;
            }
        }

        
        public string DataUltimaAlteracao
        {
            get
            {
                return this._DataUltimaAlteracao;
            }
            set
            {
                this._DataUltimaAlteracao = value;
            }
        }

        
        public int StatusEnvioCloud
        {
            get
            {
                return this._StatusEnvioCloud;
            }
            set
            {
                this._StatusEnvioCloud = value;
            }
        }

        
        public string CodigoTimeStampColeta
        {
            get
            {
                return this._CodigoTimeStampColeta;
            }
            set
            {
                this._CodigoTimeStampColeta = value;
            }
        }

        
        public int NoteiroSequencial
        {
            get
            {
                return this._NoteiroSequencial;
            }
            set
            {
                this._NoteiroSequencial = value;
            }
        }

        
        public string NomeMotorista
        {
            get
            {
                return this._NomeMotorista;
            }
            set
            {
                this._NomeMotorista = value;
            }
        }

        
        public string PlacaVeiculo
        {
            get
            {
                return this._PlacaVeiculo;
            }
            set
            {
                this._PlacaVeiculo = value;
            }
        }

        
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

        public System.Nullable<int> CaminhoneiroSequencial
        {
            get
            {
                return this._CaminhoneiroSequencial;
            }
            set
            {
                this._CaminhoneiroSequencial = value;
            }
        }
    }
}
