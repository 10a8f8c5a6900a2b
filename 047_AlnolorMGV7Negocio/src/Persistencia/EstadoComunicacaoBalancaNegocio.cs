/*
 * Looks up a row of tbEstadoComunicacaoBal by its code and returns it as an
 * EstadoComunicacaoBalancaTO, while exposing the inherited AbstractNegocio data-access members
 * through explicit ICadastro and IAcessoBanco implementations. Both constructors call
 * ConstroiClasse after the base constructor to fix the table name and the ECB_CODIGO key.
 * SelecionaPorCodigo binds the code to a single SQL parameter, runs the selection named
 * selecionarPorCodigo on this instance and maps only the first returned row. Descricao and Valor
 * are plain stored values that no method in this class reads or writes, and the interface members
 * forward straight to the base class.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using System.Data;
using System;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class EstadoComunicacaoBalancaNegocio : AbstractNegocio, IEstadoComunicacaoBalancaNegocio
    {
        /// <summary>
        /// Starts as an empty string, so Descricao returns empty rather than null until it is
        /// assigned.
        /// </summary>
        private string FDescricao = string.Empty;
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Holds 0 until Valor is set.
        /// </summary>
        private int FValor;
        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>        
        private void ConstroiClasse()
        {
            // Sets the table and key used by the inherited members; it runs after the base
            // constructor, so these values replace whatever that constructor assigned.
            Tabela = "tbEstadoComunicacaoBal";
            Chave = "ECB_CODIGO";
        }


        /// <summary>
        /// The unit number goes to the base constructor first, and ConstroiClasse then sets the
        /// table and key.
        /// </summary>
        public EstadoComunicacaoBalancaNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Relies on the base parameterless constructor for every setting other than the table and
        /// key.
        /// </summary>
        public EstadoComunicacaoBalancaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Limpar os valores exibidos na tela
        /// </summary>
        public override void LimpaCampos()
        {

        }

        /// <summary>
        /// Atualizar os valores exibidos na tela
        /// </summary>
        /// <param name="dados">Dataset</param>
        public override void AtualizaDados(DataSet dados)
        {

        }

        /// <summary>
        /// Criar parametros genericos para aplicação em comandos SQL
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // Returns null instead of an array; this class supplies no generic SQL parameters.
            return null;
        }


        #region Métodos Especificos
        /// <summary>
        /// Solicitar o estado de comunicação da balança pelo codigo
        /// </summary>
        /// <param name="codigoEstadoComunicacaoBal">Código do estado de comunicação</param>
        /// <returns>EstadoComunicacaoBalancaTO</returns>
        public EstadoComunicacaoBalancaTO SelecionaPorCodigo(int codigoEstadoComunicacaoBal)
        {
            // Stays null unless a row is found, so callers receive null for an unknown code or an
            // empty result.
            EstadoComunicacaoBalancaTO estadoComunicacaoBalancaTO = null;
            SqlParameter[] parametro = new SqlParameter[1];
            // The code is sent as the value of the @ECB_CODIGO parameter rather than being placed
            // in the SQL text.
            parametro[0] = new SqlParameter("@ECB_CODIGO", codigoEstadoComunicacaoBal);
            // Runs the selection named selecionarPorCodigo through the inherited Seleciona with
            // that single parameter; nothing in this method catches exceptions, so a failing query
            // reaches the caller.
            DataSet tabelas = Seleciona("selecionarPorCodigo", parametro);
            DataRow linha = null;

            ObtemParametros();
            AtualizaDados(tabelas);
            // Two checks guard the read: a DataSet with no tables, or a first table with no rows,
            // both leave the result null.
            if (tabelas.Tables.Count > 0)
            {
                ObtemParametros();
                AtualizaDados(tabelas);
                if (tabelas.Tables[0].Rows.Count > 0)
                {
                    estadoComunicacaoBalancaTO = new EstadoComunicacaoBalancaTO();
                    // Only the first row is mapped and any further rows are ignored; for code 5
                    // with one matching row, the TO gets Codigo "5" from the row's ECB_CODIGO
                    // value and its ECB_DESCRICAO text.
                    linha = tabelas.Tables[0].Rows[0];
                    ((AbstractTO)estadoComunicacaoBalancaTO).Codigo = linha["ECB_CODIGO"].ToString();
                    // Convert.ToString gives an empty string for a database null, so a missing
                    // description becomes empty, not null; the code above is assigned through an
                    // AbstractTO reference, which sets the member as declared on AbstractTO.
                    estadoComunicacaoBalancaTO.Descricao = Convert.ToString(linha["ECB_DESCRICAO"]);
                }
            }
            return estadoComunicacaoBalancaTO;
        }
        #endregion


        #region Métodos referentes a Interface

        /// <summary>
        /// In these explicit ICadastro setters the plain member name resolves to the inherited
        /// property, not to the explicit implementation, so there is no recursion and the effect
        /// equals writing to base.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                ValorCampoSequencial = value;
            }
        }

        /// <summary>
        /// this.IndiceAtual still names the inherited property, because an explicit member can only
        /// be reached through the interface; the same holds for this.UtilizaSP below.
        /// </summary>
        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                this.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                NovoRegistro = value;
            }
        }

        /// <summary>
        /// Setting Chave through the interface replaces the ECB_CODIGO key set in ConstroiClasse
        /// for this instance.
        /// </summary>
        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                this.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// The navigation, listing, counting and key-check members below forward their arguments
        /// unchanged and return the base result as is.
        /// </summary>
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

        /// <summary>
        /// Tabela here is the parameter, which shadows the inherited property, so the caller's
        /// table name is forwarded and not tbEstadoComunicacaoBal.
        /// </summary>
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
        /// The transaction and campoInteiro are passed as given; how the next code is formed
        /// depends only on the base implementation.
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

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        #endregion

        #region Métodos Referentes a IAcessoBanco

        /// <summary>
        /// Each IAcessoBanco property reads and writes the base member directly, so the interface
        /// and the class share one stored value.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }

            set
            {
                base.TrabalharDesconectado = value;
            }
        }
        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }

            set
            {
                base.StringConexao = value;
            }
        }
        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }

            set
            {
                base.Conexao = value;
            }
        }
        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }

            set
            {
                base.CamposListaRegistro = value;
            }
        }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }

            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }

            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }
        /// <summary>
        /// Writes the inherited NumeroUnidadeNegocio directly; no other state in this class is
        /// updated when it changes.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }

            set
            {
                base.NumeroUnidadeNegocio = value;
            }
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

        /// <summary>
        /// No exception handling wraps these forwards, so errors from the base implementation reach
        /// the caller unchanged.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return (base.ExecutaComando(comandoSQL, parametros));
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return (base.ExecutaQueryScalar(Query, baixarNivelIsolamento));
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return (base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento));
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return (base.ListaRegistros(Query, baixarNivelIsolamento));
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return (base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento));
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return (base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento));
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return (base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento));
        }

        /// <summary>
        /// IndiceInicial and IndiceFinal are forwarded as given; this layer does not check their
        /// range or order.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns the base connection string without change.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return (base.RetornaStringConexaoAtual());

        }

        #endregion
    }
}
