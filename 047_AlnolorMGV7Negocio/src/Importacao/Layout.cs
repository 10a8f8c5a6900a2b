using System;
using System.Linq.Expressions;
using System.Reflection;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Importacao
{
/// <summary>
/// Classe que guarda onde esta localizado variaveis e o tamanho na linha do arquivo que esta sendo analisado. 
/// Elimina proximidade de informação semelhantes.
/// Evolução da Vesão 7.5.1.18 problemas com pontos e virgulas no nome e na observação do texto genérico
/// </summary>
    internal class Layout
    {
        /// <summary>
        /// Holds the body of the lambda given to Cria; only a property access such as () =&gt;
        /// obj.Prop can be read or written.
        /// </summary>
        private Expression _expression;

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
        // construtor vazio privado impede que outras classes possam instanciar um objeto da classe sem passar os parametros corretos
        private Layout()
        { }

        internal int Tamanho { get; private set; }

        internal int Tag { get; private set; }

        /// <summary>
        /// A layout without an expression only reserves width; Get returns an empty string and Set
        /// does nothing.
        /// </summary>
        internal static Layout Cria(int tamanho)
        {
            return new Layout(tamanho);
        }

        internal static Layout Cria<T>(Expression<Func<T>> e, int tamanho, int tag = 0)
        {
            return new Layout(e.Body, tamanho, tag);
        }

        /// <summary>
        /// Converts value to the property type with Convert.ChangeType, so text like "12" can set
        /// an int. A value that cannot be converted throws.
        /// </summary>
        public void SetPropertyValue<T>(T target, object value)
        {
            var expression = this._expression as MemberExpression;

            if (expression != null)
            {
                var prop = expression.Member as PropertyInfo;

                if (prop != null)
                {
                    prop.SetValue(target, Convert.ChangeType(value, prop.PropertyType), null);
                }
            }
        }

        public string GetPropertyValue<T>(T target)
        {
            string retorno = string.Empty;
            var expression = this._expression as MemberExpression;

            if (expression != null)
            {
                var prop = expression.Member as PropertyInfo;
                // A null property value gives an empty field.
                object valor = prop.GetValue(target, null);
                retorno = valor == null ? string.Empty : valor.ToString();
                // evoluçãoda Vesão 7.5.1.18 problemas com pontos e virgulas no nome e na observação do texto genérico
                if (prop.PropertyType == typeof(string))
                {
                    // Strings are padded on the left with spaces and other types with zeros, for
                    // example 42 with Tamanho 5 gives "00042". Longer values are not cut.
                    retorno = retorno.PadLeft(this.Tamanho,' ');
                }
                else
                {
                    retorno = retorno.PadLeft(this.Tamanho, '0');
                }
            }
            return retorno;
        }
    }
}
