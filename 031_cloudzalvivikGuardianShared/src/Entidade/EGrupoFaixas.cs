/*
 * Groups a set of ranges under a code, a description, a date and an integer status.
 * ListaValoresGrupoFaixa holds the EValoresGrupoFaixa rows, each with a minimum, a maximum and a
 * factor. EValoresFatorCorrecao refers to a group through its GrupoDeFaixas property.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EGrupoFaixas
    {
        #region Atributos

        private String _Codigo;
        private String _Descricao;
        /// <summary>
        /// Reads DateTime.MinValue when never set.
        /// </summary>
        private DateTime _Data;
        private Int32 _Estado;
        /// <summary>
        /// Starts as null, not empty, so callers must assign a list before adding rows.
        /// </summary>
        private List<EValoresGrupoFaixa> _ListaValoresGrupoFaixa;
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
        public List<EValoresGrupoFaixa> ListaValoresGrupoFaixa
        {
            get { return _ListaValoresGrupoFaixa; }
            set { _ListaValoresGrupoFaixa = value; }
        }

        #endregion
    }
}
