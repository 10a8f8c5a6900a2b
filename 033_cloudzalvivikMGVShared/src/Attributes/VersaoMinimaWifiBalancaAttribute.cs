/*
 * Attaches a list of minimum Wi-Fi versions to an enum member and reads it back through
 * reflection. The list is empty when the member has no such attribute.
 */
using System;
using System.Collections.Generic;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class VersaoMinimaWifiBalancaAttribute : Attribute
    {
        public VersaoMinimaWifiBalancaAttribute(string versoes)
        {
            // Splitting on '|' turns "3.0|3.1" into ["3.0", "3.1"], and an empty string gives one
            // empty entry.
            var versoesComFiltro = versoes.Split(new[] { '|' });
            var versoesList = new List<string>();

            versoesList.AddRange(versoesComFiltro);

            VersaoMinimaWifi = versoesList;
        }

        public List<string> VersaoMinimaWifi { get; set; }

        /// <summary>
        /// Only the first attribute is read; AllowMultiple defaults to false, so there is at most
        /// one.
        /// </summary>
        public static List<string> RecuperaAttribute(System.Enum valor)
        {
            var attributeArray = (VersaoMinimaWifiBalancaAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(VersaoMinimaWifiBalancaAttribute), false);

            if (attributeArray.Length == 0)
            {
                return new List<string>();
            }
            else
            {
                return attributeArray[0].VersaoMinimaWifi;
            }
        }


    }
}
