/*
 * Value-type record of one scale reading: weight, tare and increment count, plus status flags such
 * as movement, overload, negative weight and manual tare. As a struct, it is copied whenever it is
 * assigned or passed.
 */
using System;

namespace Alnolor.Componentes
{
    public struct PesoProntoEventArgs
    {
        public decimal Peso { get; set; }
        public decimal Tara { get; set; }
        public int Incrementos { get; set; }

        public Boolean PesoLiquido { get; set; }
        public Boolean PesoNegativo { get; set; }
        public Boolean Sobrecarga { get; set; }
        public Boolean Movimento { get; set; }
        public Boolean CapturaZeroRealizada { get; set; }
        public Boolean TeclaImprimir { get; set; }
        public Boolean Expandido { get; set; }
        public Boolean TaraManual { get; set; }
    }
}
