using System;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    /// <summary>
    /// Delegate para tratamento de erros de comunicação.
    /// </summary>
    public delegate void ErroComunicacaoHandler(object sender, ErroComunicacao e);
}
