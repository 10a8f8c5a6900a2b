/*
 * One table row as parallel arrays indexed by column: promotion flags, cell texts, width
 * percentages and alignments.
 */
using System;
using System.Drawing;

namespace Alnolor.MIT.Comuns.TO.TabelaDigital
{
    public class LinhaTabela
    {
        public bool?[] ColunaEmPromocao { get; set; }
        public String[] ConteudoColunas { get; set; }
        public float[] PercentualLargura { get; set; }
        public StringAlignment[] Alinhamento { get; set; }
    }
}
