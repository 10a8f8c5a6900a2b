/*
 * Filter for a transactions query, scoped by the inherited credentials and store: an integer type
 * code, a batch string, a per-store row limit, a list of store numbers and a date range.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroTransacoes : ParametrosEntradaBaseComLoja
    {

        public ParametroTransacoes()
        {
        }
        int ra;
        public int tipo
        {
            get { return this.ra; }
            set { this.ra = value; }
        }
        string rb;
        public string lote
        {
        get { return this.rb; }
        set { this.rb = value; }
        }
        int rc;
        public int limiteRegistrosPorLoja
        {
            get { return this.rc; }
            set { this.rc = value; }
        }
        List<int> rd;
        public List<int> lojas
        {
            get { return this.rd; }
            set { this.rd = value; }
        }
        /// <summary>
        /// Unset dates stay at DateTime.MinValue, the C# default for a DateTime field; an unset
        /// lojas stays null and an unset limit stays 0.
        /// </summary>
        DateTime re;
        public DateTime periodoInicial
        {
            get { return this.re; }
            set { this.re = value; }
        }
        DateTime rf;
        public DateTime periodoFinal
        {
            get { return this.rf; }
            set { this.rf = value; }
        }
    }
    
}
