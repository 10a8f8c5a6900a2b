/*
 * Holds one output byte, Saida, which callers read and write freely with no validation.
 */
using System;

namespace Alnolor.Componentes
{
    public class DadosSaidaImpressoraHitachiArgs
    {
        private Byte _saida;


        public Byte Saida
        {
            get
            {
                return _saida;
            }
            set
            {
                _saida = value;
            }
        }


    }
}
