/*
 * Loads, lists, saves and counts transceiver records in the tbTransceptores table, keyed by
 * TCR_CODIGO, and checks their number against the control panel configuration. One current
 * TransceptoresTO is shared state. Loading, clearing and importing fill it, and ObtemParametros
 * reads it back as SQL parameters. MontaTO is the single row-to-object mapper, and every read path
 * goes through it, so a column change only has to be made there. The ICadastro and IAcessoBanco
 * regions are explicit interface implementations that forward each member straight to the
 * inherited base member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV7.Negocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class TransceptoresNegocio : AbstractNegocio, ITransceptoresNegocio
    {
        #region Propriedades

        //Propriedades
        public TransceptoresTO transceptoresTO { get; set; }

        #endregion // Propriedades

        //Construtor
        private void ConstroiClasse()
        {
            // Both constructors run this, so the table name and key column are set before any
            // inherited query or save runs.
            Tabela = "tbTransceptores";
            Chave = "TCR_CODIGO";

            // Creates the object up front, so ValorPadrao and ObtemParametros have something to
            // work on even before any record is loaded.
            transceptoresTO = new TransceptoresTO();
        }

        /// <summary>
        /// Passes the unit number to the base class; ConfiguradoParaWizard later uses it to load
        /// that unit's control panel configuration.
        /// </summary>
        public TransceptoresNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        public TransceptoresNegocio()
        {
            ConstroiClasse();
        }

        //Métodos Públicos

        public TransceptoresTO ValorPadrao()
        {
            // Resets the current object in place and returns that same instance, not a copy. The
            // date defaults to the local time of this machine, not the server's.
            transceptoresTO.Codigo = string.Empty;
            transceptoresTO.Data = DateTime.Now;
            transceptoresTO.EnderecoIP = string.Empty;
            transceptoresTO.Observacao = string.Empty;
            transceptoresTO.Posicionamento = string.Empty;
            transceptoresTO.Tipo = Comuns.Enums.TipoTransceptorEnum.TRM;

            return transceptoresTO;
        }

        /// <summary>
        /// Copies an external row into the table as a new record. It sets the key and builds the
        /// object from the row, then marks the record as new before calling Salva, so the row is
        /// saved as a fresh record rather than an update of the one loaded before.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            Codigo = dados["TCR_CODIGO"].ToString();
            //Dados
            transceptoresTO = MontaTO(dados);

            NovoRegistro = true;

            Salva();
        }

        //Métodos reescritos
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            // Only the first table and its first row are read, and any further rows are ignored.
            // The DataSet must hold at least one table, or Tables[0] throws.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["TCR_CODIGO"].ToString();

                //Dados
                transceptoresTO = MontaTO(dr);

                NovoRegistro = false;
            }
            else
            {
                // With no row, the current object goes back to the defaults and the state becomes
                // "new". A lookup that finds nothing therefore leaves a blank record ready to
                // insert.
                ValorPadrao();

                NovoRegistro = true;
            }

            // Raised in both branches and only after Codigo, the object and NovoRegistro are all
            // set, so listeners read a consistent state.
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            // The key is cleared before the defaults are applied, so nothing still points at the
            // old record when the empty-record event fires.
            Codigo = string.Empty;

            ValorPadrao();

            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Each parameter name is the column name with "@" in front and takes its value from
            // the current object, so the object must be filled before saving. Tipo is passed as
            // the enum value itself.
            return new SqlParameter[] { 
                new SqlParameter("@TCR_CODIGO", transceptoresTO.Codigo),
                new SqlParameter("@TCR_OBSERVACAO", transceptoresTO.Observacao),
                new SqlParameter("@TCR_ENDERECO_IP", transceptoresTO.EnderecoIP),
                new SqlParameter("@TCR_DATA", transceptoresTO.Data),
                new SqlParameter("@TCR_POSICIONAMENTO", transceptoresTO.Posicionamento),
                new SqlParameter("@TCR_TIPO", transceptoresTO.Tipo)
            };
        }        

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lstTO = new List<AbstractTO>();

            // Without a table the result is an empty list; with a table but no rows the list is
            // also empty.
            DataSet dadosBanco = Seleciona("selecionarTodos", null);

            if (dadosBanco.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dadosBanco.Tables[0].Rows)
                {
                    lstTO.Add(MontaTO(drAtual));
                }
            }

            return lstTO;
        }

        /// <summary>
        /// Returns null when no row matches, so callers must check before use. The current object
        /// and state are left untouched.
        /// </summary>
        public TransceptoresTO ConsultaPorCodigo(string codigo)
        {
            List<AbstractTO> lstStatusPacote = new List<AbstractTO>();
            TransceptoresTO TransceptoresPorCodigo = null;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@TCR_CODIGO", codigo);

            DataSet dadosBanco = Seleciona("selecionarPorCodigo", parametros);

            // Unlike SelecionaTOs, there is no check on Tables.Count here; the first table is
            // assumed to exist.
            if (dadosBanco.Tables[0].Rows.Count > 0)
            {
                TransceptoresPorCodigo = new TransceptoresTO();

                DataRow drAtual = dadosBanco.Tables[0].Rows[0];

                TransceptoresPorCodigo = MontaTO(drAtual);
            }

            return TransceptoresPorCodigo;
        }

        /// <summary>
        /// Always builds a new object and never touches transceptoresTO. A NULL in the observation,
        /// IP or positioning columns becomes a string through NullAsString. A NULL date makes
        /// Convert.ToDateTime throw. The Tipo cast unboxes the column value, so the column's stored
        /// type must match the enum's underlying type.
        /// </summary>
        private TransceptoresTO MontaTO(DataRow drAtual)
        {
            TransceptoresTO transceptor = new TransceptoresTO();

            transceptor.Codigo = drAtual["TCR_CODIGO"].ToString();
            transceptor.Observacao = drAtual["TCR_OBSERVACAO"].ToString().NullAsString();
            transceptor.EnderecoIP = drAtual["TCR_ENDERECO_IP"].NullAsString();
            transceptor.Data = Convert.ToDateTime(drAtual["TCR_DATA"]);
            transceptor.Posicionamento = drAtual["TCR_POSICIONAMENTO"].NullAsString();
            transceptor.Tipo = (Comuns.Enums.TipoTransceptorEnum)drAtual["TCR_TIPO"];

            return transceptor;
        }

        /// <summary>
        /// Same query as SelecionaTOs, but keyed by Codigo for lookups. Two rows with the same code
        /// make Dictionary.Add throw ArgumentException, and then nothing is returned.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO TO;
            IDictionary<string, AbstractTO> dicionarioTO = new Dictionary<string, AbstractTO>();

            DataSet dadosBanco = Seleciona("selecionarTodos");

            if (dadosBanco.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dadosBanco.Tables[0].Rows)
                {
                    TO = MontaTO(drAtual);
                    dicionarioTO.Add(TO.Codigo, TO);
                }
            }

            return dicionarioTO;
        }

        /// <summary>
        /// The count is read once, and then one delete command runs for each record above the
        /// limit, without recounting. For example, with 5 records and qtdeMax 3, cont takes the
        /// values 5 and 4, so 2 deletes run. With a count at or below qtdeMax, nothing runs. The
        /// loop counter is an int, so a negative qtdeMax just means deleting down to zero.
        /// </summary>
        public void AjustaQuantidadeTransceptores(int qtdeMax)
        {
            for (int cont = ContaRegistros(); cont > qtdeMax; cont--)
                Executa("excluirTransceptorDeMaiorCodigo", null, false);
        }

        /// <summary>
        /// True only when the number of stored records exactly equals the installed count in the
        /// configuration. For example, 4 configured and 3 stored gives false, and so does 4
        /// configured and 5 stored. The configuration is loaded fresh on each call.
        /// </summary>
        public bool ConfiguradoParaWizard()
        {
            CfgPainelControleNegocio cfgPainelNegocio = new CfgPainelControleNegocio(NumeroUnidadeNegocio);
            cfgPainelNegocio.CarregaConfiguracaoAtual();

            int qtdeTransceptores = cfgPainelNegocio.cfgPainelControleNegocioTO.NumTransceptoresInst;

            if (QuantidadeRegistros() != qtdeTransceptores)
            {
                return false;
            }

            return true;
        }

        #region ICadastro

        /// <summary>
        /// Every member in this region is an explicit ICadastro implementation that forwards to the
        /// base member of the same name. The values and behaviour therefore live in the base class
        /// and are shared with the class's own code.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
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
                base.IndiceAtual = value;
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
                base.NovoRegistro = value;
            }
        }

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
                base.MensagemErroCadastro = value;
            }
        }

        System.Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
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
                base.Ordem = value;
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
                base.CamposCadastro = value;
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
                base.Join = value;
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
                base.GroupBy = value;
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
                base.UtilizaSP = value;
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
                base.RealizaAuditoria = value;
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
                base.NomeCampoSequencial = value;
            }
        }
        /// <summary>
        /// Record navigation (Anterior, Primeiro, Proximo, Ultimo) passes the caller's transaction
        /// through unchanged, so navigation can take part in that transaction.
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
        /// Only forwards the transaction and the campoInteiro flag; how the next code is worked out
        /// is left to the base class.
        /// </summary>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(System.Data.SqlClient.SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        /// <summary>
        /// Forwards the key check to the base using the integer code as given.
        /// </summary>
        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        #endregion // ICadastro

        #region IAcessoBanco

        /// <summary>
        /// Every member in this region is an explicit IAcessoBanco implementation that forwards to
        /// the base member, so connection settings set through the interface are the ones the base
        /// class uses.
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

        System.Data.SqlClient.SqlConnection IAcessoBanco.Conexao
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
        /// Setting this through the interface changes the unit number that ConfiguradoParaWizard
        /// passes to CfgPainelControleNegocio.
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

        void IAcessoBanco.CarregaCamposListaRegistro(System.Data.DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// Returns whatever the base call returns, with the parameter list passed through
        /// unchanged.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// Each ListaRegistros overload maps to the base overload with the same arguments in the
        /// same order; the interface adds nothing.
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

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// The page bounds are passed through as given, so their meaning and range are set by the
        /// base class.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns the connection string the base class is using right now.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion //IAcessoBanco
    }
}
