/*
 * Provider for a multi-line list of e-mail addresses. Valida splits on commas and semicolons and
 * requires every trimmed piece to match a regular expression. ValidaEntrada splits the text into
 * lines and converts the caret to an index that ignores '\r'. It then deletes a character, inserts
 * a line break or inserts the typed character.
 */
using System;
using System.Text.RegularExpressions;

namespace Alnolor.Componentes.Atributos.ProvedoresValidacao
{
    public class ListaEmailsProvedorValidacao : AbstractProvedorValidacao
    {
        public ListaEmailsProvedorValidacao()
        {
        }

        public override bool Valida(string texto)
        {
           Regex regex = new Regex(bt.xx(-742170102));
            // An empty text still yields one empty entry, so it passes only if the pattern matches
            // an empty string.
            foreach (string email in texto.Replace(';', ',').Split(new char[] { ',' }))
            {
                if (!regex.IsMatch(email.Trim()))
                {
                    return false;
                }
            }
            return base.Valida(texto);
        }
        
        public override string ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            Regex r = new Regex(bt.xx(-742169970));
            string[] linhas = texto.Split('\n');
            int indiceSemCaracteresDeQuebra = ObtemIndiceSemCaracteresDeQuebra(texto, indice);
            switch (novoCaractere)
            {
                case '\b':
                    linhas = BackSpace(linhas, indiceSemCaracteresDeQuebra);
                    texto = Agrupa(linhas);
                    break;
                case '\r':
                    texto = TrataEnter(texto, indiceSemCaracteresDeQuebra);
                    break;
                default:
                    linhas = ConcatenaCaractere(linhas, indiceSemCaracteresDeQuebra, novoCaractere);
                    texto = Agrupa(linhas);
                    break;
            }
            // This runs after every branch, so whatever a branch produced has its '\r' removed
            // before each '\n' is swapped for the bt.xx(-742169858) string.
            texto = texto.Replace('\r'.ToString(), string.Empty);
            texto = texto.Replace('\n'.ToString(), bt.xx(-742169858));
            return texto;
        }

        protected internal int ObtemIndiceSemCaracteresDeQuebra(string texto, int indiceOriginal)
        {
            // Every '\r' before the caret is subtracted: for the text a, b, CR, LF, c, d and index
            // 5, one CR precedes the caret, giving 4.
            int indice = indiceOriginal;
            for (int i = 0; i < indiceOriginal; i++)
            {
                if(texto[i] == '\r')
                {
                    indice--;
                }
            }
            return indice;
        }

        protected internal string Agrupa(string[] linhas)
        {
            string texto = string.Empty;
            foreach (string linha in linhas)
            {
                texto = string.Format(bt.xx(-742170061), texto, linha, '\n');
            }
            // The last character left by the final format call is cut off, so the joined text must
            // not be empty.
            texto = texto.Substring(0, texto.Length - 1);
            return texto;
        }
        protected internal string[] BackSpace(string[] linhas, int indiceAdaptado)
        {
            int indiceNaLinha = ObtemIndiceNaLinha(linhas,indiceAdaptado);
            // A caret at the start of a line leaves everything unchanged, so lines are never
            // merged here.
            if (indiceNaLinha == 0)
            {
                return linhas;
            }
            int indiceLinha = ObtemIndiceLinha(linhas, indiceAdaptado);
            string atual = linhas[indiceLinha].Substring(0, indiceNaLinha - 1);
            string prox = linhas[indiceLinha].Substring(indiceNaLinha);
            linhas[indiceLinha] = string.Format(bt.xx(-742169887), atual, prox);
            return linhas;
        }

        protected internal int ObtemIndiceNaLinha(string[] linhas, int indiceAdaptado)
        {
            int indiceAdaptadoAux = 0;
            int indexPosLinha = 0;
            // The count advances once per non-'\r' character and once per line end. For lines ab
            // and cd, index 3 returns 0, the start of the second line. If the count never matches,
            // the position within the last line is returned.
            foreach (string linha in linhas)
            {
                indexPosLinha = 0;
                foreach (char c in linha)
                {
                    if (indiceAdaptadoAux == indiceAdaptado)
                    {
                        return indexPosLinha;
                    }
                    if (c == '\r')
                    {
                        indexPosLinha = 0;
                    }
                    else
                    {
                        indiceAdaptadoAux++;
                        indexPosLinha++;
                    }
                }
                indiceAdaptadoAux++;
            }
            return indexPosLinha;
        }

        protected internal int ObtemIndiceLinha(string[] linhas, int indiceAdaptado)
        {
            int a = 0;
            int b = 0;
            // Only line lengths are added, not line ends: for ab and cd, index 3 stops at the
            // second line (3 < 4) and returns 1, and an index past all lines returns the last
            // line.
            foreach (string linha in linhas)
            {
                b++;
                a += linha.Length;
                if (indiceAdaptado < a)
                {
                    break;
                }
            }
            return  b - 1;
        }
       
        private string TrataEnter(string texto, int indiceSemCaracteresDeQuebra)
        {
            int indiceAdaptadoAux = 0;
            // Each occurrence of the bt.xx(-742169858) string that starts before the caret pushes
            // it right by one, mapping it back onto the raw text; an index past the text then
            // makes Substring throw.
            while (texto.IndexOf(bt.xx(-742169858), indiceAdaptadoAux) > -1)
            {
                indiceAdaptadoAux = texto.IndexOf(bt.xx(-742169858), indiceAdaptadoAux) + 1;
                if (indiceSemCaracteresDeQuebra >= indiceAdaptadoAux)
                {
                    indiceSemCaracteresDeQuebra++;
                }
            }

            string parte1 = texto.Substring(0, indiceSemCaracteresDeQuebra);
            string parte2 = texto.Substring(indiceSemCaracteresDeQuebra);
            
            return string.Format(bt.xx(-742170061), parte1, '\n', parte2);
        }

        protected internal string[] ConcatenaCaractere(string[] linhas, int indiceAdaptado, char novoCaractere)
        {
            // Both helpers get the same '\r'-free index, and the character is placed between the
            // part of the line before that position and the rest.
            int indiceLinha = ObtemIndiceLinha(linhas, indiceAdaptado);
            int indiceNaLinha = ObtemIndiceNaLinha(linhas, indiceAdaptado);
            string atual = linhas[indiceLinha].Substring(0, indiceNaLinha);
            string prox = linhas[indiceLinha].Substring(indiceNaLinha);
            linhas[indiceLinha] = string.Format(bt.xx(-742170061), atual, novoCaractere, prox);
            return linhas;
        }
    }
}
