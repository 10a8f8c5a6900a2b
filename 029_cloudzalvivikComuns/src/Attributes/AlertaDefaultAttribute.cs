/*
 * Lets an enum field carry several product types, since AllowMultiple is true. The lookup returns
 * all of them as a list, or null rather than an empty list when none are attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AlertaDefaultAttribute : Attribute
    {
        public AlertaDefaultAttribute(EnumTipoProduto produto)
        {
            this.produto = produto;
        }

        public EnumTipoProduto produto { get; set; }

        public static List<EnumTipoProduto> RecuperaAttribute(Enum valor)
        {
            var atributos = (AlertaDefaultAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(AlertaDefaultAttribute), false);
            if (atributos.Length == 0)
            {
                return null;
            }
            // Duplicates are kept, so a product applied twice to one field appears twice in the
            // list.
            return atributos.Select(a => a.produto).ToList();
        }
    }
}
