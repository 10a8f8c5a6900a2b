using System;
using System.Linq;
using System.Reflection;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Classe do atributo da validacao se APIs ira enviar o codigoLoja separado do CNPJ (p13) todas nulas por padrao
    /// Caso alguma API queira ser enviada desconsiderando esse campo, alterar a validação no atributo
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValidaLojaAttribute : Attribute
    {
        public TipoValidacaoLojaEnum _tipoValidacao;

        public ValidaLojaAttribute(TipoValidacaoLojaEnum tipoValidacao)
        {
            _tipoValidacao = tipoValidacao;
        }

        /// <summary>
        /// Looks up the store validation rule on the enum member named by apiEnum. It returns
        /// Nenhuma when no member has that name, for example a value outside the enum, or when the
        /// member has no ValidaLoja attribute.
        /// </summary>
        public static TipoValidacaoLojaEnum GetTipoValidacaoLoja(AcessoAPIsEnum apiEnum)
        {
            // GetMember works by name, so this depends on ToString giving the member name. That is
            // the case for a single defined value.
            MemberInfo memberInfo = typeof(AcessoAPIsEnum).GetMember(apiEnum.ToString()).FirstOrDefault();
            if (memberInfo != null)
            {
                ValidaLojaAttribute validaLojaAttribute = memberInfo.GetCustomAttribute<ValidaLojaAttribute>();
                if (validaLojaAttribute != null)
                {
                    return validaLojaAttribute._tipoValidacao;
                }
            }
            return TipoValidacaoLojaEnum.Nenhuma;
        }
    }
}
