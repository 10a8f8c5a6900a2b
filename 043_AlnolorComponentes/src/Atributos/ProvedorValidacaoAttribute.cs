/*
 * Field attribute that names a validation provider type and builds an instance of it at once, in
 * the constructor and again whenever TipoProvedorDeValidacao is set. Reflection constructs a new
 * attribute object on each query, so every read yields its own provider instance.
 */
using System;
using Alnolor.Componentes.Atributos.ProvedoresValidacao;
using Alnolor.Componentes.Controls.Exceptions;

namespace Alnolor.Componentes.Atributos
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ProvedorValidacaoAttribute : Attribute
    {
        private Type _tipoProvedorValidacao;
        private AbstractProvedorValidacao _provedorValidacao;

        public ProvedorValidacaoAttribute(Type tipoProvedorValidacao)
        {
            _tipoProvedorValidacao = tipoProvedorValidacao;
            Altera(tipoProvedorValidacao);
        }

        public Type TipoProvedorDeValidacao
        {
            get { return _tipoProvedorValidacao; }

            set
            {
                _tipoProvedorValidacao = value;
                Altera(value);
            }
        }

        public AbstractProvedorValidacao ProvedorValidacao
        {
            get { return _provedorValidacao; }
            set { _provedorValidacao = value; }
        }

        /// <summary>
        /// CreateInstance returns null for a type it cannot find, which fails the is-check and
        /// raises the translated AlnolorComponenteException. A null type makes d.Assembly throw
        /// NullReferenceException, which is rethrown as ArgumentNullException.
        /// </summary>
        private void Altera(Type d)
        {
            try
            {
                //Cria instância.
                var o = d.Assembly.CreateInstance(d.FullName);

                //Se esta instância não herdar de AbstractProvedorValidacao lança exceção.
                if (!(o is AbstractProvedorValidacao))
                    throw new AlnolorComponenteException(AlnolorTraducao.ObtemInstancia().TraduzTag(20003));

                _provedorValidacao = (AbstractProvedorValidacao) o;
            }
            catch (NullReferenceException)
            {
                throw new ArgumentNullException(bt.xx(-742170220));
            }
        }
    }
}
