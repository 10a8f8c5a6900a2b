/*
 * Carries one page of grid results: the items as a non-generic IList, the total record count, the
 * page number and a flag for an invalid page. The generic subclass adds a typed list and keeps the
 * base Lista pointing at it, so code that holds only the base type sees the same items.
 */
using System.Collections;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.Basis.Grid
{
    public class ListaContainer
    {
        private IList _lista;
        private int _totalRegistros;
        private int _pagina;
        private bool _paginaInvalida;

        public ListaContainer()
        {
        }

        public IList Lista
        {
            get { return _lista; }
            set { _lista = value; }
        }

        public int TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        public int Pagina
        {
            get { return _pagina; }
            set { _pagina = value; }
        }

        public bool PaginaInvalida
        {
            get { return _paginaInvalida; }
            set { _paginaInvalida = value; }
        }
    }

    /// <summary>
    /// The typed list hides the base Lista. The constructor and this setter copy it to the base,
    /// so base.Lista always refers to the typed list.
    /// </summary>
    public class ListaContainer<T> : ListaContainer where T : class
    {
        private IList<T> _lista = new List<T>();

        public ListaContainer()
        {
            base.Lista = (IList) _lista;
        }

        public new IList<T> Lista
        {
            get { return _lista; }
            set
            {
                // A null assignment becomes an empty list, so the typed Lista is never null.
                _lista = value ?? new List<T>();
                // The cast throws InvalidCastException if the list does not also implement
                // non-generic IList; List<T> does.
                base.Lista = (IList) _lista;
            }
        }
    }
}
