/*
 * Holds one record keyed by NumeroSerie and Amostra, with an initial and a current pair of Counts
 * and Temperatura values plus CountsTemperatura. Each property reads and writes its own private
 * field with no checks or conversions, so values start at null or 0.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class CelulaColetaBurnInTO
    {
        private String _numeroSerie;
        private Int32 _amostra;
        private Int32 _countsInicial;
        private Int32 _temperaturaInicial;
        private Int32 _counts;
        private Int16 _temperatura;
        private Int32 _countsTemperatura;

        public CelulaColetaBurnInTO()
        {
        }

        public String NumeroSerie
        {
            get { return this._numeroSerie; }
            set { this._numeroSerie = value; }
        }

        public Int32 Amostra
        {
            get { return this._amostra; }
            set { this._amostra = value; }
        }

        public Int32 CountsInicial
        {
            get { return this._countsInicial; }
            set { this._countsInicial = value; }
        }

        public Int32 TemperaturaInicial
        {
            get { return this._temperaturaInicial; }
            set { this._temperaturaInicial = value; }
        }

        public Int32 Counts
        {
            get { return this._counts; }
            set { this._counts = value; }
        }

        /// <summary>
        /// Temperatura is Int16 while TemperaturaInicial is Int32, so it holds only -32768 to
        /// 32767. Assigning an Int32 needs an explicit cast, which wraps in an unchecked context:
        /// for example, 40000 becomes -25536.
        /// </summary>
        public Int16 Temperatura
        {
            get { return this._temperatura; }
            set { this._temperatura = value; }
        }

        public Int32 CountsTemperatura
        {
            get { return this._countsTemperatura; }
            set { this._countsTemperatura = value; }
        }

    }
}
