/*
 * Describes a news item: a code, a title, a TipoNoticia kind, an RSS address with a filter and a
 * refresh interval, plain text, a background image with an optional file id, a code-page text and
 * a scroll speed. Only _PaginaCodigo and _Velocidade have initializers, so the other strings stay
 * null and the interval stays 0 until set.
 */
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    public class NoticiaVO : PadraoVO
    {
        private string _Codigo;
        private string _Titulo;
        private TipoNoticia _TipoNoticia;
        private string _EnderecoRSS;
        private string _Filtro;
        private string _Texto;
        private string _ImagemFundo;
        /// <summary>
        /// Starts as the type name of the platform's default Encoding, because Encoding.ToString
        /// gives the object's type name.
        /// </summary>
        private string _PaginaCodigo = System.Text.Encoding.Default.ToString();
        private int _IntervaloAtualizacaoRSS;
        private VelocidadeNoticiaEnum _Velocidade = VelocidadeNoticiaEnum.Normal;

        /// <summary>
        /// Nullable, so it can be null, whereas TabelaPrecoVO's int file ids default to 0.
        /// </summary>
        private int? _IdArquivo;

        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Titulo
        {
            get { return _Titulo; }
            set { _Titulo = value; }
        }

        public TipoNoticia TipoNoticia
        {
            get { return _TipoNoticia; }
            set { _TipoNoticia = value; }
        }

        public string EnderecoRSS
        {
            get { return _EnderecoRSS; }
            set { _EnderecoRSS = value; }
        }

        public string Filtro
        {
            get { return _Filtro; }
            set { _Filtro = value; }
        }

        public string Texto
        {
            get { return _Texto; }
            set { _Texto = value; }
        }

        public string ImagemFundo
        {
            get { return _ImagemFundo; }
            set { _ImagemFundo = value; }
        }

        public int IntervaloAtualizacaoRSS
        {
            get { return _IntervaloAtualizacaoRSS; }
            set { _IntervaloAtualizacaoRSS = value; }
        }

        public string PaginaCodigo
        {
            get { return _PaginaCodigo; }
            set { _PaginaCodigo = value; }
        }

        public VelocidadeNoticiaEnum Velocidade
        {
            get { return _Velocidade; }
            set { _Velocidade = value; }
        }

        public int? IdArquivo
        {
            get { return _IdArquivo; }
            set { _IdArquivo = value; }
        }

    }
}
