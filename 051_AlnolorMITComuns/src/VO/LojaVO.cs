/*
 * Identifies a store by an int code, a name and configuration text, and builds a key string from
 * all three. It does not derive from PadraoVO.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class LojaVO
    {
        private int _Codigo;
        private string _Nome;
        private string _Configuracao;

        public int Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        public string Configuracao
        {
            get { return _Configuracao; }
            set { _Configuracao = value; }
        }

        /// <summary>
        /// Joins code, underscore, name and configuration: Codigo 3, Nome "Centro", Configuracao
        /// "A" give "3_CentroA"; a null string adds nothing.
        /// </summary>
        public string Hash()
        {
            return _Codigo.ToString() + "_" + Nome + _Configuracao;
        }
    }
}
