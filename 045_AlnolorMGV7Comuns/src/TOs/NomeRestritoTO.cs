/*
 * Holds a name with an optional date and a user security policy code. DescricaoTO returns the
 * name.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class NomeRestritoTO : AbstractTO
    {
        public string Nome { get; set; }

        public DateTime? Data { get; set; }

        public override string DescricaoTO
        {
            get { return this.Nome; }
        }
                
        public string CodigoDaPoliticaDeSegurancaDoUsuario { get; set; }

    }
}
