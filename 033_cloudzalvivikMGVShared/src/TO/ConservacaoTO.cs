/*
 * One serializable entity with observation text, a data string, a date and ten separate line
 * strings. It inherits its other members from EntidadeComLinhasAbstractTO.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Marks the type for the runtime serializers that check this attribute.
    /// </summary>
    [Serializable]
    public class ConservacaoTO : EntidadeComLinhasAbstractTO
    {
        public String Observacao { get; set; }
        public String Dados { get; set; }
        public DateTime Data { get; set; }
        /// <summary>
        /// Read-only description that returns the inherited Codigo unchanged, so it is null when
        /// Codigo is null.
        /// </summary>
        public override String DescricaoTO
        {
            get { return Codigo; }
        }
        public String Linha1 { get; set; }
        public String Linha2 { get; set; }
        public String Linha3 { get; set; }
        public String Linha4 { get; set; }
        public String Linha5 { get; set; }
        public String Linha6 { get; set; }
        public String Linha7 { get; set; }
        public String Linha8 { get; set; }
        public String Linha9 { get; set; }
        public String Linha10 { get; set; }
    }
}
