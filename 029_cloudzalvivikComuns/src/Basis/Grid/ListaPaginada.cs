/*
 * Wraps a list of items for a paged grid together with its paging data, search settings and
 * untyped extra data. The constructor keeps the given list as it is and creates a new
 * DadosListaPagina and a new PesquisaViewModel, so both are non-null unless replaced later. Itens
 * can only be set through the constructor. The string properties are plain holders, and
 * HorarioVerao starts true.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.Basis.Grid
{
    public class ListaPaginada<T>: IListaPaginada
    {
        private DadosListaPagina _dadosPaginacao;
        private object _dadosAdicionais;
        private PesquisaViewModel _dadosPesquisa;
        private List<T> _itens;
        private object _dadosMapaNavegacao;
        public string mgvParams { get; set; }

        public string TimeZone { get; set; }
        public bool HorarioVerao { get; set; } = true;
        public string guardianParams { get; set; }
        public string industriaParams { get; set; }
        public string sparfenlelorParams { get; set; }
        public string gipfenlelorParams { get; set; }
        public string spffenlelorParams { get; set; }
        public string mwsFenlelorParams { get; set; }



        public ListaPaginada(List<T> itens)
        {
            // The list is not checked, so a null argument leaves Itens null.
            Itens = itens;
            DadosPaginacao = new DadosListaPagina();
            DadosPesquisa = new PesquisaViewModel();
        }

        public DadosListaPagina DadosPaginacao
        {
            get { return _dadosPaginacao; }
            set { _dadosPaginacao = value; }
        }

        /// <summary>
        /// Typed as object, so any value fits and readers must cast it back.
        /// </summary>
        public object DadosAdicionais
        {
            get { return _dadosAdicionais; }
            set { _dadosAdicionais = value; }
        }

        public PesquisaViewModel DadosPesquisa
        {
            get { return _dadosPesquisa; }
            set { _dadosPesquisa = value; }
        }

        public List<T> Itens
        {
            get { return _itens; }
            private set { _itens = value;}
        }

        public object DadosMapaNavegacao
        {
            get
            {
                return _dadosMapaNavegacao;
            }
            set
            {
                _dadosMapaNavegacao = value;
            }
        }
    }
}
