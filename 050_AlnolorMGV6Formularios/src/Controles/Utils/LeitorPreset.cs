using System;
using System.Reflection;
using Alnolor.MGV6.Formularios.Controles.Atributos;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV6.Formularios.Controles.Utils
{
    /// <summary>
    /// Classe responsável por ler os atributos dos presets.
    /// </summary>
    internal class LeitorPreset
    {
        private LeitorPreset()
        {
        }

        /// <summary>
        /// Obtem o Atributo com o provedor de validação.
        /// </summary>
        /// <param name="presetEnum">Preset para exemplos de validação.</param>
        /// <returns>Provededor de validação.</returns>
        internal static AbstractProvedorValidacao ObtemProvedorValidacao(Enum presetEnum)
        {
            try
            {
                FieldInfo fi = presetEnum.GetType().GetField(presetEnum.ToString());
                // When the attribute is missing, the [0] index throws. The catch turns that into
                // null rather than an error.
                ProvedorValidacaoAttribute attribute = (ProvedorValidacaoAttribute)fi.GetCustomAttributes(typeof(ProvedorValidacaoAttribute), false)[0];
                if (attribute != null && attribute.ProvedorValidacao != null)
                {
                    return attribute.ProvedorValidacao;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Obtem a Expressão regular.
        /// </summary>
        /// <param name="presetEnum">Preset para extração da expressão regular.</param>
        /// <returns>Expressão regular obtida.</returns>
        internal static string ObtemExpressaoRegular(Enum presetEnum)
        {
            try
            {
                FieldInfo fi = presetEnum.GetType().GetField(presetEnum.ToString());
                ExpressaoRegularAttribute attribute = (ExpressaoRegularAttribute)fi.GetCustomAttributes(typeof(ExpressaoRegularAttribute), false)[0];
                if (attribute != null && attribute.ExpressaoRegular != null)
                {
                    return attribute.ExpressaoRegular;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

    }
}
