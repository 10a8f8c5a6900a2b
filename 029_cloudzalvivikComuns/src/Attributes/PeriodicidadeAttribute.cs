using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Periodicidade padrão do alerta: intervalo, unidade e valor mínimo.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class PeriodicidadeAttribute : Attribute
    {
        public PeriodicidadeAttribute(int valor, EnumPeriodicidade periodicidade, int minimo)
        {
            Valor = valor;
            Tipo = periodicidade;
            Minimo = minimo;
        }

        public int Valor { get; }

        public EnumPeriodicidade Tipo { get; }

        public int Minimo { get; }
    }
}
