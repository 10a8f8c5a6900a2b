using System;
using System.Globalization;
using System.Reflection;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.Service.Controller
{
    /// <summary>
    /// Converte os valores lidos de um registro de integração ESL para as propriedades do item.
    /// </summary>
    public static class ConverterValoresPostagem
    {
        /// <summary>
        /// Grava o valor na propriedade do item que tem o nome do campo de destino. Números aceitam
        /// ponto ou vírgula decimal; um valor que não converte deixa a propriedade como estava.
        /// </summary>
        public static void PreencherPropriedadeItemESL(ItemIntegracaoESLTO item, EnumTipoDadoCampoESL campoDestino, string valor)
        {
            PropertyInfo propriedade = typeof(ItemIntegracaoESLTO).GetProperty(campoDestino.ToString());
            if (propriedade == null || !propriedade.CanWrite)
                return;

            if (propriedade.PropertyType == typeof(string))
            {
                propriedade.SetValue(item, valor ?? string.Empty);
            }
            else if (propriedade.PropertyType == typeof(decimal))
            {
                string texto = (valor ?? string.Empty).Trim();
                if (texto.Contains(",") && !texto.Contains("."))
                    texto = texto.Replace(',', '.');
                if (decimal.TryParse(texto, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal numero))
                    propriedade.SetValue(item, numero);
            }
        }
    }
}
