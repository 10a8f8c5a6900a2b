/*
 * Tags enum members with an EnumCategoriaDiagnostico and reads that tag back by reflection.
 * FiltraListaPorCategoria calls RecuperaAtributo on every item and keeps only the members tagged
 * with the requested category.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using cloud.zalvivik.MGV.Shared.Enum;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CategoriaDiagnosticoAttribute : Attribute
    {
        private cloud.zalvivik.MGV.Shared.Enum.EnumCategoriaDiagnostico _categoria;

        public CategoriaDiagnosticoAttribute(cloud.zalvivik.MGV.Shared.Enum.EnumCategoriaDiagnostico categoria)
        {
            Categoria = categoria;
        }

        public cloud.zalvivik.MGV.Shared.Enum.EnumCategoriaDiagnostico Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        /// <summary>
        /// Returns null for members with no category, so callers can tell untagged members apart
        /// from any real category value.
        /// </summary>
        public static EnumCategoriaDiagnostico? RecuperaAtributo(System.Enum valor)
        {
            var atributo = new CategoriaDiagnosticoAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (CategoriaDiagnosticoAttribute[])field.GetCustomAttributes(typeof(CategoriaDiagnosticoAttribute), false);
            }

            // The array keeps its empty placeholder when the field is missing.
            if (atributo.Length != 0)
            {
                return atributo[0].Categoria;
            }

            return null;
        }

        /// <summary>
        /// Builds a new list and leaves the input untouched. Order and duplicates are kept, an
        /// empty input gives an empty result, and a null list throws at the foreach. Example: with
        /// [A tagged X, B untagged, C tagged X] and category X, the result is [A, C].
        /// </summary>
        public static List<T> FiltraListaPorCategoria<T>(EnumCategoriaDiagnostico categoria, List<T> valoresDisponiveis) where T : System.Enum
        {
            var listaFiltrada = new List<T>();

            foreach (var item in valoresDisponiveis)
            {
                var atributo = RecuperaAtributo(item);
                if (atributo != null && atributo == categoria)
                {
                    listaFiltrada.Add(item);
                }
            }

            return listaFiltrada;
        }
    }
}
