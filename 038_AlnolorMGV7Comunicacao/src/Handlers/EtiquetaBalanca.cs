/*
 * Plain data holder that pairs a Balanca number with a Data timestamp and an EtiquetasImpressas
 * count. It has no logic, and each field keeps its default until a caller sets the property.
 */
using System;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    public class EtiquetaBalanca
    {
        private int balanca;
        private DateTime data;
        private int etiquetasImpressas;

        public EtiquetaBalanca()
        {
        }
        public int Balanca
        {
            get { return balanca; }
            set { balanca = value; }
        }
        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }
        public int EtiquetasImpressas
        {
            get { return etiquetasImpressas; }
            set { etiquetasImpressas = value; }
        }
    }
}
