using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class TransacoesBalRawNegocio : AbstractNegocio, ITransacoesBalRawNegocio
    {
        #region [ Propriedades ]
        public TransacaoBalancaRawTO Entidade
        {
            get;
            set;
        }
        #endregion

        #region [ Construtor ]
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public TransacoesBalRawNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor padrão, com parâmetro que abre a conexão da matriz de acordo com o número de unidade de negócio passado por parâmetro.
        /// </summary>
        /// <param name="numeroUnidadeNegocio"></param>
        public TransacoesBalRawNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Método para instaciar variáveis do objeto no Construtor.
        /// </summary>
        private void ConstroiClasse()
        {
            SQLObj = new tbTransacoesBalRaw();
            Tabela = SQLObj.Nome;
            // PRIRALIX_CODIGO is the key column used to find and update a single record.
            Chave = "PRIRALIX_CODIGO";
            Entidade = new TransacaoBalancaRawTO();
        }
        #endregion

        #region [ Métodos ]
        /// <summary>
        /// Define o objeto de parâmetros de banco de dados do negócio.
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names must match the columns of tbTransacoesBalRaw. Salva uses these
            // values from the current Entidade.
            return new SqlParameter[] {
                new SqlParameter(TabelaBase.GetParametro("PRIRALIX_CODIGO"), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro("PRIRALIX_DADO_ORIGINAL"), Entidade.DadoOriginal),
                new SqlParameter(TabelaBase.GetParametro("PRIRALIX_DATA"), Entidade.Data),
                new SqlParameter(TabelaBase.GetParametro("PRIRALIX_ENVIADO_GLOBAL"), Entidade.EnviadoGlobal)
            };
        }

        /// <summary>
        /// Atualiza os dados do objeto de negócio com os dados do objeto DataSet de entrada.
        /// </summary>
        /// <param name="dados">Objeto DataSet com os dados do objeto de negócio.</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used. An empty result clears the entity and the code so no
            // stale record stays loaded.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = Metodos.DBNullAsString(dr["PRIRALIX_CODIGO"]);
                Entidade = MontaTO(dr);
            }
            else
            {
                LimpaCampos();
            }
            // Listeners are notified in both cases, including after a clear.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Método para montar a entidade do cadastro de acordo com o DataRow passado por parâmetro.
        /// </summary>
        /// <param name="drAtual">DataRow rom os dados da tabela para montar a entidade.</param>
        /// <returns>Retorna entidade do cadastro montada com os dados do DataRow que veio por parâmetro.</returns>
        private TransacaoBalancaRawTO MontaTO(DataRow drAtual)
        {
            TransacaoBalancaRawTO transacao = new TransacaoBalancaRawTO();

            // Null database values become the defaults from the DBNullAs helpers rather than
            // throwing.
            transacao.Codigo = Metodos.DBNullAsString(drAtual["PRIRALIX_CODIGO"]);
            transacao.DadoOriginal = Metodos.DBNullAsString(drAtual["PRIRALIX_DADO_ORIGINAL"]);
            transacao.Data = Metodos.DBNullAsDateTime(drAtual["PRIRALIX_DATA"]);
            transacao.EnviadoGlobal = Metodos.DBNullAsBoolean(drAtual["PRIRALIX_ENVIADO_GLOBAL"]);

            return transacao;
        }

        /// <summary>
        /// Limpa a entidade e atribuí string vazia ao código do cadastro.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Entidade = new TransacaoBalancaRawTO();
        }

        public List<TransacaoBalancaRawTO> SelecionaTransacaosPendentesDeEnvio()
        {
            List<TransacaoBalancaRawTO> lstTransacao = new List<TransacaoBalancaRawTO>();

            try
            {
                AbreConexao();

                // Only rows not yet uploaded are read. Newest first, so when the list is processed
                // in order the most recent records are handled before older ones.
                DataSet dsTransacao = Seleciona(@"SELECT * FROM tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 0 ORDER BY PRIRALIX_DATA DESC");

                // Guards against a DataSet with no table, which would make Tables[0] throw.
                if (dsTransacao.Tables.Count > 0)
                {
                    foreach (DataRow drAtual in dsTransacao.Tables[0].Rows)
                    {
                        lstTransacao.Add(MontaTO(drAtual)); 
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and kept in MensagemErroCadastro instead of being rethrown,
                // so the caller gets an empty or partial list and must check that message to tell
                // a failure from "nothing pending".
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
            }
            finally
            {
                // The connection is closed whether the query succeeded or failed.
                FinalizaConexao();
            }

            return lstTransacao;
        }

        public void LimpaTransacaoesBalancaRaw()
        {
            try
            {
                AbreConexao();

                // Purges rows already uploaded and rows whose date is ten or more calendar days
                // before the server's current date, sent or not. DATEDIFF counts day boundaries
                // crossed, so a row from 23:59 ten days back qualifies even if fewer than 240
                // hours have passed.
                Executa(@"DELETE tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 1 " +
                         @" OR DATEDIFF(DAY, PRIRALIX_DATA, GETDATE()) >= 10");
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
            }
            finally
            {
                FinalizaConexao();
            }

        }

        public void MarcaTransacoesComoEnviadas(List<TransacaoBalancaRawTO> lstTransacao)
        {
            // Each record is saved one at a time through Entidade, since Salva persists whatever
            // Entidade holds. Entidade is left pointing at the last record in the list, and an
            // empty list saves nothing.
            foreach (TransacaoBalancaRawTO transacao in lstTransacao)
            {
                // The flag is set on the caller's object before saving, so it reads as sent even
                // if Salva fails for that record.
                transacao.EnviadoGlobal = true;
                this.Entidade = transacao;
                Salva();
            }
        }
        #endregion
    }
}
