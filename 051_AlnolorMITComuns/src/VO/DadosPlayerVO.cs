/*
 * Carries one DadosPlayerVO entry: Arquivo, TempoApresenacao, Zona, SequenciaProgramacao,
 * TipoConteudo, Codigo, Noticia and VelocidadeNoticia. Unlike the other VO classes, it does not
 * derive from PadraoVO, so it has no Sequencial or Data.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class DadosPlayerVO
    {
        private string _Arquivo;
        private int _TempoApresenacao;
        private int _Zona;
        private int _SequenciaProgramacao;
        /// <summary>
        /// TipoConteudo is a plain int here, and so is Noticia further down. ConteudoVO uses the
        /// TipoConteudo enum and a NoticiaVO object for the same ideas.
        /// </summary>
        private int _TipoConteudo;

        public string Arquivo
        {
            get { return _Arquivo; }
            set { _Arquivo = value; }
        }

        public int TempoApresenacao
        {
            get { return _TempoApresenacao; }
            set { _TempoApresenacao = value; }
        }

        public int Zona
        {
            get { return _Zona; }
            set { _Zona = value; }
        }

        public int SequenciaProgramacao
        {
            get { return _SequenciaProgramacao; }
            set { _SequenciaProgramacao = value; }
        }

        public int TipoConteudo
        {
            get { return _TipoConteudo; }
            set { _TipoConteudo = value; }
        }

        public string Codigo { get; set; }

        public int Noticia { get; set; }

        public int VelocidadeNoticia { get; set; }
    }
}
