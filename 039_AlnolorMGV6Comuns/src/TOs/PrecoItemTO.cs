using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Current price of an item, carried through both binary and data-contract serialization.
    /// </summary>
    [Serializable, DataContract]
    public class PrecoItemTO : AbstractTO
    {
        [DataMember]
        public decimal Preco { get; set; }

        /// <summary>
        /// Esta propiedade informa quando um dos objetos de classe deriada a 
        /// AbstractTO possui alguma descrição para informar o usuário;
        /// Caso isto não seja necessário retorne o nome da tabela que o objeto 
        /// está encapsulando.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
