/*
 * Field attribute with one settable boolean; the private parameterless constructor means every use
 * must pass the flag explicitly.
 */
using System;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class ImagemNativaAttribute : Attribute
    {
        public bool UtilizaImagemNativa { get; set; }

        public ImagemNativaAttribute(bool utilizaImagemNativa)
        {
            UtilizaImagemNativa = utilizaImagemNativa;
        }

        private ImagemNativaAttribute()
        {
        }
    }
}
