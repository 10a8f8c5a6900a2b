/*
 * Holds one form as linked to a Noteiro: three int identifiers, a name, a send switch, the
 * additional-fields text, a timestamp and a location flag. Each is a plain get/set property over a
 * backing field. No member is derived from another, and nothing is validated. Until assigned, the
 * ints and the long read 0, the string members null and the bools false.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class FormulariosNoteiroTO
    {
        
        private int _FormularioSequencial;
        
        private int _AssinaturaSequencial;
        
        private int _NoteiroSequencial;
        
        private string _NomeFormulario;
        
        /// <summary>
        /// Defaults to false, so an instance that never sets it reports sending as disabled.
        /// </summary>
        private bool _EnvioParaCloudHabilitado;
        
        /// <summary>
        /// Kept as one string with no parsing, so a consumer that needs separate fields must split
        /// or deserialize it itself.
        /// </summary>
        private string _ListaCamposAdicionais;
        
        /// <summary>
        /// Uses the same long type as FormularioTO.DataTimestamp, and its unit is not fixed here.
        /// </summary>
        private long _DataTimestamp;

        /// <summary>
        /// Also defaults to false. This class only stores the flag and enforces nothing when it is
        /// true.
        /// </summary>
        private bool _LocalizacaoObrigatoria;

        public FormulariosNoteiroTO()
        {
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

        
        public string NomeFormulario
        {
            get
            {
                return this._NomeFormulario;
            }
            set
            {
                this._NomeFormulario = value;
            }
        }

        
        public bool EnvioParaCloudHabilitado
        {
            get
            {
                return this._EnvioParaCloudHabilitado;
            }
            set
            {
                this._EnvioParaCloudHabilitado = value;
            }
        }

        
        public string ListaCamposAdicionais
        {
            get
            {
                return this._ListaCamposAdicionais;
            }
            set
            {
                this._ListaCamposAdicionais = value;
            }
        }

        
        public long DataTimestamp
        {
            get
            {
                return this._DataTimestamp;
            }
            set
            {
                this._DataTimestamp = value;
            }
        }

        
        public bool LocalizacaoObrigatoria
        {
            get
            {
                return this._LocalizacaoObrigatoria;
            }
            set
            {
                this._LocalizacaoObrigatoria = value;
            }
        }
    }
}
