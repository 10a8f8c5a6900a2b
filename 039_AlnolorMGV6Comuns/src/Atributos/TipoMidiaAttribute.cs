/*
 * Tags a field with a media category (image, sound or video) from the nested CategoriaMidiaEnum.
 */
using System;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class TipoMidiaAttribute : Attribute
    {
        public enum CategoriaMidiaEnum { Imagem, Som, Video }

        public CategoriaMidiaEnum Categoria { get; set; }

        public TipoMidiaAttribute(CategoriaMidiaEnum categoria)
        {
            Categoria = categoria;
        }

        /// <summary>
        /// Private, so applying the attribute requires a category argument.
        /// </summary>
        private TipoMidiaAttribute()
        {
        }
    }
}
