
/*
 * Supplies the code, description and sequence number that most entities here inherit, marked as a
 * data contract so these members go along when objects are serialized.
 */
namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [System.Runtime.Serialization.DataContract]
    public class EBase
    {
        private string codigo;
        private string descricao;
        private long sequencial;

        public EBase()
        {

        }

        /// <summary>
        /// The three members are virtual so an entity can override them and keep the value in its
        /// own field; once overridden, the matching private field here stays unused for that type.
        /// </summary>
        [System.Runtime.Serialization.DataMember]

        public virtual string Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public virtual long Sequencial
        {
            get { return sequencial; }
            set { sequencial = value; }
        }

    }
}
