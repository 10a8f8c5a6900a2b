/*
 * Describes one fixed-width field: its width Tamanho, an optional Tag, and an optional member
 * expression taken from a lambda such as () => to.Preco. SetPropertyValue and GetPropertyValue
 * resolve that expression's property by reflection. They apply it to the target passed in, not to
 * the object captured by the lambda. Values read back are padded on the left to the field width.
 */
using System;
using System.Reflection;
using System.Linq.Expressions;
using Alnolor.MGV6.Comuns.Utils;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class Layout
    {
        private Expression _expression;

        /// <summary>
        /// A width-only layout has no expression, so SetPropertyValue does nothing and
        /// GetPropertyValue returns an empty string.
        /// </summary>
        internal Layout(int tamanho)
        {
            this.Tamanho = tamanho;
        }

        internal Layout(Expression expression, int tamanho, int tag = 0)
        {
            this._expression = expression;
            this.Tamanho = tamanho;
            this.Tag = tag;
        }
        private Layout() { }

        internal int Tamanho { get; private set; }

        internal int Tag { get; private set; }

        internal static Layout Cria(int tamanho)
        {
            return new Layout(tamanho);
        }

        /// <summary>
        /// Only the lambda body, the member access, is kept.
        /// </summary>
        internal static Layout Cria<T>(Expression<Func<T>> expression, int tamanho, int tag = 0)
        {
            return new Layout(expression.Body, tamanho, tag);
        }

        public void SetPropertyValue<T>(T target, object value)
        {
            MemberExpression memberExpression = _expression as MemberExpression;
            if (memberExpression != null)
            {
                PropertyInfo property = memberExpression.Member as PropertyInfo;
                // The value is converted to the property's type first; for example, "12" becomes
                // 12 for an int property.
                if (property != null) property.SetValue(target, Convert.ChangeType(value, property.PropertyType), null);
            }
        }

        public string GetPropertyValue<T>(T target)
        {
            string dadoRetorno = string.Empty;
            MemberExpression memberExpression = _expression as MemberExpression;
            if (memberExpression != null)
            {
                PropertyInfo property = memberExpression.Member as PropertyInfo;
                object valor = property.GetValue(target, null);

                dadoRetorno = valor == null ? string.Empty : valor.ToString();
                // Strings are padded with spaces and other types with zeros. For example, int 42
                // with Tamanho 5 gives "00042". PadLeft never truncates, so longer values keep
                // their full length.
                if (property.PropertyType == typeof(string))
                    dadoRetorno = dadoRetorno.PadLeft(Tamanho, ' ');
                else
                    dadoRetorno = dadoRetorno.PadLeft(Tamanho, '0');
            }
            return dadoRetorno;
        }
    }
}
