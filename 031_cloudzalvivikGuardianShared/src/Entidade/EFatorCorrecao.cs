/*
 * Describes a correction factor table with a code, description, date, status and table type, plus
 * the list of its value rows. Each row, an EValoresFatorCorrecao, can point to an EGrupoFaixas,
 * whose EValoresGrupoFaixa rows hold ranges and factors. The data therefore nests from factor
 * table, to rows, to range group, to ranges.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{ 
    public class EFatorCorrecao
    {
        #region Atributos

        private String _Codigo;
        private String _Descricao;
        private DateTime _Data;
        /// <summary>
        /// Estado and TipoTabela are raw Int32 codes, not enums, so any integer is accepted.
        /// </summary>
        private Int32 _Estado;
        private Int32 _TipoTabela;
        /// <summary>
        /// Not initialised, so the list is null until a caller assigns one.
        /// </summary>
        private List<EValoresFatorCorrecao> _ValoresFatorCorrecao;

        #endregion
        #region Propriedades
        [System.Runtime.Serialization.DataMember()]
        public String Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public String Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public Int32 Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public Int32 TipoTabela
        {
            get { return _TipoTabela; }
            set { _TipoTabela = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public List<EValoresFatorCorrecao> ValoresFatorCorrecao
        {
            get { return _ValoresFatorCorrecao; }
            set { _ValoresFatorCorrecao = value; }
        }
        #endregion
    }
}
