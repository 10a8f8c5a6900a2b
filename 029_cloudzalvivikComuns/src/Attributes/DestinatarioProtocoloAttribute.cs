/*
 * Lets an enum field list several protocol recipients, since AllowMultiple is true. The lookup
 * returns them in the order reflection reports them, or null rather than an empty list when none
 * are attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class DestinatarioProtocoloAttribute : Attribute
    {
        public DestinatarioProtocoloAttribute(EnumDestinatariosProtocoloPreCadastro destinatario)
        {
            this.destinatario = destinatario;
        }

        public EnumDestinatariosProtocoloPreCadastro destinatario { get; set; }

        public static List<EnumDestinatariosProtocoloPreCadastro> RecuperaAttribute(Enum valor)
        {
            // valor must be a declared named member of its enum, because the GetField result is
            // used without a fallback.
            var atributos = (DestinatarioProtocoloAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(DestinatarioProtocoloAttribute), false);
            if (atributos.Length == 0)
            {
                return null;
            }
            return atributos.Select(a => a.destinatario).ToList();
        }
    }
}
