/*
 * Carries the details of one frame error: its text, the index of the last byte stored when it was
 * found, and the bytes received. Clone makes a member-by-member copy. Because strings are
 * immutable and the position is an int, later changes to the original do not show in the copy.
 */
using System;

namespace Alnolor.Componentes.WIM.GIP
{
    public class DadosErroCSN810EventArgs : ICloneable
    {

        private string mensagemErro;
        private int posicaoErro;
        private string dado;


        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string MensagemErro
        {
            get
            {
                return mensagemErro;
            }

            set
            {
                mensagemErro = value;
            }
        }

        public int PosicaoErro
        {
            get
            {
                return posicaoErro;
            }

            set
            {
                posicaoErro = value;
            }
        }

        public string Dado
        {
            get
            {
                return dado;
            }

            set
            {
                dado = value;
            }
        }
    }
}
