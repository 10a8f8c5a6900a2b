/*
 * Field attribute holding one read-only boolean set by its constructor; the private parameterless
 * constructor forces every use to pass the flag.
 */
using System;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class AcumuladoAttribute : Attribute
    {
        private readonly bool _UtilizaAcumulados;
     
        public bool UtilizaAcumulados { get { return _UtilizaAcumulados; } }

        public AcumuladoAttribute(bool utilizaImagemNativa)
        {
            _UtilizaAcumulados = utilizaImagemNativa;
        }

        private AcumuladoAttribute()
        {
        }
    }
}
