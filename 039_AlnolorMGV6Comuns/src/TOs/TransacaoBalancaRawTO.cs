/*
 * Keeps one scale transaction as its raw text, with a timestamp and a flag for whether it was
 * sent; the raw text is also its description.
 */
using System;
using System.Windows.Forms;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class TransacaoBalancaRawTO
    :AbstractTO
    {
        public string DadoOriginal { get; set; }

        public DateTime Data { get; set; }

        public bool EnviadoGlobal { get; set; }

        public override string DescricaoTO
        {
            get { 
                return DadoOriginal;
            }
        }
    }
}
