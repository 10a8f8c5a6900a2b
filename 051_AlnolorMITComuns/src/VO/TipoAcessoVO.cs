/*
 * Holds only a Descricao text on the PadraoVO base.
 */
namespace Alnolor.MIT.Comuns.VO
{
	public class TipoAcessoVO : PadraoVO
	{
		public string Descricao { get; set; }
	}
}
