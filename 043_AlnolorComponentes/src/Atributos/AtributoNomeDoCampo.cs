/*
 * Attaches a field-name string to a property or type and reads it back through reflection, with
 * one helper for properties and one for types; each returns null when the attribute is absent.
 */
using System;

namespace Alnolor.Componentes.Atributos
{
    [AttributeUsage(System.AttributeTargets.All)]
    public class AtributoNomeDoCampo : System.Attribute
    {
        private string nome;

        public AtributoNomeDoCampo(string nome)
        {
            Valor = nome;
        }

        public string Valor { get => nome; private set => nome = value; }

        public static string RecuperaNomeCampoAttribute(System.Reflection.PropertyInfo propriedade)
        {
            AtributoNomeDoCampo tributo = (AtributoNomeDoCampo)System.Attribute.GetCustomAttribute(propriedade, typeof(AtributoNomeDoCampo));

            if (tributo == null)
                return null;
            else
                return tributo.Valor;

        }

        public static object RecuperaNomeCampoAttribute(Type tipo)
        {
            // Inherited attributes are ignored because inherit is false.
            AtributoNomeDoCampo[] atributos = (AtributoNomeDoCampo[])tipo.GetCustomAttributes(typeof(AtributoNomeDoCampo), false);
            if (atributos.Length == 0)
                return null;

            string snome = atributos[0].Valor;

            if (snome == null)
                snome = null;
            return snome;

        }
    }
}
