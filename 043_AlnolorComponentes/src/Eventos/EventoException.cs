using System;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Leva a exceção ocorrida e a unidade de negócio em que ela ocorreu.
    /// </summary>
    public class EventoException : EventArgs
    {
        public EventoException(Exception valor, int unidadeNegocio)
        {
            Valor = valor;
            UnidadeNegocio = unidadeNegocio;
        }

        public Exception Valor { get; private set; }

        public int UnidadeNegocio { get; private set; }
    }
}
