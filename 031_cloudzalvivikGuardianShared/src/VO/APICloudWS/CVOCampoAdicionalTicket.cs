/*
 * Holds one numbered extra field: Numero and Codigo identify it, Valor carries its value as text,
 * and Data is an optional date.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOCampoAdicionalTicket
    {
        #region [ Atributos ]

        private int _numero;
        private string _valor;
        private string _codigo;
        /// <summary>
        /// Nullable, so an absent date stays null and is not confused with DateTime.MinValue.
        /// </summary>
        private DateTime? _data;

        #endregion

        #region [ Construtores ]

        public CVOCampoAdicionalTicket()
        {
        }

        #endregion

        #region [ Propriedades ]

        [DataMember]
        public int Numero
        {
            set { _numero = value; }
            get { return _numero; }
        }

        [DataMember]
        public string Valor
        {
            set { _valor = value; }
            get { return _valor; }
        }

        [DataMember]
        public string Codigo
        {
            set { _codigo = value; }
            get { return _codigo; }
        }

        [DataMember]
        public DateTime? Data
        {
            set { _data = value; }
            get { return _data; }
        }
        #endregion
    }
}
