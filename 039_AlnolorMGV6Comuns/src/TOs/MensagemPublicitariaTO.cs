/*
 * Holds a message record whose lines travel through the data contract as a list of
 * MensagemLinhaTO. Data, NumeroDaLinha, Estado and MensagemLinhas stay local to the instance and
 * are dropped by both serializers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable()]
    [DataContract]
    public class MensagemPublicitariaTO : AbstractTO
    {
        /// <summary>
        /// These limits are exposed for callers; nothing in this class checks the list count or
        /// text length against them.
        /// </summary>
        public struct CONSTANTES 
        {
            public const int MAX_MSG = 10;
            public const int MAX_TEXTO_MSG = 150;
        }

        private string FObservacao = string.Empty;

        [DataMember]
        public string Observacao
        {
            set { FObservacao = value; }
            get { return FObservacao; }
        }


        /// <summary>
        /// Stamped at construction. A deserialized copy holds DateTime.MinValue because this value
        /// is not transmitted.
        /// </summary>
        [NonSerialized]
        private DateTime FData = DateTime.Now;

        [IgnoreDataMember]
        public DateTime Data
        {
            set { FData = value; }
            get { return FData; }
        }

        /// <summary>
        /// Has no initializer, so the list is null until assigned, and callers must create it
        /// before adding lines.
        /// </summary>
        private List<MensagemLinhaTO> FListaMensagemLinha;
                
        [DataMember]
        public List<MensagemLinhaTO> ListaMensagemLinha
        {
            set { FListaMensagemLinha = value; }
            get { return FListaMensagemLinha; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }

        [NonSerialized]
        private string FNumeroDaLinha = string.Empty;

        [IgnoreDataMember]
        public string NumeroDaLinha
        {
            set { FNumeroDaLinha = value; }
            get { return FNumeroDaLinha; }
        }

        [NonSerialized]
        private string FEstado = string.Empty;

        [IgnoreDataMember]
        public string Estado
        {
            set { FEstado = value; }
            get { return FEstado; }
        }

        [NonSerialized]
        private string FMensagemLinhas = string.Empty;

        [IgnoreDataMember]
        public string MensagemLinhas
        {
            set { FMensagemLinhas = value; }
            get { return FMensagemLinhas; }
        }

    }
}
