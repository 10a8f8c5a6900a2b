/*
 * Records a weighing sequence value per MAC address, store and scale; DataCriacao defaults to
 * construction time while DataAlteracao stays DateTime.MinValue until set.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class SequencialPesagemAlphaTO
    {
        public string MacAddress { get; set; }
        public string SequencialPesagemAlpha { get; set; }
        public DateTime DataCriacao { get; set; } = DateTime.Now;
        public DateTime DataAlteracao { get; set; }
        public int CodigoLoja { get; set; }
        public int CodigoBalanca { get; set; }
        public bool AtualizaSequencial { get; set; }
    }
}
