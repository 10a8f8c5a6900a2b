/*
 * Holds one BalancaVO record on top of PadraoVO's Sequencial and Data: Descricao,
 * CodigoDepartamento, CodigoLoja and IP. Its string fields are null and its codes are 0 until
 * assigned.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class BalancaVO : PadraoVO
    {
        private string _Descricao;
        public string Descricao { get { return _Descricao; } set { _Descricao = value; } }

        private int _CodigoDepartamento;
        public int CodigoDepartamento { get { return _CodigoDepartamento; } set { _CodigoDepartamento = value; } }

        private int _CodigoLoja;
        public int CodigoLoja { get { return _CodigoLoja; } set { _CodigoLoja = value; } }

        private string _IP;
        public string IP { get { return _IP; } set { _IP = value; } }
        
        /// <summary>
        /// DescricaoParaListas is stored on its own and nothing here derives it from Descricao, so
        /// the two only match if a caller sets both.
        /// </summary>
        private string descricaoParaListas;
        public string DescricaoParaListas { get { return descricaoParaListas; } set { descricaoParaListas = value; } }
    }
}
