/*
 * Attaches an integer size to enum members and reads it back by reflection, returning 0 for
 * members without it.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class TamanhoEmMilimetrosAttribute : Attribute
    {
        private int _tamanho;

        public TamanhoEmMilimetrosAttribute(int tamanho)
        {
            Tamanho = tamanho;
        }

        public int Tamanho
        {
            get { return _tamanho; }
            set { _tamanho = value; }
        }

        /// <summary>
        /// 0 is the not-found value here, unlike the -1 used by the text width and height lookups,
        /// so a size marked as 0 reads the same as no size at all.
        /// </summary>
        public static int RecuperaAtributo(System.Enum valor)
        {
            // With a missing field, the placeholder stays empty and 0 is returned.
            var atributo = new TamanhoEmMilimetrosAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (TamanhoEmMilimetrosAttribute[])field.GetCustomAttributes(typeof(TamanhoEmMilimetrosAttribute), false);
            }

            if (atributo.Length > 0)
            {
                return atributo[0].Tamanho;
            }

            return 0;
        }
    }
}
