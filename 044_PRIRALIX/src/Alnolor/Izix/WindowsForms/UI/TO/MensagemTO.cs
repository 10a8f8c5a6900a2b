/*
 * Carries one chat message as plain data: its text, author, an optional rating, three flags, a
 * timestamp and a string identifier, with no logic of its own.
 */
using System;

namespace Alnolor.Izix.WindowsForms.UI.TO
{
    public class MensagemTO
    {
        public string Mensagem { get; set; }

        public string Autor { get; set; }

        public bool? Avaliacao { get; set; }

        public bool FunctionCalling { get; set; }

        public bool RagDocumentation { get; set; }

        public bool NomeAutor { get; set; }

        public DateTime DataMensagem { get; set; }

        public string IdMensagem { get; set; }
    }
}
