using System;

namespace Alnolor.Componentes.Controls.Exceptions
{
    /// <summary>
    /// Erro de uso de um componente (atributo ou controle mal configurado), com a mensagem traduzida.
    /// </summary>
    [Serializable]
    public class AlnolorComponenteException : Exception
    {
        public AlnolorComponenteException(string mensagem)
            : base(mensagem)
        {
        }
    }
}
