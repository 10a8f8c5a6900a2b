/*
 * Attribute for any target holding one boolean; LeitorAtributo.RecuperaDadosbinariosAttribute
 * reads it from an enum member and returns false when absent.
 */
using System;

namespace Alnolor.Componentes.Atributos
{
    [AttributeUsage(AttributeTargets.All)]
    public class DadosbinariosAttribute : Attribute
    {
        private bool _dadosBinarios;

        public DadosbinariosAttribute(bool dadosBinarios)
        {
            Dadosbinarios = dadosBinarios;
        }

        public bool Dadosbinarios
        {
            get { return _dadosBinarios; }
            set { _dadosBinarios = value; }
        }
    }
}
