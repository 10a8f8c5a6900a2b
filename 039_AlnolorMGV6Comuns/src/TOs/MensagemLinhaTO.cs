/*
 * Represents one line of an advertising message: its text, whether it is on, and its font and
 * background colour strings. Only Descricao, Ativado and the two colours travel in the data
 * contract. NumeroDaLinha and CodMsgPublicitaria are NonSerialized and ignored by the contract, so
 * they come back as 0 after either kind of deserialization.
 */
using System;
using Alnolor.Componentes;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class MensagemLinhaTO: AbstractTO
    {
        #region "Campos | Propriedades"

        private String FDescricao = String.Empty;
        [DataMember]
        public String Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        [NonSerialized]
        private int FNumeroDaLinha = 0;
        [IgnoreDataMember]
        public int NumeroDaLinha
        {
            get { return FNumeroDaLinha; }
            set { FNumeroDaLinha = value; }
        }

        private Boolean FAtivado = false;
        [DataMember]
        public Boolean Ativado
        {
            get { return FAtivado; }
            set { FAtivado = value; }
        }

        [NonSerialized]
        private int FCodMsgPublicitaria = 0;
        [IgnoreDataMember]
        public int CodMsgPublicitaria
        {
            get { return FCodMsgPublicitaria; }
            set { FCodMsgPublicitaria = value; }
        }

        /// <summary>
        /// The colour defaults are plain six-character strings, and nothing here checks the format
        /// of a value that is set. A data contract deserializer skips initializers, so a stream
        /// without this member leaves it null, not "FFFFFF".
        /// </summary>
        private String FMsgCorFonte = "FFFFFF";
        [DataMember]
        public String MsgCorFonte
        {
            get { return FMsgCorFonte; }
            set { FMsgCorFonte = value; }
        }

        private String FMsgCorFundo = "000000";
        [DataMember]
        public String MsgCorFundo
        {
            get { return FMsgCorFundo; }
            set { FMsgCorFundo = value; }
        }

        #endregion

        #region "Métodos públicos"

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Descricao; }
        }

        #endregion
    }
}
