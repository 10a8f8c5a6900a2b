/*
 * Attaches a list of minimum board firmware versions to an enum member and reads it back through
 * reflection. The list is empty when the member has no such attribute.
 */
using System;
using System.Collections.Generic;



namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class VersaoMinimaFirmwarePlacaBalancaAttribute : Attribute
    {
        public VersaoMinimaFirmwarePlacaBalancaAttribute(string versoes)
        {
            // Splitting on '|' turns "1.2|1.3" into ["1.2", "1.3"], and an empty string gives one
            // empty entry.
            var versoesComFiltro = versoes.Split(new[] { '|' });

            var versoesList = new List<string>();

            versoesList.AddRange(versoesComFiltro);

            VersaoMinima = versoesList;
        }

        public List<string> VersaoMinima { get; set; }

        /// <summary>
        /// Only the first attribute is read; AllowMultiple defaults to false, so there is at most
        /// one.
        /// </summary>
        public static List<string> RecuperaAttribute(System.Enum valor)
        {
            var attributeArray = (VersaoMinimaFirmwarePlacaBalancaAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(VersaoMinimaFirmwarePlacaBalancaAttribute), false);

            if (attributeArray.Length == 0)
            {
                return new List<string>();
            }
            else
            {
                return attributeArray[0].VersaoMinima;
            }
        }


    }
}
