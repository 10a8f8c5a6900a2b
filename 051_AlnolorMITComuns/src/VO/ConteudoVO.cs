/*
 * Describes one ConteudoVO entry as plain stored values on PadraoVO: Ordem, a TipoConteudo,
 * references to MidiaVO, NoticiaVO, ConteudoWebVO and TabelaPrecoVO, a presentation window guarded
 * by UtilizaControleExibicao, TempoApresentacao, Grade and Zona. No setter checks or links the
 * values, so only callers keep Tipo and whichever reference is filled in step. The object
 * references start null and the dates start at DateTime.MinValue until assigned.
 */
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    public class ConteudoVO : PadraoVO
    {
        private int _Ordem;
        private TipoConteudo _Tipo;
        private MidiaVO _Midia;
        private NoticiaVO _Noticia;
        private ConteudoWebVO _ConteudoWebVO;
        /// <summary>
        /// The flag and the two dates are stored separately. Nothing here checks that
        /// DataInicioApresentacao comes before DataFinalApresentacao, and nothing here reads the
        /// flag.
        /// </summary>
        private bool _UtilizaControleExibicao;
        private System.DateTime _DataInicioApresentacao;
        private System.DateTime _DataFinalApresentacao;
        /// <summary>
        /// TempoApresentacao is stored exactly as given, including 0 or a negative value.
        /// </summary>
        private int _TempoApresentacao;
        private TabelaPrecoVO _TabelaPreco;
        private int _Grade;
        private int _Zona;

        public int Ordem
        {
            get { return _Ordem; }
            set { _Ordem = value; }
        }

        public TipoConteudo Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public MidiaVO Midia
        {
            get { return _Midia; }
            set { _Midia = value; }
        }

        public NoticiaVO Noticia
        {
            get { return _Noticia; }
            set { _Noticia = value; }
        }

        public ConteudoWebVO ConteudoWeb
        {
            get { return _ConteudoWebVO; }
            set { _ConteudoWebVO = value; }
        }

        public bool UtilizaControleExibicao
        {
            get { return _UtilizaControleExibicao; }
            set { _UtilizaControleExibicao = value; }
        }

        public System.DateTime DataInicioApresentacao
        {
            get { return _DataInicioApresentacao; }
            set { _DataInicioApresentacao = value; }
        }

        public System.DateTime DataFinalApresentacao
        {
            get { return _DataFinalApresentacao; }
            set { _DataFinalApresentacao = value; }
        }

        public int TempoApresentacao
        {
            get { return _TempoApresentacao; }
            set { _TempoApresentacao = value; }
        }

        public TabelaPrecoVO TabelaPreco
        {
            get { return _TabelaPreco; }
            set { _TabelaPreco = value; }
        }

        public int Grade
        {
            get { return _Grade; }
            set { _Grade = value; }
        }

        public int Zona
        {
            get { return _Zona; }
            set { _Zona = value; }
        }
    }
}
