/*
 * A generic transfer object with a 64-bit sequential number, a code and a description, each a
 * direct get/set marked DataMember.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared
{
    public class EntidadeTO
    {
        #region Atributos

        /// <summary>
        /// Int64 is wider than the Int32 sequential fields in the entity classes, so any of those
        /// values fits here without overflow.
        /// </summary>
        private Int64 _Sequencial;

        private String _Codigo;

        private String _Descricao;

        #endregion
        #region Propriedades

        [System.Runtime.Serialization.DataMember()]
        public Int64 Sequencial
        {
            get { return _Sequencial; }
            set { _Sequencial = value; }
        }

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
        #endregion
    }
}
