/*
 * Computes paging for a grid. TotalPaginas comes from TotalItens and ItensPorPagina, and
 * MontaPaginacao builds a window of TotalPaginasVisiveis page links that starts at
 * PrimeiraPaginaVisivel. The caller sets these properties and then calls MontaPaginacao before
 * GetPaginas, which returns null until then. The page array is NonSerialized, so serializers that
 * honour that attribute leave it out.
 */
using System;

namespace cloud.zalvivik.comuns.Basis.Grid
{
    [Serializable]
    public class DadosListaPagina
    {
        [NonSerialized]
        private Dados[] _paginas;

        public DadosListaPagina()
        {
        }

        public Dados[] GetPaginas()
        {
            return _paginas;
        }

        public void MontaPaginacao()
        {
            _paginas = new Dados[TotalPaginasVisiveis];

            var stop = PrimeiraPaginaVisivel;
            for (var i = 0; i < TotalPaginasVisiveis; i++)
            {
                _paginas[i] = new Dados();

                // Pages past the end are still built but marked inactive. For example, first page
                // 9 with 5 visible and 10 in total gives 9 and 10 active and 11 to 13 inactive.
                _paginas[i].Ativa = stop <= TotalPaginas;
                _paginas[i].Numero = stop;
                _paginas[i].Atual = (stop == PaginaAtual);
                stop++;
            }
        }

        public int TotalItens { get; set; }
        public int ItensPorPagina { get; set; }
        public int PaginaAtual { get; set; }
        public int PrimeiraPaginaVisivel { get; set; }

        public int UltimaPaginaVisivel()
        {
            return Math.Min(PrimeiraPaginaVisivel + TotalPaginasVisiveis - 1, TotalPaginas);
        }

        public int TotalPaginasVisiveis { get; set; }

        public bool PodeAvancar()
        {
            if (UltimaPaginaVisivel() < TotalPaginas) return true;
            return (UltimaPaginaVisivel() <= TotalPaginas - TotalPaginasVisiveis + 1);
        }

        public int TotalPaginas
        {
            get { return CalculaTotalPaginas(TotalItens, ItensPorPagina); }
        }

        public static int CalculaTotalPaginas(int totalItens, int itensPorPagina)
        {
            if (totalItens == 0)
                return 0;

            // This is ceiling division. For example, 25 items at 10 per page gives 2.5, which
            // truncates to 2, plus 1 gives 3; 20 items gives exactly 2.
            var totalPaginas = ((double) totalItens/(double) itensPorPagina);

            if (totalPaginas - Math.Truncate(totalPaginas) == 0)
                return (int) Math.Truncate(totalPaginas);

            return ((int) Math.Truncate(totalPaginas) + 1);
        }

        public struct Dados
        {
            public int Numero;
            public bool Ativa;
            public bool Atual;
        }
    }
}
