/*
 * Describes one form with ten independent get/set properties over private backing fields:
 * identifiers, name, description, permission groups, a send switch, a timestamp and additional
 * fields. Nothing is computed, validated or kept in step. The ints and the long start at 0, the
 * strings at null and the bool at false. FormulariosNoteiroTO has similar members under other
 * names, such as NomeFormulario against Nome and ListaCamposAdicionais against CamposAdicionais.
 * Copying between the two types therefore means mapping each member by hand.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class FormularioTO
    {
        
        private int _Id;
        
        private string _Nome;
        
        private string _Descricao;
        
        /// <summary>
        /// Permission groups are kept as one string, and nothing here splits, parses or checks it.
        /// </summary>
        private string _GruposPermissoes;
        
        /// <summary>
        /// Defaults to false, so a newly built instance has this switch off until it is set.
        /// </summary>
        private bool _AtivarEnvioDados;
        
        /// <summary>
        /// A long whose unit and epoch are not fixed by this class, and no conversion to DateTime
        /// happens here.
        /// </summary>
        private long _DataTimestamp;
        
        private int _UsuarioSequencial;
        
        /// <summary>
        /// Held as a single raw string rather than a list of items, so empty or malformed text is
        /// accepted as is.
        /// </summary>
        private string _CamposAdicionais;
        
        private int _AssinaturaSequencial;
        
        private int _NoteiroSequencial;

        public FormularioTO()
        {
        }

        
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }

        
        public string Nome
        {
            get
            {
                return this._Nome;
            }
            set
            {
                this._Nome = value;
            }
        }

        
        public string Descricao
        {
            get
            {
                return this._Descricao;
            }
            set
            {
                this._Descricao = value;
            }
        }

        
        public string GruposPermissoes
        {
            get
            {
                return this._GruposPermissoes;
            }
            set
            {
                this._GruposPermissoes = value;
            }
        }

        
        public bool AtivarEnvioDados
        {
            get
            {
                return this._AtivarEnvioDados;
            }
            set
            {
                this._AtivarEnvioDados = value;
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

        
        public int UsuarioSequencial
        {
            get
            {
                return this._UsuarioSequencial;
            }
            set
            {
                this._UsuarioSequencial = value;
            }
        }

        
        public string CamposAdicionais
        {
            get
            {
                return this._CamposAdicionais;
            }
            set
            {
                this._CamposAdicionais = value;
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
    }
}
