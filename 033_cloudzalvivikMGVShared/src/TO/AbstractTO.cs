using System;
using System.Runtime.Serialization;
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public abstract class AbstractTO
    {
        protected string FCodigo = string.Empty;

        public virtual string Codigo
        {
            get { return FCodigo; }
            set { FCodigo = value; }
        }

        /// <summary>
        /// Display text; subclasses override the getter, the integration TOs keep it settable.
        /// </summary>
        [IgnoreDataMember]
        public virtual string DescricaoTO { get; set; }

        /// <summary>
        /// Fills this TO from an MGV desktop TO, copying the properties of the same name.
        /// </summary>
        public virtual void CopyFromMGV6(object origem)
        {
            MetodosShared.CopiaPropriedades(origem, this);
        }
    }
}
