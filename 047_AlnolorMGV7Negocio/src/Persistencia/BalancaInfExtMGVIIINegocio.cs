/*
 * Moves rows of table tbBalIEMGVIII between the database and BalancaInfExtMGVIIITO objects. Each
 * row links a key BMG_CODIGO to an extra-information code IET_CODIGO and a manual flag BMG_MANUAL.
 * Reads go through the inherited Seleciona with a named query alias and optional SqlParameters,
 * and each returned row becomes a TO by reading those three columns. Writes either copy values
 * from a TO onto this instance and then call the inherited Insere or Exclui, or pass parameters
 * straight to the inherited Executa. The remaining members expose inherited ICadastro and
 * IAcessoBanco members unchanged through explicit interface implementations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Holds per-instance state in CodigoInfoExt, Manual and the inherited Codigo, which
    /// ObtemParametros reads. The values left on the instance before a write decide what is sent,
    /// and they stay there after the call returns.
    /// </summary>
    public class BalancaInfExtMGVIIINegocio : AbstractNegocio, IBalancaInfExtMGVIIINegocio
    {
        #region Atributos

        private Int32 FCodigoInfoExt;
        private Boolean FManual;

        public Int32 CodigoInfoExt
        {
            get { return FCodigoInfoExt; }
            set { FCodigoInfoExt = value; }
        }

        public Boolean Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Método de construção da classe.
        /// </summary>
        private void ConstroiClasse()
        {
            // Tabela and Chave are inherited members; Chave is the same value the explicit
            // ICadastro.Chave property returns further down.
            Tabela = "tbBalIEMGVIII";
            Chave = "BMG_CODIGO";
        }
        #endregion

        #region Construtor
        public BalancaInfExtMGVIIINegocio()
        {
            ConstroiClasse();
        }
        /// <summary>
        /// Passes unidadeNegocio to the base constructor, then sets the same table and key as the
        /// parameterless constructor. So both constructors end in the same configuration.
        /// </summary>
        public BalancaInfExtMGVIIINegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region Outros
        /// <summary>
        /// Não realiza nenhuma atualização a partir do dataset.
        /// </summary>
        /// <param name="dados">DataSet com os dados.</param>
        public override void AtualizaDados(DataSet dados)
        {

        }
        /// <summary>
        /// Não há campos a limpar nesta classe.
        /// </summary>
        public override void LimpaCampos()
        {
        }
        /// <summary>
        /// Obtém os parametros para realizar a inserção no banco
        /// </summary>
        /// <returns>Array de SQlParameter</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The array has a fixed order: key, then extra-information code, then manual flag.
            // Every slot is filled below, so none is left null.
            SqlParameter[] pm = new SqlParameter[3];


            // A null Codigo is sent as string.Empty rather than null, so @BMG_CODIGO always
            // carries a value. An SqlParameter whose Value is null is not sent with the command.
            if (Codigo == null)
                pm[0] = new SqlParameter("@BMG_CODIGO", string.Empty);
            else
                pm[0] = new SqlParameter("@BMG_CODIGO", Codigo);

            pm[1] = new SqlParameter("@IET_CODIGO", CodigoInfoExt);
            pm[2] = new SqlParameter("@BMG_MANUAL", Manual);

            return pm;
        }
        /// <summary>
        /// Não realiza validação antes de salvar.
        /// </summary>
        public override void ValidaSalvar()
        {

        }
        /// <summary>
        /// Seleciona todas as associações no banco de dados.
        /// </summary>
        /// <returns>List de AbstractTO</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Uses the alias selecionarTodos; the result is never null, and at worst it is an
            // empty list.
            return SelecionaTOs("selecionarTodos");
        }
        /// <summary>
        /// Runs the query named by alias and maps every row of the first table with the same column
        /// reads as MontaTO. It returns an empty list, never null, when there is no table or no
        /// row. Convert.ToInt32 and Convert.ToBoolean throw if IET_CODIGO or BMG_MANUAL is DBNull.
        /// A DBNull BMG_CODIGO becomes an empty string through ToString.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string alias)
        {
            BalancaInfExtMGVIIITO ifmgv = null;
            DataSet ds;
            List<AbstractTO> lista = new List<AbstractTO>();

            ds = Seleciona(alias);

            // Both checks matter: a DataSet can come back with no tables, and Tables[0] would then
            // throw.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ifmgv = new BalancaInfExtMGVIIITO();
                    ifmgv.Codigo = dr["BMG_CODIGO"].ToString();
                    ifmgv.CodigoInfoExt = Convert.ToInt32(dr["IET_CODIGO"]);
                    ifmgv.Manual = Convert.ToBoolean(dr["BMG_MANUAL"]);
                    lista.Add(ifmgv);
                }
            }

            return lista;
        }
        /// <summary>
        /// Salva os relacionamentos entre o item da venda com a informacao extra
        /// </summary>
        /// <param name="balancaInfExtMGVIIITO"></param>
        public void RealizaAssociacao(BalancaInfExtMGVIIITO balancaInfExtMGVIIITO)
        {
            // Only CodigoInfoExt and Manual are copied from the TO. Codigo is not copied and keeps
            // whatever value this instance already holds, or goes out as an empty string when
            // null.
            CodigoInfoExt = balancaInfExtMGVIIITO.CodigoInfoExt;
            Manual = balancaInfExtMGVIIITO.Manual;
            Insere();
        }
        /// <summary>
        /// Exclui uma associacao de uma informacacao extra a um item de uma balanca MGVIII.
        /// </summary>
        /// <param name="balancaInfExtMGVIIITO">objeto contendo o item e a informacao extra em questao</param>
        public void ExcluiAssociacaoInfoExtra(BalancaInfExtMGVIIITO balancaInfExtMGVIIITO)
        {
            // Only the key is taken from the TO; CodigoInfoExt and Manual keep their current
            // values on this instance.
            Codigo = balancaInfExtMGVIIITO.Codigo;
            Exclui();
        }
        /// <summary>
        /// Exclui a associacao da Informação extra com todos os itens da balança
        /// </summary>
        /// <param name="codInformacaoExtra">Código da Informação Extra</param>
        public void ExcluiAssociacaoInfoExtra(int codInformacaoExtra)
        {
            // Unlike the TO overload, this removes rows by extra-information code through the
            // named command. It does not read or change this instance's fields.
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@IET_CODIGO", codInformacaoExtra) };
            Executa("excluiAssociacaoInfoExtra", param, false);
        }
        /// <summary>
        /// Busca BalancaInfExtMGVIIITO por codInformacaoExtra
        /// </summary>
        /// <param name="codInformacaoExtra">Código da Informaçao extra</param>
        /// <returns>BalancaInfExtMGVIIITO</returns>
        public BalancaInfExtMGVIIITO ConsultaPorCodInformacaoExtra(int codInformacaoExtra)
        {
            DataSet ds = new DataSet();
            BalancaInfExtMGVIIITO balancaInfExtMGVIIITO = null;

            SqlParameter[] pmtr = new SqlParameter[] { new SqlParameter("@IET_CODIGO", codInformacaoExtra) };
            // The DataSet created above is replaced by the result of Seleciona, so an empty result
            // shows up as no tables or no rows, not as null.
            ds = Seleciona("consultaPorCodInfExtraMGVIII", pmtr);

            // Only the first row is turned into a TO, and any further matching rows are ignored.
            // When nothing matches, the method returns null, so callers must check before use.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                balancaInfExtMGVIIITO = MontaTO(ds.Tables[0].Rows[0]);
            }
            return balancaInfExtMGVIIITO;
        }
        /// <summary>
        /// Busca Associacoes por Codigo do Item e Codigo do Departamento
        /// </summary>
        /// <param name="codigoItem">Código do Item</param>
        /// <param name="codigoDepartamento">Código do Departamento</param>
        /// <returns>Lista de Associações da balanca de informações extras.</returns>
        public List<AbstractTO> ConsultaPorCodItemCodDepartamento(int codigoItem, int codigoDepartamento)
        {
            // Starts as null and stays null when the query yields no rows. SelecionaTOs returns an
            // empty list in that case, so callers of the two methods must handle different empty
            // results.
            List<AbstractTO> retorno = null;

            SqlParameter[] pmtr = new SqlParameter[] { new SqlParameter("@ITN_CODIGO", codigoItem), 
            new SqlParameter("@DPT_CODIGO", codigoDepartamento) };

            DataSet ds = Seleciona("selecionaBalancaInfExtMGVIIIPorItemDepartamento", pmtr);

            // The list is only created once at least one row exists. For example, two matching
            // rows give a list of two TOs, and zero rows give null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                retorno = new List<AbstractTO>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(dr));
                }
            }
            return retorno;
        }
        /// <summary>
        /// Monta Balanca Informacao Extra
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private BalancaInfExtMGVIIITO MontaTO(DataRow dr)
        {
            BalancaInfExtMGVIIITO balancaInfExtMGVIIITO = new BalancaInfExtMGVIIITO();
            balancaInfExtMGVIIITO.Codigo = dr["BMG_CODIGO"].ToString();
            balancaInfExtMGVIIITO.CodigoInfoExt = Convert.ToInt32(dr["IET_CODIGO"]);
            balancaInfExtMGVIIITO.Manual = Convert.ToBoolean(dr["BMG_MANUAL"]);

            return balancaInfExtMGVIIITO;
        }
        /// <summary>
        /// Atualiza tipo Associacao (manual ou automatica)
        /// </summary>
        /// <param name="manual"></param>
        /// <param name="codigo"></param>
        public void AtualizaTipoAssociacao(bool manual, int codigo)
        {
            // Here the key comes in as an int parameter and is sent directly. It does not use or
            // change this instance's Codigo, CodigoInfoExt or Manual.
            SqlParameter[] pmtr = new SqlParameter[] { new SqlParameter("@BMG_CODIGO", codigo),
            new SqlParameter("@BMG_MANUAL", manual) };
            Executa("atualizarTipoAssociacao", pmtr, false);
        }
        /// <summary>
        /// Verifica se é permitida a exclusão da associação, executando a procedure VerificaPermicaoExcluirAssociacao
        /// </summary>
        /// <param name="codItem">Código do item</param>
        /// <param name="codInformacaoExtra">Código da informação extra</param>
        /// <returns>Flag para indicar a permissão da exclusão</returns>
        public bool PermiteExcluirAssociacao(int codItem, int codInformacaoExtra)
        {
            SqlParameter[] pmtr = new SqlParameter[] {new SqlParameter("@IET_CODIGO", codInformacaoExtra), 
            new SqlParameter("@ITN_CODIGO", codItem)};
            // The check runs as a query, and only whether it returns rows is used; the contents of
            // those rows are never read.
            DataSet ds = Seleciona("VerificaPermicaoExcluirAssociacao", pmtr);

            // Any returned row refuses the exclusion, so one row or many rows both give false. An
            // empty result, or a DataSet with no tables, gives true.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Desassocia automaticamente todas as informações extras de todos os itens. 
        /// Caso manterAssociacaoManual seja true se a associação for manual ela não será removida, caso false será removida.
        /// </summary>
        /// <param name="manterAssociacaoManual">Flag para manter associação manual</param>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            // The flag is the only parameter and travels as @BMG_MANUAL. Which rows are kept or
            // removed is decided by the desassociacaoAutomatica command, not by this method.
            SqlParameter[] pmtr = new SqlParameter[] { new SqlParameter("@BMG_MANUAL", manterAssociacaoManual) };
            Executa("desassociacaoAutomatica", pmtr, false);
        }

        /// <summary>
        /// Joins the codes into a comma-separated string. For example, [3, 7, 12] appends "3, 7,
        /// 12, " and then the last two characters are cut, giving "3, 7, 12". A null list throws at
        /// the foreach.
        /// </summary>
        private string MontaClasulaIN(List<Int32> codigos)
        {
            string retorno = "";
            foreach (Int32 codigo in codigos)
            {
                retorno += codigo.ToString() + ", ";
            }
            // With an empty list the string is still empty. Without this guard, Remove would be
            // called with index -2 and throw.
            if (codigos.Count > 0)
                retorno = retorno.Remove(retorno.Length - 2);
            return retorno;
        }
        #endregion

        #region ICadastro membros

        /// <summary>
        /// Each explicit ICadastro member reads or writes the inherited member of the same name.
        /// Access through the interface and through the class therefore reaches the same state.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return ValorCampoSequencial; }
            set { ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return IndiceAtual; }
            set { IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return NovoRegistro; }
            set { NovoRegistro = value; }
        }

        string ICadastro.Chave
        {
            get { return Chave; }
            set { Chave = value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return MensagemErroCadastro; }
            set { MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return UltimaExcecao; }
            set { UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return Ordem; }
            set { Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return CamposCadastro; }
            set { CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return Join; }
            set { Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return GroupBy; }
            set { GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return UtilizaSP; }
            set { UtilizaSP = value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return RealizaAuditoria; }
            set { RealizaAuditoria = value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return NomeCampoSequencial; }
            set { NomeCampoSequencial = value; }
        }

        /// <summary>
        /// The navigation methods pass their transaction straight to the base implementation and
        /// add no logic of their own.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        /// <summary>
        /// The ListaRegistros overloads return the base DataSet unchanged; the interface signature
        /// alone decides which base overload runs.
        /// </summary>
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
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
        /// Returns whatever the base class produces for the next code, passing campoInteiro through
        /// untouched.
        /// </summary>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        /// <summary>
        /// The Codigo parameter here is the method argument, not the inherited Codigo property, and
        /// it is passed straight to the base ValidaChave.
        /// </summary>
        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        #endregion

        #region IAcessoBanco membros

        /// <summary>
        /// Each explicit IAcessoBanco property reads or writes the inherited member of the same
        /// name, so connection settings changed through the interface affect this same instance.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return TrabalharDesconectado; }
            set { TrabalharDesconectado = value; }
        }

        string IAcessoBanco.StringConexao
        {
            get { return StringConexao; }
            set { StringConexao = value; }
        }

        /// <summary>
        /// Returns or replaces the same SqlConnection object the inherited members hold; no new
        /// connection is created here.
        /// </summary>
        SqlConnection IAcessoBanco.Conexao
        {
            get { return Conexao; }
            set { Conexao = value; }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get { return CamposListaRegistro; }
            set { CamposListaRegistro = value; }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return ControleTransacionalViaSQLTransaction; }
            set { ControleTransacionalViaSQLTransaction = value; }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return UtilizaConexaoMatriz; }
            set { UtilizaConexaoMatriz = value; }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return NumeroUnidadeNegocio; }
            set { NumeroUnidadeNegocio = value; }
        }

        /// <summary>
        /// The connection and query helpers from here on forward to the base class with their
        /// arguments in the order received, and return its result unchanged.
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

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// The utilizaSP flag is passed through as given; this overload does not consult the
        /// UtilizaSP property.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        /// <summary>
        /// The arguments keep the order the base signature expects: Tabela, Join, Campos, Filtro,
        /// GroupBy, Ordem.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// IndiceInicial and IndiceFinal reach the base paging method unchanged; no range check is
        /// done here.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion
    }
}
