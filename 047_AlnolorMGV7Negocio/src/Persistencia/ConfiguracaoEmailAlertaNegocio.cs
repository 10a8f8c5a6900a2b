/*
 * Reads and writes e-mail alert configuration rows of tbEmailAlerta through the AbstractNegocio
 * base. Entidade holds the current record: AtualizaDados and CarregaValoresDataRow fill it from a
 * DataRow through MontaTO, LimpaCampos resets it to defaults, and ObtemParametros turns it back
 * into SqlParameters for the base save and insert routines. Salva runs inside a transaction and
 * first looks up the highest existing code for the record's communication type, Intranet or
 * otherwise SMTP. When such a row exists the save targets it; when none exists the save inserts a
 * new row. InsertCampoIdentity decides whether an insert goes through the identity-insert command
 * or through autoincrement.
 */
using System;
using Alnolor.Componentes;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns;

using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia {
    /// <summary>
    /// Binds tbEmailAlerta to the base class, which performs the generic select, insert and update
    /// work using Tabela, Chave, SQLObj and the parameters produced here.
    /// </summary>
    public class ConfiguracaoEmailAlertaNegocio : AbstractNegocio {
        /// <summary>
        /// Parameter names of tbEmailAlerta's columns.
        /// </summary>
        private static class EmailAlerta
        {
            /// <summary>
            /// Delegates to TabelaBase.GetParametro, so every parameter name in ObtemParametros is
            /// derived from its column name in one shared way.
            /// </summary>
            public static string GetParametro(string campo)
            {
                return TabelaBase.GetParametro(campo);
            }

            /// <summary>
            /// Copies the column names from tbEmailAlerta.CAMPOS, so renaming a column there
            /// carries over to every lookup and parameter in this class.
            /// </summary>
            public struct Coluna
            {
                public const string CNT_CODIGO = tbEmailAlerta.CAMPOS.CNT_CODIGO;
                public const string EAL_ASSUNTO = tbEmailAlerta.CAMPOS.EAL_ASSUNTO;
                public const string EAL_CARGA_AUTOMATICA = tbEmailAlerta.CAMPOS.EAL_CARGA_AUTOMATICA;
                public const string EAL_CARGA_MANUAL = tbEmailAlerta.CAMPOS.EAL_CARGA_MANUAL;
                public const string EAL_CARGA_REMOTA = tbEmailAlerta.CAMPOS.EAL_CARGA_REMOTA;
                public const string EAL_CODIGO = tbEmailAlerta.CAMPOS.EAL_CODIGO;
                public const string EAL_DATA_HORA = tbEmailAlerta.CAMPOS.EAL_DATA_HORA;
                public const string EAL_MENSAGEM = tbEmailAlerta.CAMPOS.EAL_MENSAGEM;
                public const string EAL_TIPO_COMUNICACAO = tbEmailAlerta.CAMPOS.EAL_TIPO_COMUNICACAO;
                public const string EAL_TIPO_EMAIL_ALERTA = tbEmailAlerta.CAMPOS.EAL_TIPO_EMAIL_ALERTA;
                public const string EAL_ZONA_CRITICA_CAPTURA_ZERO = tbEmailAlerta.CAMPOS.EAL_ZONA_CRITICA_CAPTURA_ZERO;
            }
        }

        /// <summary>
        /// Replaced by a new object in ConstroiClasse, CarregaValoresDataRow and LimpaCampos, so a
        /// reference held by a caller keeps pointing at the old instance after a reload or a clear.
        /// </summary>
        public Alnolor.MGV7.Comuns.TOs.EmailAlertaTO Entidade = new Alnolor.MGV7.Comuns.TOs.EmailAlertaTO();

        #region obtem e setters

        /// <summary>
        /// Off by default, so inserts use autoincrement unless a caller sets it before saving.
        /// </summary>
        private bool _InsertCampoIdentity = false;

        /// <summary>
        /// Read by both ObtemNomeConstanteInserir and Insere, so a single flag keeps the chosen
        /// insert command and the insert routine in step.
        /// </summary>
        public bool InsertCampoIdentity {
            get { return this._InsertCampoIdentity; }
            set { this._InsertCampoIdentity = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Tabela and Chave are read from the tbEmailAlerta object instead of literals; both
        /// constructors call this after the base constructor has run.
        /// </summary>
        private void ConstroiClasse() {
            Entidade = new EmailAlertaTO();
            SQLObj = new tbEmailAlerta();
            Tabela = SQLObj.Nome;
            Chave = this.SQLObj.Identity;
        }

        public ConfiguracaoEmailAlertaNegocio(int numeroUnidade)
            : base(numeroUnidade) {
            ConstroiClasse();
        }

        public ConfiguracaoEmailAlertaNegocio() {
            ConstroiClasse();
        }

        #endregion

        #region Metodos Gerais

        #region Atualiza informações no Banco

        /// <summary>
        /// Atualiza os dados desse negócio.
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados) {
            // Checks for a missing table as well as an empty one. In either case LimpaCampos fires
            // the empty-record event first, and the updated event on the next step follows it, so
            // listeners receive both events in that order.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0) {
                DataRow drAtual = dados.Tables[0].Rows[0];
                CarregaValoresDataRow(drAtual);
            } else {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Carrega os valores de um DataRow na entidade.
        /// </summary>
        /// <param name="drAtual"></param>
        public void CarregaValoresDataRow(DataRow drAtual) {
            // Sets only the key and the entity and leaves NovoRegistro unchanged, which Salva
            // later decides for itself.
            Codigo = drAtual[tbEmailAlerta.CAMPOS.EAL_CODIGO].ToString();
            Entidade = MontaTO(drAtual);
        }

        /// <summary>
        /// Converte o DataRow passado como parametro.
        /// </summary>
        /// <param name="drAtual"></param>
        private EmailAlertaTO MontaTO(DataRow drAtual) {
            EmailAlertaTO entidadeTO = new EmailAlertaTO();
            // Convert.ToInt32, ToDateTime and ToBoolean throw on DBNull, so the account, both type
            // columns, EAL_DATA_HORA and the three load flags must hold values. Subject, message
            // and critical zone are read through the DBNullAs helpers instead.
            entidadeTO.CodContaEmail = Convert.ToInt32(drAtual[EmailAlerta.Coluna.CNT_CODIGO.ToString()]);
            entidadeTO.TipoComunicacao = Convert.ToInt32(drAtual[EmailAlerta.Coluna.EAL_TIPO_COMUNICACAO.ToString()]);
            entidadeTO.TipoEmailAlerta = Convert.ToInt32(drAtual[EmailAlerta.Coluna.EAL_TIPO_EMAIL_ALERTA.ToString()]);
            entidadeTO.Assunto = drAtual[EmailAlerta.Coluna.EAL_ASSUNTO.ToString()].DBNullAsString();
            entidadeTO.Mensagem = drAtual[EmailAlerta.Coluna.EAL_MENSAGEM.ToString()].DBNullAsString();
            entidadeTO.ZonaCriticaCapturaZero = drAtual[EmailAlerta.Coluna.EAL_ZONA_CRITICA_CAPTURA_ZERO.ToString()].DBNullAsDecimalNullable();
            entidadeTO.DataHora = Convert.ToDateTime(drAtual[EmailAlerta.Coluna.EAL_DATA_HORA.ToString()]);

            entidadeTO.CargaAutomatica = Convert.ToBoolean(drAtual[EmailAlerta.Coluna.EAL_CARGA_AUTOMATICA.ToString()]);
            entidadeTO.CargaManual = Convert.ToBoolean(drAtual[EmailAlerta.Coluna.EAL_CARGA_MANUAL.ToString()]);
            entidadeTO.CargaRemota = Convert.ToBoolean(drAtual[EmailAlerta.Coluna.EAL_CARGA_REMOTA.ToString()]);

            return entidadeTO;
        }

        #endregion

        #region Insere

        /// <summary>
        /// With InsertCampoIdentity set, the base receives the constant name "INSERTCAMPOIDENTITY"
        /// to pick its insert command; otherwise it uses its own default name.
        /// </summary>
        protected override string ObtemNomeConstanteInserir() {
            if (InsertCampoIdentity)
                return "INSERTCAMPOIDENTITY";
            else
                return base.ObtemNomeConstanteInserir();
        }

        /// <summary>
        /// Runs as the partner of ObtemNomeConstanteInserir: with the flag set, the plain base
        /// insert runs with the identity command; otherwise the autoincrement insert runs.
        /// </summary>
        internal override void Insere() {
            if (InsertCampoIdentity)
                base.Insere();
            else
                base.InsereComAutoincremento();
        }

        #endregion

        #region MANIPULA DADOS

        /// <summary>
        /// Limpa os dados para o estado inicial do negócio,
        /// útil para um "cancelar ou limpar tela".
        /// </summary>
        public override void LimpaCampos() {
            // The subject, message and critical zone become null so ObtemParametros sends DBNull
            // for them. The date becomes the current time, and all three load flags start as true.
            Codigo = string.Empty;
            Entidade = new EmailAlertaTO();
            Entidade.CodContaEmail = 0;
            Entidade.TipoComunicacao = 0;
            Entidade.TipoEmailAlerta = 0;
            Entidade.Assunto = null;
            Entidade.Mensagem = null;
            Entidade.ZonaCriticaCapturaZero = null;
            Entidade.DataHora = DateTime.Now;


            Entidade.CargaAutomatica = true;
            Entidade.CargaManual = true;
            Entidade.CargaRemota = true;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Retorna um array de objetos SqlParameters para parametrização do commando que deve ser executado.
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros() {
            // Builds eleven parameters. The key comes from the base Codigo rather than from
            // Entidade, so Salva can point the save at an existing row by setting Codigo alone.
            SqlParameter[] parametros = new SqlParameter[11];

            parametros[0] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.CNT_CODIGO), Entidade.CodContaEmail.NullAsDBNull());
            parametros[1] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_TIPO_COMUNICACAO), Entidade.TipoComunicacao);
            parametros[2] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_TIPO_EMAIL_ALERTA), Entidade.TipoEmailAlerta);
            parametros[3] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_ASSUNTO), Entidade.Assunto.NullAsDBNull());
            parametros[4] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_MENSAGEM), Entidade.Mensagem.NullAsDBNull());
            parametros[5] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_ZONA_CRITICA_CAPTURA_ZERO), Entidade.ZonaCriticaCapturaZero.NullAsDBNull());
            parametros[6] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_DATA_HORA), Entidade.DataHora);
            parametros[7] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_CODIGO), Codigo.NullAsDBNull());

            parametros[8] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_CARGA_AUTOMATICA), Entidade.CargaAutomatica);
            parametros[9] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_CARGA_REMOTA), Entidade.CargaRemota);
            parametros[10] = new SqlParameter(EmailAlerta.GetParametro(EmailAlerta.Coluna.EAL_CARGA_MANUAL), Entidade.CargaManual);

            return parametros;
        }

        /// <summary>
        /// Salva a configuração de e-mail de alerta dentro de uma transação.
        /// Antes de salvar, verifica se já existe uma configuração para o tipo de comunicação
        /// (Intranet ou, nos demais casos, SMTP); se existir, a configuração é atualizada com o
        /// código encontrado, caso contrário é inserida como novo registro.
        /// </summary>
        /// <returns></returns>
        public override bool Salva() {
            //#####################################################
            //Factory para salvar com transação
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            // The object is registered with the facade before the connection opens and the
            // transaction begins, so base.Salva runs inside that transaction.
            transactionFacade.Adiciona(this);
            //#####################################################

            try {
                AbreConexao();
                transactionFacade.BeginTransaction();

                // Holds the highest EAL_CODIGO found for the communication type, or null when no
                // row of that type exists.
                int? codigo;

                // Only Intranet is matched explicitly; any other TipoComunicacao value is looked
                // up as SMTP. For example, if Intranet rows with codes 3 and 7 exist, Codigo
                // becomes "7", NovoRegistro becomes false, and the save updates row 7.
                if (Entidade.TipoComunicacao == (int)EnumTipoEmailComunicao.Intranet) {
                    codigo = SelecionaCodigoEmailPorTipoComunicao(EnumTipoEmailComunicao.Intranet);
                    if (codigo.HasValue) {
                        NovoRegistro = false;
                        Codigo = codigo.Value.ToString();
                    } else {
                        NovoRegistro = true;
                    }
                } else {
                    codigo = SelecionaCodigoEmailPorTipoComunicao(EnumTipoEmailComunicao.SMTP);

                    if (codigo.HasValue) {
                        NovoRegistro = false;
                        Codigo = codigo.Value.ToString();
                    } else {
                        NovoRegistro = true;
                    }
                }

                // When the base save reports failure, the transaction is rolled back and nothing
                // is committed.
                if (!base.Salva()) {
                    transactionFacade.RollBackTransaction();
                    return false;
                }

                transactionFacade.CommitTransaction();

                return true;
            } catch (SqlException se_ex) {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Negocio, se_ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(se_ex);
                return false;
            } catch (Exception ex) {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Negocio, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;

                if (!ChamaErroEvento())
                    throw ex;

                return false;
            } finally {
                // Runs on every path, including success, failure and rethrow, so the connection
                // opened at the start is always finalized.
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Retorna o maior código de configuração de e-mail de acordo com o tipo de comunicação,
        /// para realizar operações de atualização.
        /// </summary>
        /// <param name="tipoComunicao"></param>
        /// <returns></returns>
        public int? SelecionaCodigoEmailPorTipoComunicao(EnumTipoEmailComunicao tipoComunicao) {
            // MAX yields NULL when no row has the type, and the method returns null when the text
            // of the scalar is empty. For example, a scalar of 7 becomes "7" and then 7.
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter(EmailAlerta.Coluna.EAL_TIPO_COMUNICACAO.ToString(), (int)tipoComunicao));

            const string sql = @"SELECT MAX(EAL_CODIGO) AS EAL_CODIGO FROM tbEmailAlerta WHERE EAL_TIPO_COMUNICACAO = @EAL_TIPO_COMUNICACAO";

            string codigo = ExecutaEscalar(sql, parametros.ToArray(), false, true).ToString();

            return String.IsNullOrEmpty(codigo) ? (int?)null : Convert.ToInt32(codigo);
        }

        /// <summary>
        /// Retorna um dataset de acordo com o tipo de email passado por parâmetro
        /// </summary>
        /// <param name="tipoComunicao"></param>
        /// <returns></returns>
        public DataSet SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao tipoComunicao) {
            // Returns the raw rows of every configuration with the given communication type as a
            // DataSet, without building TOs.
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter(EmailAlerta.Coluna.EAL_TIPO_COMUNICACAO.ToString(), (int)tipoComunicao));
            const string sql = "SELECT * FROM tbEmailAlerta WHERE EAL_TIPO_COMUNICACAO = @EAL_TIPO_COMUNICACAO";

            return this.Seleciona(sql, parametros.ToArray(), true, false);
        }

        #region Seleciona TOs

        /// <summary>
        /// Retorna uma lista de configurações de e-mail de alerta do banco de dados.
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs() {
            // Produces one TO per row of the first table; when the query returns no table the list
            // is empty.
            List<AbstractTO> lstTo = new List<AbstractTO>();

            DataSet dados = Seleciona("selecionarTodos");
            if (dados.Tables.Count > 0) {
                foreach (DataRow drAtual in dados.Tables[0].Rows) {
                    lstTo.Add(MontaTO(drAtual));
                }
            }

            return lstTo;
        }


        /// <summary>
        /// Uses a short-lived instance that the using block disposes. It returns the entity that
        /// Localiza loaded, or null when the id is not found.
        /// </summary>
        internal static EmailAlertaTO SelecionaToPeloId(int id, int numeroDaUnidadeDeNegocio) {
            using (ConfiguracaoEmailAlertaNegocio negocio = new ConfiguracaoEmailAlertaNegocio(numeroDaUnidadeDeNegocio)) {
                if (negocio.Localiza(id.ToString()))
                    return negocio.Entidade;
                else
                    return null;
            }
        }

        #endregion

        #endregion MANIPULA DADOS
        #endregion Metodos
    }
}
