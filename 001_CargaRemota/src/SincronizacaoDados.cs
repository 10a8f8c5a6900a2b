using System.Linq;
using Alnolor.MGV7.Comuns.EntidadesImportacao;

namespace CargaRemota
{
    /// <summary>
    /// Base class for moving one data type. The constructor loads the data, Sincroniza sends it,
    /// and Total and Mensagem report the outcome.
    /// </summary>
    public abstract class SincronizacaoDados
    {
        #region Atributos

        private int _Ordem;
        private string _Nome;
        private ParametroDaSincronizacao _parametro;

        #endregion Atributos

        #region Métodos

        /// <summary>
        /// Envia os dados carregados para o destino, retornando false em caso de erro
        /// </summary>
        public abstract bool Sincroniza();

        /// <summary>
        /// Efetua a Carga dos dados que serao importados
        /// </summary>
        public abstract void CarregaDados();

        #endregion Métodos

        #region Propriedades

        public int Ordem
        {
            get { return _Ordem; }
            set { _Ordem = value; }
        }

        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }
        public string Mensagem { get; set; }

        public ParametroDaSincronizacao Parametro
        {
            get { return _parametro; }
            set { _parametro = value; }
        }

        #endregion Propriedades

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao é passado
        /// </summary>
        /// <param name="parametro"></param>
        ///   Tipos de Carga Existentes:
        ///   
        ///       1) Chave         2) Identificacao            3) Corpo Itens
        ///       4) Inf Extra     5) Inf Nutricionais         6) Fornecedor
        ///       7) Tara          8) Fracionador Percentual   9) Conservacao
        ///      10) Param Etiquetas.
 
        public SincronizacaoDados(ParametroDaSincronizacao parametro)
        {
            // Parametro has to be assigned before CarregaDados, because every override reads it.
            this._parametro = parametro;
            // This virtual call from the constructor runs the override before the derived
            // constructor body, so anything set there, such as Ordem, is not yet assigned.
            this.CarregaDados();
        }

        public int Total { get; set; }

        protected string ObtemErro(System.Collections.Generic.IEnumerable<ERetornoImp> retornoImportacao)
        {
            string retorno = string.Empty;
            if (retornoImportacao != null && retornoImportacao.Any())
            {
                // Messages are joined with "; ", so messages A and B give "A; B". Null or empty
                // input gives an empty string.
                retorno = string.Join("; ", retornoImportacao.Select<ERetornoImp, string>(p=>p.Msg).ToArray());
            }
            return retorno;
        }

        /// <summary>
        /// Takes params so a single export result can be passed directly. It uses the same "; "
        /// format.
        /// </summary>
        protected string ObtemErro(params ERetornoExp[] retornoImportacao)
        {
            string retorno = string.Empty;
            if (retornoImportacao != null && retornoImportacao.Any())
            {
                retorno = string.Join("; ", retornoImportacao.Select<ERetornoExp, string>(p => p.Msg).ToArray());
            }
            return retorno;
        }
    }
}
