/*
 * Holds a version number with an optional update date. DescricaoTO returns the private Descricao
 * property, which only this class can set.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class NumeroBcoEtqTO: AbstractTO
    {
        private string Descricao
        {
            get;
            set;
        }

        public int Versao { get; set; }

        public DateTime? DataAtualizacao { get; set; }

        public override string DescricaoTO
        {
            get { return this.Descricao; }
        }
    }
}
