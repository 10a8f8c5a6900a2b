/*
 * Links one item code to one printer code on the AbstractTO base, with both values in private
 * fields behind [DataMember] properties.
 */
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class ImpressorItemTO : AbstractTO
    {
        #region Variáveis

        private int FCodItem;
        private int FCodImpressor;


        #endregion

        #region Propriedades

        /// <summary>
        /// Describes the record by the base class Codigo rather than by either linked code.
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                return this.Codigo;
            }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Does nothing, so both codes start at 0 until set.
        /// </summary>
        public ImpressorItemTO()
        {
            
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Agrega na CodItem da TO "ImpressorItemTO"
        /// </summary>
        [DataMember]
        public int CodItem
        {
            get { return FCodItem; }
            set { FCodItem = value; }
        }

        /// <summary>
        /// Agrega na CodImpressor da TO "ImpressorItemTO"
        /// </summary>
        [DataMember]
        public int CodImpressor
        {
            get { return FCodImpressor; }
            set { FCodImpressor = value; }
        }
        #endregion
    }
}
