using System;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Argumentos genéricos de evento: três textos, um objeto (Arg4) e um indicador (Arg5) que o
    /// tratador pode mudar para responder a quem disparou.
    /// </summary>
    public class EventoPadrao : EventArgs
    {
        public EventoPadrao()
        {
        }

        public EventoPadrao(bool arg5)
        {
            Arg5 = arg5;
        }

        public EventoPadrao(string arg1)
        {
            Arg1 = arg1;
        }

        public EventoPadrao(string arg1, object arg4)
        {
            Arg1 = arg1;
            Arg4 = arg4;
        }

        /// <summary>
        /// Tradução (TraducaoBase.PegaTexto): Arg1 é a tag, Arg3 o texto original e Arg2 o resultado.
        /// </summary>
        public EventoPadrao(string arg1, string arg3, string arg2)
        {
            Arg1 = arg1;
            Arg2 = arg2;
            Arg3 = arg3;
        }

        public string Arg1 { get; set; }
        public string Arg2 { get; set; }
        public string Arg3 { get; set; }
        public object Arg4 { get; set; }
        public bool Arg5 { get; set; }
    }
}
