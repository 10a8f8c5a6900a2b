/*
 * Holds one additional field's description as eight independent get/set properties over private
 * backing fields, with no validation, defaults or links between them. After the parameterless
 * constructor, the int members read 0 and the string members read null. A reader therefore cannot
 * tell an unset Numero, Ordenacao or QuantCaracteres from one explicitly set to 0.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class CamposAdicionaisDTO
    {
        
        private int _Numero;
        
        private string _Descricao;
        
        private string _Tipo;
        
        /// <summary>
        /// Valor and Valores are stored in separate fields, and setting one never changes the
        /// other.
        /// </summary>
        private string _Valor;
        
        private string _Valores;
        
        private int _Ordenacao;
        
        /// <summary>
        /// Stored as given with no range check, so 0 or a negative count passes through unchanged.
        /// </summary>
        private int _QuantCaracteres;
        
        /// <summary>
        /// An int kept apart from the string Tipo, and this class does not keep the two in step.
        /// </summary>
        private int _TipoEnum;
        

        public CamposAdicionaisDTO()
        {
        }

        
        public int Numero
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

        
        public string Tipo
        {
            get
            {
                return this._Tipo;
            }
            set
            {
                this._Tipo = value;
            }
        }

        
        public string Valor
        {
            get
            {
                return this._Valor;
            }
            set
            {
                this._Valor = value;
            }
        }

        
        public string Valores
        {
            get
            {
                return this._Valores;
            }
            set
            {
                this._Valores = value;
            }
        }

        
        public int Ordenacao
        {
            get
            {
                return this._Ordenacao;
            }
            set
            {
                this._Ordenacao = value;
            }
        }

        
        public int QuantCaracteres
        {
            get
            {
                return this._QuantCaracteres;
            }
            set
            {
                this._QuantCaracteres = value;
            }
        }

        
        public int TipoEnum
        {
            get
            {
                return this._TipoEnum;
            }
            set
            {
                this._TipoEnum = value;
            }
        }
    }
}
