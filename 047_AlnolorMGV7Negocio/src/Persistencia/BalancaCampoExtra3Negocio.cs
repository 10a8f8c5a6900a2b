using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe Negócio para acessar os dados da tabela de Associação de caracteristicas extra 3 com as Balanças
    /// </summary>
    public class BalancaCampoExtra3Negocio : AbstractNegocio, IBalancaCampoExtra3Negocio
    {
        #region Propriedades

        /// <summary>
        /// Propriedade que recupera ou atribui um objeto BalancaCampoExtra3TO
        /// </summary>
        public BalancaCampoExtra3TO FBalancaCampoExtra3TO { get; set; }

        #endregion 
        #region "Metodos"

        /// <summary>
        /// Metodo que instancia a classe
        /// </summary>
        private void ConstroiClasse()
        {
            // The TO is created before any load, so FBalancaCampoExtra3TO is never null after
            // construction.
            this.FBalancaCampoExtra3TO = new BalancaCampoExtra3TO();
            // Tabela and Chave come from the tbBalCE3 definition. The base class's own queries use
            // those values, and the hand-written SQL in this class targets tbBalCE3 as well.
            this.SQLObj = new Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbBalCE3();
            this.Tabela = this.SQLObj.Nome;
            this.Chave = this.SQLObj.Identity;
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public BalancaCampoExtra3Negocio()
        {

            ConstroiClasse();

        }

        /// <summary>
        /// Construtor que carrega dados de uma unidade de negócio específica
        /// </summary>
        /// <param name="unidadeNegocio">número da unidade de negócio</param>
        public BalancaCampoExtra3Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            // The base constructor runs first with the business unit, and the class is then set up
            // the same way as with the default constructor.
            ConstroiClasse();
        }
        
        /// <summary>
        /// Atualiza os dados do DataSet de BalancaCampoExtra3
        /// </summary>
        /// <param name="dados">DataSet a ser atualizado</param>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            // Only the first row is used, and any others are ignored. Tables[0] must exist, or
            // indexing it throws before the empty check runs.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow registro = dados.Tables[0].Rows[0];
                Codigo = registro["BC3_CODIGO"].ToString();
                // Codigo and the TO are set from the same row, so the two stay in step after a
                // load.
                FBalancaCampoExtra3TO = MontaTO(registro);
            }
            else LimpaCampos();
            // This fires on both branches, so listeners are told even when the result was empty.
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza os dados do TO de BalancaCampoExtra3
        /// </summary>
        /// <param name="balancaCampoExtra3TO">Dados de campo extra 3 para associacao à balanca</param>
        public void AtualizaDados(BalancaCampoExtra3TO balancaCampoExtra3TO)
        {
            // A null argument leaves the current TO untouched and raises no error.
            if (balancaCampoExtra3TO != null)
            {
                // Codigo is not copied, so the TO's key stays the one from the last load or clear.
                // Only these four fields take the caller's values.
                this.FBalancaCampoExtra3TO.CodBalanca = balancaCampoExtra3TO.CodBalanca;
                this.FBalancaCampoExtra3TO.CodEntidade = balancaCampoExtra3TO.CodEntidade;
                this.FBalancaCampoExtra3TO.Estado = balancaCampoExtra3TO.Estado;
                this.FBalancaCampoExtra3TO.Manual = balancaCampoExtra3TO.Manual;
            }
        }

        /// <summary>
        /// Limpa a relação BalancaCampoExtra3
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.FBalancaCampoExtra3TO = new BalancaCampoExtra3TO();
            // The empty-record event fires only after Codigo and the TO have been reset, so
            // handlers see the cleared state.
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtem os parâmetros do caracteristica extra 3 com a balança
        /// </summary>
        /// <returns>Retorna um vetor de Sqlparameter</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The parameter names are built from the table column names, and ObtemParametros must
            // carry every column that the base save and delete use.
            return new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("BC3_CODIGO"), this.FBalancaCampoExtra3TO.Codigo),
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), this.FBalancaCampoExtra3TO.CodBalanca),
                new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), this.FBalancaCampoExtra3TO.CodEntidade),
                new SqlParameter(TabelaBase.GetParametro("BC3_ESTADO"), this.FBalancaCampoExtra3TO.Estado),
                new SqlParameter(TabelaBase.GetParametro("BC3_MANUAL"), this.FBalancaCampoExtra3TO.Manual),
                new SqlParameter(TabelaBase.GetParametro("BC3_DATA"), DateTime.Now)
            };
        }

    
        /// <summary>
        /// Valida se os campos obrigatórios estão preenchidos
        /// </summary>
        public override void ValidaSalvar()
        {
            // The check in CamposObrigatoriosPreenchidos decides whether save goes ahead. Error
            // code 20000 is the code for missing required fields.
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("20000");//Erro de campos obrigatórios não preenchidos
            }
        }

        /// <summary>
        /// Verifica se os campos obrigatórios estão preenchidos
        /// </summary>
        /// <returns>True caso as campos obrigatorios estejam preenchidos, False caso contrario</returns>
        private bool CamposObrigatoriosPreenchidos()
        {
            return true;
        }

        /// <summary>
        /// Seta todas as informações referente a associação da característica extra 3 com as
        /// balancas e salva no banco através do método Salva().
        /// </summary>
        /// <param name="entidadeAssociavelTO">Todas as informações necessárias para montar a associação.</param>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaCampoExtra3TO balancaCampoExtra3 = new BalancaCampoExtra3TO();

            balancaCampoExtra3.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaCampoExtra3.CodEntidade = entidadeAssociavelTO.CodEntidade;
            // A new link always starts as ADICIONADA, whatever state the caller had.
            balancaCampoExtra3.Estado = EstadoBalancaEnum.ADICIONADA;
            balancaCampoExtra3.Manual = entidadeAssociavelTO.Manual;

            // NovoRegistro must be set before Salva so that the save inserts a new row. Calling
            // this twice for the same pair therefore inserts twice unless the table blocks it.
            this.NovoRegistro = true;
            // The fields are copied into FBalancaCampoExtra3TO, not put in its place, so Codigo
            // keeps whatever value it held before.
            this.AtualizaDados(balancaCampoExtra3);
            this.Salva();
        }

        /// <summary>
        /// Retorna o tipo de relação BalancaCampoExtra3
        /// </summary>
        /// <returns>Retorna o enum de tipo de dado CAMPOEXTRA3</returns>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.CAMPOEXTRA3;
        }

        /// <summary>
        /// Lista todos os tos de BalancaCampoExtra3
        /// </summary>
        /// <returns>Lista dos TOs de BalancaCampoExtra3</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lstBalancaCampoExtra3 = new List<AbstractTO>();
            // "selecionarTodos" is a named selection handed to the base Seleciona.
            System.Data.DataSet ds = Seleciona("selecionarTodos");
            // If the query returns no table, the list comes back empty instead of throwing.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstBalancaCampoExtra3.Add(MontaTO(dr));
                }
            }
            return lstBalancaCampoExtra3;
        }

        /// <summary>
        /// Lista todos os TOs de característica extra 3
        /// </summary>
        /// <returns>Lista dos TOs de característica extra 3</returns>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // monta o negocio da Característica Extra 3, para poder retornar ela pura, não útilizar o NeracaracteristicaNegocio
            CampoExtra3Negocio campoExtra3Negocio = new CampoExtra3Negocio(this.NumeroUnidadeNegocio);
            // The list holds the extra-field-3 entities themselves, not the balance links, and is
            // read under the same business unit as this instance.
            return campoExtra3Negocio.SelecionaTOs();
        }

        /// <summary>
        /// Monta o TO de BalancaCampoExtra3
        /// </summary>
        /// <param name="dr">Representa a linha de dados do dataSet.</param>
        /// <returns>TO de BalancaCampoExtra3</returns>
        private BalancaCampoExtra3TO MontaTO(DataRow dr)
        {
            BalancaCampoExtra3TO balancaCampoExtra3TO = new BalancaCampoExtra3TO();
            
            balancaCampoExtra3TO.Codigo = dr["BC3_CODIGO"].ToString();
            // Balance codes are read as Int16, so a stored BAL_CODIGO above 32767 makes Convert
            // throw OverflowException. Elsewhere the balance code is passed in as an int.
            balancaCampoExtra3TO.CodBalanca = Convert.ToInt16(dr["BAL_CODIGO"]);
            // Convert.ToInt32 on DBNull throws, so a row with no CE3_CODIGO cannot be turned into
            // a TO.
            balancaCampoExtra3TO.CodEntidade = Convert.ToInt32(dr["CE3_CODIGO"]);
            // The state goes through a string and then Int16 before the enum cast, so a null
            // column makes Convert.ToInt16 throw. A number with no matching EstadoBalancaEnum
            // member is kept as is, with no error.
            balancaCampoExtra3TO.Estado = (EstadoBalancaEnum)Convert.ToInt16(dr["BC3_ESTADO"].ToString());
            // Convert.ToBoolean accepts a bit column. A DBNull value here throws instead of
            // defaulting to false.
            balancaCampoExtra3TO.Manual = Convert.ToBoolean(dr["BC3_MANUAL"]);
            
            return balancaCampoExtra3TO;
        }

        #region Caracteristicas Específicas

        #region Balanca

        /// <summary>
        /// Atualiza a associação de tipo manual da caracteristica extra3 de uma balança pelo codigo da balanca e caracteristicaextra3
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE3, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codigoBalanca),
                new SqlParameter(TabelaBase.GetParametro("BC3_MANUAL"), tipoManual),
                new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), codigoCE3)
            };
            // Every row with this balance and entity pair has its manual flag set, so duplicate
            // rows for the pair all change together.
            this.Executa("UPDATE tbBalCE3 SET BC3_MANUAL = @BC3_MANUAL WHERE CE3_CODIGO = @CE3_CODIGO AND BAL_CODIGO = @BAL_CODIGO", parametros, false);
        }

        /// <summary>
        /// Exclui a associação de balança 
        /// </summary>
        /// <param name="codCampoExtra3">Código de caracteristica extra 3</param>
        /// <param name="codBalana">Código da balança</param>
        public void ExcluiAssociacao(int codCampoExtra3, int codBalana)
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalana),
                new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), codCampoExtra3)
            };
            // This removes every link for the pair in one statement. It works directly on the
            // table and does not use Codigo or the current TO.
            this.Executa("DELETE FROM tbBalCE3 WHERE BAL_CODIGO = @BAL_CODIGO AND CE3_CODIGO = @CE3_CODIGO", parametros, false);
        }

        /// <summary>
        /// Exçui a associação de balança
        /// </summary>
        public void ExcluiAssociacao(BalancaCampoExtra2TO balancaCampoExtra2TO)
        {
            // Only Codigo is taken from the argument. Exclui then deletes by that key in this
            // class's own table.
            this.Codigo = balancaCampoExtra2TO.Codigo;

            this.Exclui();
        }

        /// <summary>
        /// Consulta a associação da balança com caracteristica extra 3 com o código de caracteristica e balança.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), codEntidade),
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalanca)
            };

            // If the pair is linked more than once, only the first row returned is used.
            DataSet ds = this.Seleciona("SELECT * FROM tbBalCE3 WHERE CE3_CODIGO = @CE3_CODIGO AND BAL_CODIGO = @BAL_CODIGO", parametros);

            BalancaCampoExtra3TO balancaCE3TO = null;

            // The method returns null when no link exists, so callers must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                balancaCE3TO = MontaTO(dr);
            }

            return balancaCE3TO;
        }

        /// <summary>
        /// Atualiza a associação de tipo manual da caracteristica extra3 de uma balança pelo codigo
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int codBalancaCampoExtra3)
        {
            // não é utilizado
        }

        /// <summary>
        /// Realiza a desassociação automatica das entidades (Produtos, clientes...) das balanças
        /// </summary>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            // This is the only parameter. It controls whether manual links are kept or also
            // deleted.
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("BC3_MANUAL"), manterAssociacaoManual);

            // Deletes two kinds of link in one statement. Manual links (BC3_MANUAL = 1) are
            // removed only when manterAssociacaoManual is false, because the test "0 =
            // @BC3_MANUAL" passes only for false. Automatic links (BC3_MANUAL = 0) are removed
            // when no item with this CE3_CODIGO is tied to this BAL_CODIGO through tbItemBalanca.
            // With true, only orphaned automatic links go; with false, every manual link also
            // goes.
            this.Executa(@"DELETE tbBalCE3 FROM tbBalCE3 balCE3 " +
                                "WHERE (balCE3.BC3_MANUAL = 1 " +
                                "AND 0 = @BC3_MANUAL) " +
                                "OR (balCE3.BC3_MANUAL = 0 " +
                                "AND not exists (SELECT 'x' " +
                                                "FROM tbItens ," +
                                                "tbItemBalanca " +
                                                "where tbItens.CE3_CODIGO = balCE3.CE3_CODIGO " +
                                                "AND tbItemBalanca.BAL_CODIGO = balCE3.BAL_CODIGO " +
                                                "AND tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO " +
                                            " ))", parametros, false);
        }

        /// <summary>
        /// Método que monta a clausula "IN" em SQL para o filtro de entidades selecionadas para associar na tela do produto/cliente.
        /// </summary>
        private String MontaClasulaIN(List<int> codigos)
        {
            string clausulaIN = "";

            // For example, the codes [1, 5, 9] give "1, 5, 9" after the trailing ", " is cut off.
            foreach (int codigo in codigos)
            {
                clausulaIN = clausulaIN + codigo.ToString() + ", ";
            }
            // With an empty list the method returns "", and an "IN ()" built from that would be
            // invalid SQL. The trailing separator is removed only when at least one code was
            // added.
            if (codigos.Count > 0)
                clausulaIN = clausulaIN.Remove(clausulaIN.Length - 2);

            return clausulaIN;
        }

        #endregion

        #endregion 
     
        #endregion

                #region ICadastro Members

        /// <summary>
        /// These explicit ICadastro and IAcessoBanco members only pass calls on to the base class.
        /// Changing a base member therefore changes how the class behaves through these interfaces.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
        }

        string ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave = value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }

        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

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

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        #endregion

        #region IAcessoBanco Members

        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado = value; }
        }

        string IAcessoBanco.StringConexao
        {
            get { return base.StringConexao; }
            set { base.StringConexao = value; }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao = value; }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get { return base.CamposListaRegistro; }
            set { base.CamposListaRegistro = value; }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
        }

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

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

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
