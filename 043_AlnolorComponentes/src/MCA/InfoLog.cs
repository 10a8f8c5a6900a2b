/*
 * Holds one log entry: numeric category and structure codes, the message text and its sender. The
 * two codes are plain ints with no range check, and a default instance has both at 0 and null
 * strings.
 */
using System.Xml.Serialization;

namespace Alnolor.Componentes.MCA
{
	public struct InfoLog
	{
        private int categoria;
        private int estrutura;
        private string mensagem;
        private string remetente;

        public int Categoria
        {
            get { return categoria; }
            set { categoria = value; }
        }

        public int Estrutura
        {
            get { return estrutura; }
            set { estrutura = value; }
        }

        public string Mensagem
        {
            get { return mensagem; }
            set { mensagem = value; }
        }

        public string Remetente
        {
            get { return remetente; }
            set { remetente = value; }
        }
    }
}
