/*
 * Persists raw scale transaction records of tbTransacoesBalRaw through a TransacaoBalancaRawTO
 * held in Entidade. Pending records, those with PRIRALIX_ENVIADO_GLOBAL = 0, are read newest
 * first. MarcaTransacoesComoEnviadas flags them as sent one by one through Salva.
 * LimpaTransacaoesBalancaRaw then purges them together with anything ten or more days old. The two
 * methods that run SQL text open the connection themselves, log any error, store its message in
 * MensagemErroCadastro and close the connection in finally, so errors do not reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe responsável pela persistencia da tabela tbTransacoesBalRaw
    /// </summary>    
    public class TransacoesBalRawNegocio : AbstractNegocio
    {
        /// <summary>
        /// Record that ObtemParametros reads on every save. MarcaTransacoesComoEnviadas points it
        /// at each list item in turn.
        /// </summary>
        public TransacaoBalancaRawTO Entidade;

        public TransacoesBalRawNegocio()
        {
            ConstroiClasse();
        }

        public TransacoesBalRawNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        private void ConstroiClasse()
        {
            // The table name comes from the table descriptor object rather than from a literal.
            SQLObj = new tbTransacoesBalRaw();
            this.Tabela = SQLObj.Nome;
            this.Chave = "PRIRALIX_CODIGO";
            Entidade = new TransacaoBalancaRawTO();
        }
                
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[4];
            // TabelaBase.GetParametro builds each parameter name from its column name, one
            // parameter per column in this fixed order.
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("PRIRALIX_CODIGO"), this.Entidade.Codigo);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("PRIRALIX_DADO_ORIGINAL"), this.Entidade.DadoOriginal);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("PRIRALIX_DATA"), this.Entidade.Data);
            parametros[3] = new SqlParameter(TabelaBase.GetParametro("PRIRALIX_ENVIADO_GLOBAL"), this.Entidade.EnviadoGlobal);            
            return parametros;
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                // All four columns, here and in MontaTO, are read through the Metodos DBNull
                // helpers rather than through Convert.
                this.Codigo = Metodos.DBNullAsString(drAtual["PRIRALIX_CODIGO"]);                

                this.Entidade = MontaTO(drAtual); ;

            }
            else
            {
                // Unlike the other persistence classes, this reset raises no empty-record event.
                // Only the update event below fires, and it fires in both branches.
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        private TransacaoBalancaRawTO MontaTO(DataRow drAtual)
        {
            TransacaoBalancaRawTO to = new TransacaoBalancaRawTO();
            
            to.Codigo = Metodos.DBNullAsString(drAtual["PRIRALIX_CODIGO"]);
            to.DadoOriginal = Metodos.DBNullAsString(drAtual["PRIRALIX_DADO_ORIGINAL"]);
            to.Data = Metodos.DBNullAsDateTime(drAtual["PRIRALIX_DATA"]);
            to.EnviadoGlobal = Metodos.DBNullAsBoolean(drAtual["PRIRALIX_ENVIADO_GLOBAL"]);

            return to;
        }

        #region Helpers

        public override void LimpaCampos()
        {
            this.Codigo = String.Empty;
            this.Entidade = new TransacaoBalancaRawTO();
        }

        #endregion

        public List<TransacaoBalancaRawTO> SelecionaTransacaosPendentesDeEnvio()
        {
            List<TransacaoBalancaRawTO> lstTransacoes = new List<TransacaoBalancaRawTO>();
            try
            {
                AbreConexao();
                // Only unsent rows, newest first.
                string sql = "SELECT * FROM tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 0 ORDER BY PRIRALIX_DATA DESC";
                DataSet dsTransacoes = Seleciona(sql, null, true, false);
                if (dsTransacoes.Tables.Count > 0)
                {
                    foreach (DataRow drAtual in dsTransacoes.Tables[0].Rows)
                    {
                        lstTransacoes.Add(MontaTO(drAtual));
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the caller still gets the list built so far, which may be partial or
                // empty. The error shows only in the log and in MensagemErroCadastro.
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
            }
            finally
            {
                FinalizaConexao();
            }

            return lstTransacoes;
        }

        public void LimpaTransacaoesBalancaRaw()
        {
            try
            {
                AbreConexao();                
                // Removes rows already sent, plus any row whose date is at least 10 day boundaries
                // before today as SQL Server DATEDIFF(DAY) counts them. A row from 10 days ago is
                // deleted even if it is still unsent, and one from 9 days ago is kept.
                Executa("DELETE tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 1  OR DATEDIFF(DAY, PRIRALIX_DATA, GETDATE()) >= 10", null, true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
            }
            finally
            {
                FinalizaConexao();
            }                        
        }

        public void MarcaTransacoesComoEnviadas(List<TransacaoBalancaRawTO> lstTransacao)
        {
            // Sets the flag on the caller's own objects and saves each one separately. Afterwards
            // Entidade points at the last item, and an empty list does nothing.
            foreach(TransacaoBalancaRawTO tansacao in lstTransacao)
            {
                tansacao.EnviadoGlobal = true;
                this.Entidade = tansacao;
                Salva();
            }
        }

    }//classe
}// nampespace
