/*
 * Attaches an integer bit position to enum members and reads it back through reflection. When the
 * value carries no such attribute, it returns 0.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class PosicaoBitAttribute : Attribute
    {

        public PosicaoBitAttribute(int posicaoBit)
        {
            _posicaoBit = posicaoBit;
        }

        private int _posicaoBit1;
        public int _posicaoBit{get => _posicaoBit1; set=> _posicaoBit1 = value;}


        //Método para verificar atributo
        public static int RecuperaAtributo(System.Enum valor) { 
        
            // The array starts empty, so a value whose name matches no field falls through to the
            // default below.
            PosicaoBitAttribute[] atributos = new PosicaoBitAttribute[0];

            //Teste por reflexao
            System.Reflection.FieldInfo fi = valor.GetType().GetField(valor.ToString());
            if (fi != null) {
                // Only the first attribute is read, because the attribute cannot be repeated on a
                // member.
                atributos = (PosicaoBitAttribute[])fi.GetCustomAttributes(typeof(PosicaoBitAttribute), false);
            }

            if (atributos.Length > 0)
                return atributos[0]._posicaoBit;
            else
            {
                // A missing attribute and an explicit position of 0 give the same result here.
                return 0;
            }
        }
        
        
    }
}
