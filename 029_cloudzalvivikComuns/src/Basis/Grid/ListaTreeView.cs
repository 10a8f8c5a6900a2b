/*
 * Holds three int properties, Id, Nome and Id_Pai, each a plain get/set over a private field with
 * no checks.
 */
namespace cloud.zalvivik.comuns.Basis.Grid
{
    public class ListaTreeView
    {
        private int _id;
        private int _nome;
        private int _id_Pai;

        public ListaTreeView()
        {
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public int Id_Pai
        {
            get { return _id_Pai; }
            set { _id_Pai = value; }
        }
    }
}
