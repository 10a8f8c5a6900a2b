/*
 * Holds a PerfilUsuarioVO on PadraoVO: a string CodigoPerfil, Descricao, an int Estado, and
 * AcessoCalculado, which starts false.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class PerfilUsuarioVO: PadraoVO
    {
        public string CodigoPerfil { get; set; }
        public string Descricao { get; set; }
        public int Estado { get; set; }

        private bool FAcessoCalculado = false;
        public bool AcessoCalculado
        {
            get { return FAcessoCalculado; }
            set { FAcessoCalculado = value; }
        }
    }
}
