using System;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Pede a tradução de uma tag; quem trata o evento preenche Texto.
    /// </summary>
    public class TraducaoEvento : EventArgs
    {
        public TraducaoEvento(int tag)
        {
            Tag = tag;
            Texto = string.Empty;
        }

        public int Tag { get; private set; }

        public string Texto { get; set; }
    }
}
