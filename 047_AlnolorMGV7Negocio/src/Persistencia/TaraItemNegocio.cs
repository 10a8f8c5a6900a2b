/*
 * Stores and reads the links between items and taras in the tbTarasItem table, on top of the
 * generic record handling inherited from AbstractNegocio. Rows are turned into TaraItemTO objects
 * by MontaTO, and the current record is kept in FTaraItemTO, which ObtemParametros reads to build
 * SQL parameters. SalvaListaTarasItem replaces an item's whole set of links: it deletes them, then
 * loads each TO into FTaraItemTO and calls Salva. The query methods return lists or a
 * tara-to-items map, and the explicit interface members pass straight through to the base class.
 */
using Alnolor.Componentes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class TaraItemNegocio : AbstractNegocio, ITaraItemNegocio
    {
        #region Atributos

        /// <summary>
        /// Shared current record: AtualizaDados and SalvaListaTarasItem replace it, and ValorPadrao
        /// resets it in place, so its value depends on which of these ran last.
        /// </summary>
        public TaraItemTO FTaraItemTO { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Both constructors call this, so the table name and key column are set whichever one is
        /// used.
        /// </summary>
        private void ConstroiClasse()
        {
            FTaraItemTO = new TaraItemTO();
            SQLObj = new tbTarasItem();
            Tabela = SQLObj.Nome;
            // Must match a real column name, because MontaTO and AtualizaDados read the row by
            // drAtual[Chave].
            Chave = "TAI_CODIGO";
        }

        public TaraItemNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public TaraItemNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        #region Métodos Privados
        /// <summary>
        /// Copies one tbTarasItem row into a new TO. The key is kept as text, and the two foreign
        /// keys go through Convert.ToInt32, which throws InvalidCastException if the column holds
        /// DBNull.
        /// </summary>
        private TaraItemTO MontaTO(DataRow drAtual)
        {
            TaraItemTO taraItemTO = new TaraItemTO();
            taraItemTO.Codigo = drAtual[Chave].ToString();
            taraItemTO.CodigoItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
            taraItemTO.CodigoDaTara = Convert.ToInt32(drAtual["TAR_CODIGO"]);
            return taraItemTO;
        }

        /// <summary>
        /// Builds the three column parameters from the current FTaraItemTO. Names come from
        /// TabelaBase.GetParametro, so they match the column names passed in, and the property must
        /// hold the intended record when these are read.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[] {
                                       new SqlParameter(TabelaBase.GetParametro("TAI_CODIGO"), FTaraItemTO.Codigo),
                                       new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), FTaraItemTO.CodigoItem),
                                       new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), FTaraItemTO.CodigoDaTara)
                                      };
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Expects at least one table and loads only its first row; any later rows are ignored.
        /// With no rows it falls back to LimpaCampos, which raises the empty-record event. The
        /// data-updated event is raised on both paths, after the state has been changed.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FTaraItemTO = MontaTO(drAtual);
                // Keeps the base key in step with the key of the loaded TO.
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the existing FTaraItemTO object instead of creating a new one, so any outside
        /// reference to that same object also sees an empty key and zero codes. For example, after
        /// SalvaListaTarasItem this is the last list element that was saved.
        /// </summary>
        public TaraItemTO ValorPadrao()
        {
            FTaraItemTO.Codigo = string.Empty;
            FTaraItemTO.CodigoItem = 0;
            FTaraItemTO.CodigoDaTara = 0;

            return FTaraItemTO;
        }

        /// <summary>
        /// Clears the TO first, then the base key, so the empty-record event fires only once both
        /// are blank.
        /// </summary>
        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The int is formatted straight into the text. For example, codigoItem 15 gives "delete
        /// tbTarasItem where itn_codigo = 15". Every row for that item is removed, whatever tara it
        /// links to.
        /// </summary>
        public void ApagaTodasTarasItem(int codigoItem)
        {
            string comando = "delete tbTarasItem where itn_codigo = {0}";
            comando = String.Format(comando, codigoItem);

            Executa(comando);
        }

        /// <summary>
        /// Replaces the full set of taras for an item. Existing rows are always deleted first, so a
        /// null or empty list leaves the item with no associations. Each TO in the list is changed
        /// in place: its CodigoItem is overwritten with codigoItem. It is then made the current
        /// record, with NovoRegistro set to true, before Salva is called for it. Duplicate entries
        /// are each saved in turn.
        /// </summary>
        public void SalvaListaTarasItem( List<TaraItemTO> lista, int codigoItem)
        {
            ApagaTodasTarasItem(codigoItem);
            
            if (lista != null)
            {
                foreach (TaraItemTO taraItemTO in lista)
                {
                    FTaraItemTO = taraItemTO;
                    FTaraItemTO.CodigoItem = codigoItem;

                    NovoRegistro = true;
                    Salva();
                }
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when the item has no rows. The DataSet is disposed when
        /// the using block ends, after the rows have been copied into TOs.
        /// </summary>
        public List<TaraItemTO> SelecionaPorItem(int codigoItem)
        {
            List<TaraItemTO> lista = new List<TaraItemTO>();
            string comando = "select * from tbTarasItem where itn_codigo = @Itn_codigo";
            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem) };
            
            using (DataSet dsLista = Seleciona(comando, parametros))
            {
                if (dsLista.Tables.Count > 0 && dsLista.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsLista.Tables[0].Rows)
                    {
                        lista.Add(MontaTO(dr));
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Same pattern as SelecionaPorItem, filtered on the tara column instead. Each row becomes
        /// a new TO.
        /// </summary>
        public List<TaraItemTO> SelecionaPorTara(int codigoTara)
        {
            List<TaraItemTO> lista = new List<TaraItemTO>();
            string comando = "select * from tbTarasItem where TAR_CODIGO = @TAR_CODIGO";
            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), codigoTara) };

            using (DataSet dsLista = Seleciona(comando, parametros))
            {
                if (dsLista.Tables.Count > 0 && dsLista.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsLista.Tables[0].Rows)
                    {
                        lista.Add(MontaTO(dr));
                    }
                }
            }
            return lista;
        }
        
        /// <summary>
        /// Note the argument order: tara comes first here, while the parameter array lists the item
        /// first. The result is true if at least one row matches the pair, and the row contents are
        /// not used.
        /// </summary>
        public bool ExisteTaraAssociadoAoItem (int codigoTara, int codigoItem)
        {            
            string comando = "select * from tbTarasItem where itn_codigo = @Itn_codigo and tar_codigo = @tar_codigo";
            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem), 
                                                             new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), codigoTara)};  
            DataSet dsLista = Seleciona(comando, parametros);
            return (dsLista.Tables.Count > 0 && dsLista.Tables[0].Rows.Count > 0);                
        }

        /// <summary>
        /// Returns every tbTarasItem row as AbstractTO, the element type of the returned list. A
        /// table with no rows gives an empty list. If the DataSet has no tables, the loop is
        /// skipped and the list is also empty.
        /// </summary>
        public List<AbstractTO> SelecionaTodos()
        {
            List<AbstractTO> lista = new List<AbstractTO>();            

            DataSet dsLista = Seleciona("select * from tbTarasItem");

            if (dsLista.Tables.Count > 0)
            {
                foreach (DataRow dr in dsLista.Tables[0].Rows)
                {
                    var taralItemTO = MontaTO(dr);                    
                    lista.Add(taralItemTO);
                }
            }            
            return lista;
        }

        /// <summary>
        /// Groups all rows by tara into a set of item codes. For example, rows (tara 1, item 10),
        /// (1, 11), (2, 10) and (1, 10) give {1: {10, 11}, 2: {10}}, because the repeated pair
        /// collapses. Cast&lt;TaraItemTO&gt; succeeds because SelecionaTodos only adds objects
        /// built by MontaTO.
        /// </summary>
        public Dictionary<int, HashSet<int>> CarregaAssociacoesTaraItem()
        {
            var taraItemAssociacaoTo = new Dictionary<int, HashSet<int>>();
                        
            foreach (var taraItem in SelecionaTodos().Cast<TaraItemTO>())
            {
                // The first time a tara appears, a new set is created holding its first item.
                // Later rows for that tara add to the existing set.
                if (taraItemAssociacaoTo.TryGetValue(taraItem.CodigoDaTara, out var itensDaTara))
                {
                    if (!itensDaTara.Contains(taraItem.CodigoItem))
                        itensDaTara.Add(taraItem.CodigoItem);
                }
                else
                    taraItemAssociacaoTo.Add(taraItem.CodigoDaTara, new HashSet<int>() { taraItem.CodigoItem });                
            }

            return taraItemAssociacaoTo;
        }
        #endregion

        #region MÉTODOS EXPLÍCITOS
        #region Atributos


        /// <summary>
        /// This and each following explicit ICadastro or IAcessoBanco property only reads or writes
        /// the base member of the same name. Callers using the interfaces therefore see the same
        /// state as code that uses the class directly.
        /// </summary>
        Int32 ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        String ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        Boolean ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
        }

        String ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave = value; }
        }

        String ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        String ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        String ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        String ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        String ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        Boolean ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
        }

        Boolean ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        String ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }

        /// <summary>
        /// The IAcessoBanco properties follow the same pass-through pattern. Connection settings
        /// set through the interface land on the base fields that the inherited query methods work
        /// with.
        /// </summary>
        Boolean IAcessoBanco.TrabalharDesconectado
        {
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado = value; }
        }

        String IAcessoBanco.StringConexao
        {
            get { return base.StringConexao; }
            set { base.StringConexao = value; }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao = value; }
        }

        String IAcessoBanco.CamposListaRegistro
        {
            get { return base.CamposListaRegistro; }
            set { base.CamposListaRegistro = value; }
        }

        Boolean IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        Boolean IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        Int32 IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// The navigation methods pass the caller's transaction unchanged to the base
        /// implementation, so the transaction stays under the caller's control.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        /// <summary>
        /// The ListaRegistros overloads below differ only in their parameter lists, and each one
        /// forwards to the base overload with the same signature.
        /// </summary>
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(String Campos, String Tabela, String Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        /// <summary>
        /// Returns whatever next code the base works out; campoInteiro is passed through as given.
        /// </summary>
        String ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        Int32 ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        Int32 ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        Boolean ICadastro.ValidaChave(Int32 Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// The IAcessoBanco methods below, from opening the connection to returning the connection
        /// string, likewise add no logic of their own beyond forwarding to the base.
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        Int32 IAcessoBanco.ExecutaComando(String comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        Object IAcessoBanco.ExecutaQueryScalar(String Query, Boolean baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String nomeProcedure, SqlParameter[] parametros, Boolean utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String nomeProcedure, String parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Query, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Campos, String Tabela, String Filtro, String Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(String Campos, String Tabela, String Filtro, String Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }
        
        DataSet IAcessoBanco.ListaRegistrosGroupBy(String Tabela, String Join, String Campos, String Filtro, String GroupBy, String Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// The paging bounds IndiceInicial and IndiceFinal are passed to the base unchanged, and
        /// any range check is left to that implementation.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(String Tabela, String Campos, String Filtro, String Ordem, Int32 IndiceInicial, Int32 IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        String IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
        #endregion
    }
}
