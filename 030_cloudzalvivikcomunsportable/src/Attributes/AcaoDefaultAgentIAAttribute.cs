/*
 * Attaches a default action string to enum members and reads it back by reflection from a given
 * enum value.
 */
using System;
namespace cloud.zalvivik.comuns.portable.Attributes
{
    public class AcaoDefaultAgentIAAttribute : Attribute
    {
        string _acaodefault;

        public AcaoDefaultAgentIAAttribute(String abreviacao)
        {
            AcaoDefault = abreviacao;
        }
        public string AcaoDefault { get => _acaodefault; set => _acaodefault = value; }

        public static String RecuperaAttribute(Enum valor)
        {
            // The member is looked up by its name. An undefined value such as (E)99 prints as
            // "99", finds no field and yields null.
            System.Reflection.FieldInfo fi = valor.GetType().GetField(valor.ToString());
            if (fi == null)
                return null;
            var attributes = (AcaoDefaultAgentIAAttribute[])fi.GetCustomAttributes(
                typeof(AcaoDefaultAgentIAAttribute), false);

            if (attributes.Length == 0)
                return null;

            return attributes[0].AcaoDefault;
        }
    }
}
