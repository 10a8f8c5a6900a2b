using System;

namespace Alnolor.Componentes.Exceptions
{
    /// <summary>
    /// Erro dos componentes com um código numérico que identifica a situação.
    /// </summary>
    [Serializable]
    public class AlnolorException : Exception
    {
        public AlnolorException(string mensagem, int codigo)
            : base(mensagem)
        {
            Codigo = codigo;
        }

        public int Codigo { get; private set; }
    }
}
