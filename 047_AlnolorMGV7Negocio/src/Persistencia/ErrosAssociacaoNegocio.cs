/*
 * Reads the error messages stored in the tbErrosAssociacao table and exposes the shared
 * data-access operations of AbstractNegocio through explicit ICadastro and IAcessoBanco
 * implementations. Both constructors call ConstroiClasse after the base constructor, which fixes
 * the table name and key column for the inherited members. RecuperaErrosAssociacao obtains an
 * instance for the same unit number through TransactionFacade, runs a named selection on it, and
 * copies the ERR_MENSAGEM column of each returned row into a list. The remaining overrides are
 * empty or return no parameters, and every interface member forwards straight to the inherited
 * member of the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe de acesso a dados da tabela tbErrosAssociacao
    /// </summary>
    /// <CreatedIn>MGV6.24</CreatedIn> 
    public class ErrosAssociacaoNegocio : AbstractNegocio, IErrosAssociacaoNegocio
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        private void ConstroiClasse()
        {
            // Sets the table and key column used by the inherited members; it runs after the base
            // constructor, so it replaces any values that constructor assigned.
            Tabela = "tbErrosAssociacao";
            base.Chave = "ERR_CODIGO";
        }

        /// <summary>
        /// The unit number goes to the base constructor first, and only then does ConstroiClasse
        /// set the table and key.
        /// </summary>
        public ErrosAssociacaoNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Uses the base parameterless constructor, so NumeroUnidadeNegocio is whatever that
        /// constructor leaves; RecuperaErrosAssociacao later passes that value on to
        /// TransactionFacade.
        /// </summary>
        public ErrosAssociacaoNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Listar todos os erros de associação
        /// </summary>
        /// <returns>Erros</returns>
        public List<string> RecuperaErrosAssociacao()
        {
            // Created before the try block so the method returns a list in every case, never null,
            // even when the query throws.
            List<string> listaErros = new List<string>();
            try
            {
                // Goes through TransactionFacade to obtain an ErrosAssociacaoNegocio for this
                // object's NumeroUnidadeNegocio and runs the selection named selecionarTodos on
                // that instance rather than on this one.
                DataSet dsErros = TransactionFacade.ObtemInstancia(this).Fabrica<ErrosAssociacaoNegocio>(NumeroUnidadeNegocio).Seleciona("selecionarTodos");
                // A DataSet with no tables yields an empty list; only the first table is read,
                // adding one message per row in row order.
                if (dsErros.Tables.Count > 0)
                {
                    foreach (DataRow dr in dsErros.Tables[0].Rows)
                    {
                        // ToString turns a database null into an empty string, so such a row adds
                        // an empty entry instead of failing.
                        listaErros.Add(dr["ERR_MENSAGEM"].ToString());
                    }
                }                
            }
            catch (Exception e)
            {
                // Any exception is logged with the class name, method name and current user code
                // and its message is written to the console; the method then returns the messages
                // collected so far instead of rethrowing, so a failure midway gives a partial or
                // empty list.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(),MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Console.WriteLine(e.Message);
            }
            return listaErros;
        }

        /// <summary>
        /// Criar parametros genericos para aplicação em comandos SQL
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // Returns a new empty array, not null: this table contributes no generic SQL
            // parameters.
            return new SqlParameter[] { };
        }


        /// <summary>
        /// Empty override: passing a DataSet here changes no state in this class.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
        }

        /// <summary>
        /// Limpar os valores exibidos na tela de edição dos campos
        /// </summary>
        public override void LimpaCampos()
        {
        }

        #region Métodos referentes a ICadastro

        /// <summary>
        /// In these explicit ICadastro setters the plain member name resolves to the inherited
        /// property, not back to the explicit implementation, so there is no recursion and the
        /// effect is the same as writing to base.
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

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                IndiceAtual = value;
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
        /// Writing Chave through the interface replaces the ERR_CODIGO key set in ConstroiClasse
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
                UtilizaSP = value;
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
        /// The navigation, listing, counting and key-check members below pass their arguments
        /// unchanged to the base implementation and return its result as is.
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
        /// Tabela here is the parameter, which shadows the inherited Tabela property, so the
        /// caller's table name is forwarded and not the one set in ConstroiClasse.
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
        /// and the class share a single stored value.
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
        /// Changing NumeroUnidadeNegocio here also changes the unit that RecuperaErrosAssociacao
        /// hands to TransactionFacade on its next call.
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
        /// These command and query forwards have no exception handling, so errors from the base
        /// implementation reach the caller, unlike in RecuperaErrosAssociacao.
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
