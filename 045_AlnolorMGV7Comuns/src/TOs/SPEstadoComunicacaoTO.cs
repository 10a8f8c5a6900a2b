/*
 * Carries one balança's communication status: a progress percentage, a state code with its text,
 * and the processing time. It is a plain record that does not derive from AbstractTO.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class SPEstadoComunicacaoTO
    {
        private string FBalanca = string.Empty;
        /// <summary>
        /// No range is enforced, so values outside 0 to 100 are stored as given.
        /// </summary>
        private int FPercentualProgresso;
        private int FCodigoEstado;
        private string FDescricaoEstado = string.Empty;
        /// <summary>
        /// Defaults to DateTime.MinValue until set, unlike Data in PerfilUsuarioTO, which starts at
        /// the current time.
        /// </summary>
        private DateTime FDataProcessamento;

        public string Balanca
        {
            get { return FBalanca; }
            set { FBalanca = value; }
        }

        public int PercentualProgresso
        {
            get { return FPercentualProgresso; }
            set { FPercentualProgresso = value; }
        }

        public int CodigoEstado
        {
            get { return FCodigoEstado; }
            set { FCodigoEstado = value; }
        }

        public string DescricaoEstado
        {
            get { return FDescricaoEstado; }
            set { FDescricaoEstado = value; }
        }

        public DateTime DataProcessamento
        {
            get { return FDataProcessamento; }
            set { FDataProcessamento = value; }
        }
    }
}
