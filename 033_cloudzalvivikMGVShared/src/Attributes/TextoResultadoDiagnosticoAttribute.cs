/*
 * Reads localized diagnostic result texts attached to enum members. One enum field can carry
 * several of these attributes, one per prerequisite status, and each pairs a translation tag with
 * a default text. Both static helpers find the field by the value's name through reflection. One
 * returns every pair keyed by status, and the other returns the single pair for a given status.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class TextoResultadoDiagnosticoAttribute : Attribute
    {
        public TextoResultadoDiagnosticoAttribute(EnumStatusPreRequisito status,
            int tagTraducao,
            string textoDefault)
        {
            Status = status;
            TagTraducao = tagTraducao;
            TextoDefault = textoDefault;
        }

        public EnumStatusPreRequisito Status { get; set; }
        public int TagTraducao { get; set; }
        public string TextoDefault { get; set; }

        /// <summary>
        /// Returns null when the value has no named field or carries no such attribute. An
        /// undefined numeric value formats as digits, so it has no named field. Two attributes on
        /// one field with the same Status make Dictionary.Add throw ArgumentException.
        /// </summary>
        public static Dictionary<EnumStatusPreRequisito, Tuple<int, string>> RecuperaTextosDosResultados(System.Enum valor)
        {
            var fi = valor.GetType().GetField(valor.ToString());

            if (fi == null)
            {
                return null;
            }

            var atributosTextos = (TextoResultadoDiagnosticoAttribute[])fi.GetCustomAttributes(typeof(TextoResultadoDiagnosticoAttribute), false);

            if (atributosTextos.Length == 0)
            {
                return null;
            }

            var textos = new Dictionary<EnumStatusPreRequisito, Tuple<int, string>>();

            foreach (var atributo in atributosTextos)
            {
                textos.Add(atributo.Status, new Tuple<int, string>(atributo.TagTraducao, atributo.TextoDefault));
            }

            return textos;
        }

        /// <summary>
        /// Returns the tag and text of the first attribute, in the order the reflection call gives
        /// them, whose Status equals the requested one. Returns null if none match, the field is
        /// missing or it has no such attribute.
        /// </summary>
        public static Tuple<int, string> RecuperaTextoDoResultado(System.Enum valor, EnumStatusPreRequisito status)
        {
            var fi = valor.GetType().GetField(valor.ToString());

            if (fi == null)
            {
                return null;
            }

            var atributosTextos = (TextoResultadoDiagnosticoAttribute[])fi.GetCustomAttributes(typeof(TextoResultadoDiagnosticoAttribute), false);

            if (atributosTextos.Length == 0)
            {
                return null;
            }

            foreach (var atributo in atributosTextos)
            {
                if (atributo.Status == status)
                {
                    return new Tuple<int, string>(atributo.TagTraducao, atributo.TextoDefault);
                }
            }

            return null;
        }

    }
}
