/*
 * Holds one ItemListaMusicaVO row: CodigoLista, CodigoMusica, Ordem, Descricao and Duracao, on
 * PadraoVO.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class ItemListaMusicaVO : PadraoVO
    {
        public int CodigoLista { get; set; }
        public int CodigoMusica { get; set; }
        public int Ordem { get; set; }
        public string Descricao { get; set; }
        public int Duracao { get; set; }

    }
}
