/*
 * Plain data holder pairing a numeric id with a description; its properties read and write their
 * backing fields with no checks.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class AssuntoTO
    {
        #region Variaveis Locais

        private long _Id;
        private string _Descricao;

        #endregion Variaveis Locais

        #region Construtores

        #endregion Construtores

        #region Propriedades

        public long Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
        #endregion Propriedades

    }
}
