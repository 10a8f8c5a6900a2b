/*
 * Links a vehicle to one item, keeping both sequence numbers as strings alongside the EItem
 * object. EVeiculo.Itens holds a list of these.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EItensVeiculo
    {
        #region Atributos

        private String _VeiculoSequencial;

        private String _ItemSequencial;

        /// <summary>
        /// Setting Item does not change ItemSequencial, and setting ItemSequencial does not change
        /// Item; the two are stored independently.
        /// </summary>
        private EItem _Item;

        #endregion

        #region Propriedades

        [System.Runtime.Serialization.DataMember()]
        public String VeiculoSequencial
        {
            get { return _VeiculoSequencial; }
            set { _VeiculoSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public String ItemSequencial
        {
            get { return _ItemSequencial; }
            set { _ItemSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EItem Item
        {
            get { return _Item; }
            set { _Item = value; }
        }
        #endregion
    }
}
