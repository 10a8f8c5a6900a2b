/*
 * Describes a user profile: a code, a description, a timestamp, an integer state and a
 * computed-access flag. DescricaoTO returns the description.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class PerfilUsuarioTO : AbstractTO
    {
        private string FCodigoPerfil = string.Empty;
        private string FDescricao = string.Empty;
        /// <summary>
        /// Set from the local clock when the object is built, so each new instance carries its
        /// creation moment until Data is overwritten.
        /// </summary>
        private DateTime FData = DateTime.Now;

        /// <summary>
        /// Any integer is accepted, with no range checked here.
        /// </summary>
        private int FEstado;

        /// <summary>
        /// Starts false, and nothing in this class computes it.
        /// </summary>
        private bool FAcessoCalculado;

        public string CodigoPerfil
        {
            get { return FCodigoPerfil; }
            set { FCodigoPerfil = value; }
        }

        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public int Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        public bool AcessoCalculado
        {
            get { return FAcessoCalculado; }
            set { FAcessoCalculado = value; }
        }

        public override string DescricaoTO
        {
            get { return FDescricao; }
        }
    }
}
