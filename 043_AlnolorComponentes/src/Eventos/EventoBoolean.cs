using System;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Pergunta a quem trata o evento, com a operação em curso; a resposta volta em Valor.
    /// </summary>
    public class EventoBoolean : EventArgs
    {
        public EventoBoolean(bool valor)
        {
            Valor = valor;
        }

        public EventoBoolean(bool valor, TipoOperacaoEnum tipoOperacao)
            : this(valor)
        {
            TipoOperacao = tipoOperacao;
        }

        public bool Valor { get; set; }

        public TipoOperacaoEnum TipoOperacao { get; private set; }
    }
}
