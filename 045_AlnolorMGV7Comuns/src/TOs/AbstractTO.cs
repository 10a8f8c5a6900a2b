/*
 * Base for transfer objects: a string Codigo that starts empty and is serialized, plus an abstract
 * DescricaoTO that each subclass supplies and serializers skip.
 */
using System;
using System.Runtime.Serialization;


namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public abstract class AbstractTO
    {
        #region Propriedades

        protected string FCodigo = string.Empty;

        [DataMember]
        public virtual string Codigo
        {
            get { return FCodigo; }
            set { FCodigo = value; }
        }

        [IgnoreDataMember]
        public abstract string DescricaoTO { get; }
        #endregion
    }
}
