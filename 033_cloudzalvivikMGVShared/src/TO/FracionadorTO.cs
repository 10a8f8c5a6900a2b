/*
 * Serializable fractioner record on EntidadeComLinhasAbstractTO with notes, data text, a date and
 * five text lines. DescricaoTO reuses the inherited Codigo.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class FracionadorTO : EntidadeComLinhasAbstractTO
    {
        public FracionadorTO() : base()
        {
        }

        public String Observacao
        {
            get;
            set;
        }

        public String Dados
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so an unset Data reads as DateTime.MinValue.
        /// </summary>
        public DateTime Data
        {
            get;
            set;
        }

        public override String DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }
        /// <summary>
        /// Five separate line properties, each null until set.
        /// </summary>
        public string Linha1 { get; set; }

        public string Linha2 { get; set; }

        public string Linha3 { get; set; }

        public string Linha4 { get; set; }

        public string Linha5 { get; set; }

    }
}
