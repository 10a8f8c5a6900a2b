using System.Collections.Generic;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Product row for price tables. Preco and PrecoPromocao are float, so values such as 1.10 are
    /// stored approximately and can show rounding error when compared or summed.
    /// </summary>
    public class ItemVO : PadraoVO
    {
        private string _Codigo;
        private string _Descricao;
        private float _Preco;
        private bool _Promocao;
        private float _PrecoPromocao;
        private DepartamentoVO _Departamento;

        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        public float Preco
        {
            get { return _Preco; }
            set { _Preco = value; }
        }

        /// <summary>
        /// Filled by the query that loaded the item. Read ValorEmPromocaoInformadoNoItem when the
        /// flag set on the item itself is the one needed.
        /// </summary>
        public bool Promocao
        {
            get { return _Promocao; }
            set { _Promocao = value; }
        }

        /// <summary>
        /// Extraido propriedade _Promocao pois quando "Pesquisar_Item_Tabela_Sequencial" era retornado o atributo "Promocao" vinha Falso,
        /// mas na consulta Pesquisar_Precos, o atributo promoção vinha Verdadeiro. 
        /// Por isto extraimos, e atribuimos o valor no DAO..
        /// </summary>
        public bool ValorEmPromocaoInformadoNoItem { get; set; }


        public float PrecoPromocao
        {
            get { return _PrecoPromocao; }
            set { _PrecoPromocao = value; }
        }

        public DepartamentoVO Departamento
        {
            get { return _Departamento; }
            set { _Departamento = value; }
        }

        //Complemento para controle de exibição na tabela!
        public int Ordem { get; set; }

        public bool ItemComposto { get; set; }

        /// <summary>
        /// Coluna em que o item principal de um item composto é exibido
        /// </summary>
        public int ColunaExibicaoItemPrincipal { get; set; }
        public int ItemColuna01 { get; set; }
        public int ItemColuna02 { get; set; }
        public int ItemColuna03 { get; set; }
        public int ItemColuna04 { get; set; }

        /// <summary>
        /// Itens filhos de um item composto, por coluna
        /// </summary>
        public Dictionary<int, ItemVO> itensFilhosCompostos { get; set; }
    }

    /// <summary>
    /// Orders items by their Codigo read as an integer, so "9" sorts before "10", the reverse of
    /// plain string order.
    /// </summary>
    public class ComparadorCodigo : System.Collections.Generic.IComparer<ItemVO>
    {
        public int Compare(ItemVO x, ItemVO y)
        {
            // int.Parse throws on a null, empty or non-numeric code, and on a value above
            // int.MaxValue, so every item in the list must have a numeric code in int range.
            return int.Parse(x.Codigo).CompareTo(int.Parse(y.Codigo));
        }
    }
}
