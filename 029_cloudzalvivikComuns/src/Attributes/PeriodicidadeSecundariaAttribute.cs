using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Periodicidade secundária do alerta: intervalo, unidade e valor mínimo.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class PeriodicidadeSecundariaAttribute : Attribute
    {
        public PeriodicidadeSecundariaAttribute(int valor, EnumPeriodicidade periodicidade, int minimo)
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
