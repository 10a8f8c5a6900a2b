/*
 * Stores and reads users' password-history entries through the table/key-driven persistence of
 * AbstractNegocio. Both constructors run ConstroiClasse, which binds the table and key, creates an
 * empty TO, and picks the matrix connection in central modes. FHistoricoSenhasUsuarioTO is the
 * shared state: MontaTo and AtualizaDados fill it, LimpaCampos and ValidaSalvar change it, and
 * ObtemParametros turns it into SQL parameters. Passwords are encrypted when parameters are built
 * and decrypted when rows are read, so the TO holds plain text. ConsultaHistorico searches by
 * login and returns at most a requested number of entries. The explicit ICadastro and IAcessoBanco
 * members each just call the matching base member.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Persistence class for one password-history record at a time, kept in
    /// FHistoricoSenhasUsuarioTO, plus a list query by login.
    /// </summary>
    public class HistoricoSenhasUsuarioNegocio : AbstractNegocio, IHistoricoSenhasUsuarioNegocio
    {
        /// <summary>
        /// Current record: the source for ObtemParametros and the target of AtualizaDados.
        /// Passwords in it are plain text.
        /// </summary>
        public HistoricoSenhasUsuarioTO FHistoricoSenhasUsuarioTO { get; set; }

        /// <summary>
        /// Shared setup for both constructors. It must run before the object is used, because
        /// ObtemParametros and LimpaCampos dereference the TO created here.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbHistoricoSenhasUsuario";
            Chave = "HSU_SEQUENCIAL";

            FHistoricoSenhasUsuarioTO = new HistoricoSenhasUsuarioTO();
            // Runs against the matrix connection when the application is in ModoCentral or
            // ModoCentralLoja, and against the default connection otherwise.
            UtilizaConexaoMatriz = Alnolor.MGV7.Comuns.Utils.InformacoesMGV.ModoCentral || Alnolor.MGV7.Comuns.Utils.InformacoesMGV.ModoCentralLoja;
        }

        /// <summary>
        /// Passes the business-unit number to the base before the shared setup runs.
        /// </summary>
        public HistoricoSenhasUsuarioNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public HistoricoSenhasUsuarioNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Sends the full four-parameter set from ObtemParametros, including the encrypted
        /// password, to the "excluirHistoricoUsuario" command. The caller opens the connection and
        /// the transaction.
        /// </summary>
        private void ExcluiHistoricoUsuario()
        {
            var parametros = ObtemParametros();
            Executa("excluirHistoricoUsuario", parametros, false);
        }

        /// <summary>
        /// Deletes inside its own transaction and reports success as a bool instead of throwing. On
        /// either failure path the transaction is rolled back, and the connection is always
        /// released in finally.
        /// </summary>
        public override bool Exclui()
        {
            var tf = Alnolor.MGV7.Comuns.Utils.TransactionFacade.ObtemInstancia(this);

            try
            {
                // The connection is opened before BeginTransaction, so the transaction facade has
                // a live connection to start on.
                AbreConexao();
                tf.BeginTransaction();

                ExcluiHistoricoUsuario();

                tf.CommitTransaction();
            }
            catch (SqlException ex)
            {
                // Database errors are rolled back, logged with the class name, method name and
                // current user code, and then passed to TrataErro before returning false.
                tf.RollBackTransaction();
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Excecao, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                // Any other error is rolled back but not logged. Its message goes into
                // MensagemErroCadastro and the error event is raised so the caller can show it.
                tf.RollBackTransaction();
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                // Runs after both return-false paths and after the successful commit, so the
                // connection is closed in every case.
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Maps one row to a new TO and decrypts the stored password. Convert.ToDateTime and
        /// Convert.ToInt32 throw on DBNull, so HSU_DATA, HSU_SEQUENCIAL and USR_SEQUENCIAL must be
        /// non-null. Convert.ToString turns a null password into an empty string before it is
        /// decrypted.
        /// </summary>
        private HistoricoSenhasUsuarioTO MontaTo(System.Data.DataRow drAtual)
        {
            return new HistoricoSenhasUsuarioTO()
            {
                SenhaAnterior = CriptografiaMGV7.Descriptografa(Convert.ToString(drAtual["HSU_SENHA_ANTERIOR"])),
                Data = Convert.ToDateTime(drAtual["HSU_DATA"]),
                Sequencial = Convert.ToInt32(drAtual["HSU_SEQUENCIAL"]),
                CodigoUsuario = Convert.ToInt32(drAtual["USR_SEQUENCIAL"]),
            };
        }

        /// <summary>
        /// Only the first row of the first table is used, and any further rows are ignored. The
        /// data-updated event fires in both branches, after the TO is filled or cleared.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            // atualiza o TO
            if (dados.Tables[0].Rows.Count > 0)
            {
                FHistoricoSenhasUsuarioTO = MontaTo(dados.Tables[0].Rows[0]);
            }
            else
            {
                // An empty result resets the TO, which also raises the empty-record event before
                // the data-updated event.
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Changes the existing TO in place instead of replacing it, so anything holding a
        /// reference to it sees the reset. Data is reset to the current time, not to
        /// DateTime.MinValue.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FHistoricoSenhasUsuarioTO.SenhaAnterior = String.Empty;
            FHistoricoSenhasUsuarioTO.Data = DateTime.Now;
            FHistoricoSenhasUsuarioTO.Sequencial = 0;
            FHistoricoSenhasUsuarioTO.CodigoUsuario = 0;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds the four parameters from the current TO. The password is encrypted only here, so
        /// callers set SenhaAnterior in plain text.
        /// </summary>
        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            return new System.Data.SqlClient.SqlParameter[]
            {
                new SqlParameter("@HSU_SEQUENCIAL", FHistoricoSenhasUsuarioTO.Sequencial),
                new SqlParameter("@HSU_SENHA_ANTERIOR", CriptografiaMGV7.Criptografa(FHistoricoSenhasUsuarioTO.SenhaAnterior)),
                new SqlParameter("@HSU_DATA", FHistoricoSenhasUsuarioTO.Data),
                new SqlParameter("@USR_SEQUENCIAL", FHistoricoSenhasUsuarioTO.CodigoUsuario)
            };
        }

        /// <summary>
        /// Save validation. It rejects records that are missing the user code or the password,
        /// using message code "998", then stamps Data before the base validation runs.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }

            // Any date set by the caller is overwritten with the local machine's clock, not the
            // database server's time.
            FHistoricoSenhasUsuarioTO.Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Both rules must hold. For example, CodigoUsuario 0 with password "x" fails, and
        /// CodigoUsuario 5 with "" fails. A password of only spaces passes, because only null and
        /// empty are rejected.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return FHistoricoSenhasUsuarioTO.CodigoUsuario > 0 && !String.IsNullOrEmpty(FHistoricoSenhasUsuarioTO.SenhaAnterior);

        }

        /// <summary>
        /// Looks up history by login through "selecionarHistoricoSenhasUsuario" and keeps rows in
        /// the order the procedure returns them. If the result has no tables or no rows, the list
        /// comes back empty rather than null.
        /// </summary>
        public List<HistoricoSenhasUsuarioTO> ConsultaHistorico(int quantidadeRegistros, string login)
        {
            var lista = new List<HistoricoSenhasUsuarioTO>();
            int quantidadeRegistrosBanco = 0;
            var parametros = new SqlParameter[]
            {
                    new SqlParameter("@USR_LOGIN", login)
            };
            var dsHistorico = Seleciona("selecionarHistoricoSenhasUsuario", parametros);

            if (dsHistorico.Tables.Count > 0)
            {
                quantidadeRegistrosBanco = dsHistorico.Tables[0].Rows.Count;

                if (quantidadeRegistrosBanco <= 0)
                {
                    return lista;
                }

                // Takes the smaller of the requested count and the available rows. Asking for 3
                // when 5 rows exist gives 3, asking for 10 when 2 exist gives 2, and a request of
                // 0 or a negative number gives an empty list.
                for (int i = 0; i < quantidadeRegistros && i < quantidadeRegistrosBanco; i++)
                {
                    var atual = dsHistorico.Tables[0].Rows[i];
                    var to = MontaTo(atual);
                    lista.Add(to);
                }
            }

            return lista;
        }

        #region Interface ICadastro

        /// <summary>
        /// The ICadastro properties below are explicit implementations that read and write the
        /// matching base property, so interface callers and base code share the same state.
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
        Exception ICadastro.UltimaExcecao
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
        /// The ICadastro navigation, listing, key and count methods below pass their arguments
        /// unchanged to the base overloads and return the base result.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }
        System.Data.DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }
        System.Data.DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }
        System.Data.DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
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

        #region Interface IAcessoBanco
        /// <summary>
        /// The IAcessoBanco connection and transaction properties below forward to the base, so
        /// setting one through the interface changes what the base uses on its next query.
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
        /// <summary>
        /// Setting this through the interface replaces the value chosen in ConstroiClasse from the
        /// central-mode flags.
        /// </summary>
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

        /// <summary>
        /// The IAcessoBanco methods below forward connection opening, command execution and the
        /// listing overloads to the base with their arguments unchanged.
        /// </summary>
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
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }
        System.Data.DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }
        System.Data.DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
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
