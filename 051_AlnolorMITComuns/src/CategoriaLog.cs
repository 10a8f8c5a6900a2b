/*
 * Reads and writes one record of the log-category table through the CadastroMIT base, keeping the
 * current values in FCategoriaLogVO. AtualizaDados fills that object from the first row of a
 * result through MontaTO and raises OnDadoAtualizado, or resets it through LimpaCampos when the
 * result is empty. Salva opens the connection, runs the insert or update query inside a
 * transaction with the parameters from ObtemParametros, and closes the connection again.
 * NovoRegistro decides between insert and update, and a successful save clears it.
 */
using static Alnolor.MIT.Comuns.BD_SQL;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{

    public class CategoriaLog : CadastroMIT
    {
        #region Atributos

        #region Propriedades

        /// <summary>
        /// Current record: each load replaces it with a new object, but ValorPadrao changes it in
        /// place, so references held by callers see the reset.
        /// </summary>
        public CategoriaLogVO FCategoriaLogVO;

        #endregion

        #endregion

        #region Construtor

        public CategoriaLog()
        {
            this.Chave = BD.tbCategoriaLog.CLG_SEQUENCIAL;

            FCategoriaLogVO = new CategoriaLogVO();

            TabelaBase SQLOBJ = new tbCategoriaLog();
            this.Tabela = SQLOBJ.Nome;
        }

        #endregion

        #region Metodos

        #region Privados

        /// <summary>
        /// Convert.ToInt32 and Convert.ToBoolean throw InvalidCastException on a DBNull column,
        /// while Convert.ToString turns DBNull into an empty string, so only the description may be
        /// null in the row.
        /// </summary>
        private CategoriaLogVO MontaTO(DataRow drAtual)
        {
            CategoriaLogVO objTO = new CategoriaLogVO();

            objTO.Sequencial = Convert.ToInt32(drAtual[BD.tbCategoriaLog.CLG_SEQUENCIAL]);
            objTO.Descricao = Convert.ToString(drAtual[BD.tbCategoriaLog.CLG_DESCRICAO]);
            objTO.TagDescricao = Convert.ToInt32(drAtual[BD.tbCategoriaLog.CLG_COD_TRAD_DESCRICAO]);
            objTO.ExibeMsg = Convert.ToBoolean(drAtual[BD.tbCategoriaLog.CLG_EXIBE_MSG]);
            objTO.QtdeDiasAntesApagar = Convert.ToInt32(drAtual[BD.tbCategoriaLog.CLG_QTDE_DIAS_ANTES_APAGAR]);

            return objTO;
        }

        #endregion

        #region Publicos

        public override void AtualizaDados(DataSet dados)
        {
            DataRow drAtual;

            // Only the first row is used; a DataSet without tables throws here.
            if (dados.Tables[0].Rows.Count > 0)
            {
                drAtual = dados.Tables[0].Rows[0];

                FCategoriaLogVO = MontaTO(drAtual);
                this.Codigo = Convert.ToString(drAtual[BD.tbCategoriaLog.CLG_SEQUENCIAL]);

                if (OnDadoAtualizado != null)
                {
                    OnDadoAtualizado(this, new EventArgs());
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Resets the existing object instead of creating a new one and returns it, so the returned
        /// reference is FCategoriaLogVO itself.
        /// </summary>
        public CategoriaLogVO ValorPadrao()
        {
            FCategoriaLogVO.Sequencial = 0;
            FCategoriaLogVO.Descricao = string.Empty;
            FCategoriaLogVO.ExibeMsg = true;
            FCategoriaLogVO.QtdeDiasAntesApagar = 30;
            FCategoriaLogVO.TagDescricao = 0;
            return FCategoriaLogVO;
        }

        public override void LimpaCampos()
        {
            this.ValorPadrao();
            this.Codigo = string.Empty;

            if (OnCadastroVazio != null)
            {
                OnCadastroVazio(this, new EventArgs());
            }
        }

        /// <summary>
        /// The insert and the update query both receive these same five parameters, named by
        /// TabelaBase.GetParametro from the column names.
        /// </summary>
        protected SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parms = new SqlParameter[5];

            parms[0] = new SqlParameter(TabelaBase.GetParametro(BD.tbCategoriaLog.CLG_SEQUENCIAL),
                                        FCategoriaLogVO.Sequencial);

            parms[1] = new SqlParameter(TabelaBase.GetParametro(BD.tbCategoriaLog.CLG_COD_TRAD_DESCRICAO),
                                        FCategoriaLogVO.TagDescricao);

            parms[2] = new SqlParameter(TabelaBase.GetParametro(BD.tbCategoriaLog.CLG_DESCRICAO),
                                        FCategoriaLogVO.Descricao);

            parms[3] = new SqlParameter(TabelaBase.GetParametro(BD.tbCategoriaLog.CLG_EXIBE_MSG),
                                        FCategoriaLogVO.ExibeMsg);

            parms[4] = new SqlParameter(TabelaBase.GetParametro(BD.tbCategoriaLog.CLG_QTDE_DIAS_ANTES_APAGAR),
                                        FCategoriaLogVO.QtdeDiasAntesApagar);

            return parms;
        }

        /// <summary>
        /// Errors while running the command are caught, rolled back and reported only as false.
        /// BeginTransaction sits outside the try, so a failure there reaches the catch in Salva
        /// instead.
        /// </summary>
        private bool SalvaRegistro()
        {
            bool vRetorno = false;

            SqlTransaction TransacaoSistema = base.Conexao.BeginTransaction();

            try
            {
                if (TransacaoSistema == null)
                {
                    return false;
                }

                tbCategoriaLog SQLOBJ = new tbCategoriaLog();

                string SQLExec;
                if (NovoRegistro)
                    SQLExec = SQLOBJ.QueryInsere;
                else
                    SQLExec = SQLOBJ.QueryAtualiza;

                SqlCommand cmdNovo = new SqlCommand(SQLExec, base.Conexao);
                cmdNovo.Transaction = TransacaoSistema;
                cmdNovo.Parameters.AddRange(ObtemParametros());
                cmdNovo.ExecuteNonQuery();

                TransacaoSistema.Commit();
                vRetorno = true;
            }
            catch (Exception)
            {
                if (TransacaoSistema != null)
                {
                    TransacaoSistema.Rollback();
                }
            }

            return vRetorno;
        }

        /// <summary>
        /// NovoRegistro is cleared only when SalvaRegistro succeeds, so after a failed insert
        /// the next Salva runs the insert again. OnErroCadastro fires only for exceptions that
        /// escape SalvaRegistro, such as a failed AbreConexao.
        /// </summary>
        public override bool Salva()
        {
            bool vRetorno = false;

            try
            {
                AbreConexao();
                vRetorno = SalvaRegistro();
                // This runs only after a successful save.
                if (vRetorno)
                    NovoRegistro = false;
            }
            catch (Exception ex)
            {
                vRetorno = false;
                MensagemErroCadastro = ex.Message;

                if (OnErroCadastro != null)
                {
                    OnErroCadastro(this, new EventArgs());
                }
            }
            finally
            {
                // Closes the connection whether the save worked, failed or threw.
                FechaConexao();
            }
            return vRetorno;
        }

        #endregion

        #endregion

        #region Eventos

        /// <summary>
        /// Each handler is raised only if subscribed: OnCadastroVazio from LimpaCampos,
        /// OnDadoAtualizado after a row is loaded, OnErroCadastro from Salva.
        /// </summary>
        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        #endregion
    }
}
