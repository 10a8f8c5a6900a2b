using System;

namespace cloud.zalvivik.comuns.Attributes
{
    public class NivelIdentacaoAttribute : Attribute
    {
        /// <summary>
        /// The level is how far a nutrition-table row is indented under its parent row, with 0 for
        /// a top-level row.
        /// </summary>
        public NivelIdentacaoAttribute(int valor)
        {
            this.Valor = valor;
        }
        private int valor;
        public int Valor { get => valor; set => valor = value; }
        public static int RecuperaAtributo(Enum valor)
        {
            NivelIdentacaoAttribute[] atributos = new NivelIdentacaoAttribute[0];

            var tipo = valor.GetType();

            var nome = valor.ToString();
            // GetField finds only public static fields, so a value that matches no member (an
            // undefined number or a combination of flags) yields null and the array stays empty.
            var campo = tipo.GetField(nome);

            if (campo != null)
                atributos = (NivelIdentacaoAttribute[])campo.GetCustomAttributes(
                    typeof(NivelIdentacaoAttribute), false);

            // A member with no NivelIdentacao attribute and a value with no matching field both
            // give 0.
            if (atributos.Length == 0)
                return 0;

            // If several NivelIdentacao attributes were ever applied to one member, only the first
            // one returned by reflection is used.
            return atributos[0].Valor;
        }

    }
}
