/*
 * Describes one log entry: a code, a tag or message with optional auxiliary strings and a numeric
 * tag, plus import and memory-only flags.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class InformacoesLog
    {
        public string Codigo { get; set; }

        public string TagOuMensagem { get; set; }

        public bool Importado { get; set; }

        public string[] InfoAuxiliar { get; set; }

        public int TagInfoMensagem { get; set; }

        public bool RegistraApenasEmMemoria { get; set; }

        /// <summary>
        /// The strings start empty, InfoAuxiliar starts null, and RegistraApenasEmMemoria is left
        /// at its default of false.
        /// </summary>
        public InformacoesLog()
        {
            this.Codigo = string.Empty;
            this.TagOuMensagem = string.Empty;
            this.Importado = false;
            this.InfoAuxiliar = null;
            this.TagInfoMensagem = 0;
        }
    }
}
