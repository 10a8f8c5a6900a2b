/*
 * Base for validation providers: by default any text is valid, each keystroke is appended to the
 * end regardless of the caret index, and TrataBackspace reports false.
 */
using System.ComponentModel;

namespace Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao
{
    public abstract class AbstractProvedorValidacao : Component
    {
        private bool FTrataBackspace = false;

        public virtual bool Valida(string texto)
        {
            return true;
        }

        public virtual string ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            return string.Concat(texto, novoCaractere);
        }

        public virtual bool TrataBackspace
        {
            get { return FTrataBackspace; }
        }
    }
}
