using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	/// <summary>
	/// Classe fachada de negócio de Transações.
	/// </summary>
	public class TransacoesBalRawNegocio : AbstractNegocio
	{
        public TransacaoBalancaRawTO Entidade;

        public TransacoesBalRawNegocio()
            : base()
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
			SQLObj = new tbTransacoesBalRaw();
            Tabela = SQLObj.Nome;
			Chave = "PRIRALIX_CODIGO";

            Entidade = new TransacaoBalancaRawTO();
            
        }

		/// <summary>
		/// Parameter values come from Entidade, not from the base Codigo, so Entidade must be set
		/// before Salva.
		/// </summary>
		protected override SqlParameter[] ObtemParametros()
		{
            SqlParameter[] parametros =  {
										new SqlParameter(TabelaBase.GetParametro("PRIRALIX_CODIGO"), Entidade.Codigo),
                                         new SqlParameter(TabelaBase.GetParametro("PRIRALIX_DADO_ORIGINAL"), Entidade.DadoOriginal),
                                         new SqlParameter(TabelaBase.GetParametro("PRIRALIX_DATA"), Entidade.Data),
                                         new SqlParameter(TabelaBase.GetParametro("PRIRALIX_ENVIADO_GLOBAL"), Entidade.EnviadoGlobal),
									 };

			return parametros;
		}

		public override void AtualizaDados(System.Data.DataSet dados)
		{
			// An empty result resets the fields instead of keeping the previous row.
			if (dados.Tables[0].Rows.Count > 0)
			{
				System.Data.DataRow drAtual = dados.Tables[0].Rows[0];
				Codigo = Metodos.DBNullAsString(drAtual["PRIRALIX_CODIGO"]);
                Entidade = MontaTO(drAtual);
			}
			else
			{
				LimpaCampos();
			}

			ChamaEventoDadoAtualizado();
		}

        private TransacaoBalancaRawTO MontaTO(System.Data.DataRow drAtual)
        {
            TransacaoBalancaRawTO entidade = new TransacaoBalancaRawTO();
            entidade.Codigo = Metodos.DBNullAsString(drAtual["PRIRALIX_CODIGO"]);
            entidade.DadoOriginal = Metodos.DBNullAsString(drAtual["PRIRALIX_DADO_ORIGINAL"]);
            entidade.Data = Metodos.DBNullAsDateTime(drAtual["PRIRALIX_DATA"]);
            entidade.EnviadoGlobal = Metodos.DBNullAsBoolean(drAtual["PRIRALIX_ENVIADO_GLOBAL"]);
            return entidade;
        }

		public override void LimpaCampos()
		{
            Codigo = string.Empty;
			Entidade = new TransacaoBalancaRawTO();
		}

        /// <summary>
        /// Returns unsent rows, newest first; on failure the error is logged, MensagemErroCadastro
        /// is set and the rows read so far are returned.
        /// </summary>
        public List<TransacaoBalancaRawTO> SelecionaTransacaosPendentesDeEnvio()
        {
            List<TransacaoBalancaRawTO> lstTransacaoBalanca = new List<TransacaoBalancaRawTO>();
            try
            {
                AbreConexao();

                // PRIRALIX_ENVIADO_GLOBAL = 0 selects only rows not yet marked as sent.
                DataSet ds = Seleciona("SELECT * FROM tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 0 ORDER BY PRIRALIX_DATA DESC", null, true, false);

                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow drAtual in ds.Tables[0].Rows)
                    {
                        lstTransacaoBalanca.Add(MontaTO(drAtual));
                    }
                }
            }
            catch (Exception e)
            {
				LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				MensagemErroCadastro = e.Message;
            }
            finally
            {
                FinalizaConexao();
            }
            return lstTransacaoBalanca;
        }

        /// <summary>
        /// Removes rows already sent and any row whose date is 10 or more calendar days back, sent
        /// or not; errors are logged, not thrown.
        /// </summary>
        public void LimpaTransacaoesBalancaRaw()
        {
            try
            {
                AbreConexao();
                // DATEDIFF(DAY, ...) counts day boundaries, so a row dated 10 days ago at 23:59
                // qualifies at 00:00 today.
                Executa("DELETE tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 1  OR DATEDIFF(DAY, PRIRALIX_DATA, GETDATE()) >= 10", null, true);
            }
            catch (Exception e)
            {
				LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				MensagemErroCadastro = e.Message;
            }
            finally
            {
                FinalizaConexao();
            }
                
        }

        /// <summary>
        /// Saves one row per item; each save goes through Entidade, so Entidade ends holding the
        /// last item of the list.
        /// </summary>
        public void MarcaTransacoesComoEnviadas(List<TransacaoBalancaRawTO> lstTransacao)
        {
            foreach (TransacaoBalancaRawTO transacao in lstTransacao)
            {
                // The flag is set on the caller's object as well, so the list reflects the sent
                // state even if a later save fails.
                transacao.EnviadoGlobal = true;
                Entidade = transacao;
                Salva();
            }
        }
    }
}
