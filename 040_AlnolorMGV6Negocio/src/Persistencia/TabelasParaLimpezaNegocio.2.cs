using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.TOs;
using System.Data;
using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.BD_SQL.View;
using Alnolor.Componentes;
using Alnolor.Resources.BD;
using Alnolor.Componentes.Logger;
using Alnolor.Resources;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Implementa negócio das tabelas para limpeza.
    /// </summary>
    public class TabelasParaLimpezaNegocio : AbstractNegocio
    {
        /// <summary>
        /// Holds the record loaded by AtualizaDados and the values that ObtemParametros writes.
        /// </summary>
        public TabelasParaLimpezaTO Entidade;

        /// <summary>
        /// Receives the translated table description just before that table is processed, so
        /// callers can update progress.
        /// </summary>
        public delegate void AtualizaProgressBarDelegate(string tabela);

        private void ConstroiClasse()
        {
            SQLObj = new tbTabelasParaLimpeza();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
            Entidade = new TabelasParaLimpezaTO();
        }

        public TabelasParaLimpezaNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public TabelasParaLimpezaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #region Metodos Sobreescritos

        protected override SqlParameter[] ObtemParametros()
        {

            SqlParameter[] oSqlParameterArray = new SqlParameter[4];

            // TBL_CODIGO_EVENTO is sent as DBNull when the table has no log event. This mirrors
            // the null handling in MontaTO.
            oSqlParameterArray[0] = new SqlParameter("TBL_CODIGO", Entidade.Codigo);
            oSqlParameterArray[1] = new SqlParameter("TBL_NOME", Entidade.NomeFisicoTabela);
            oSqlParameterArray[2] = new SqlParameter("TBL_TAG", Entidade.Tag);
            if (!Entidade.EventoParaLog.HasValue)
                oSqlParameterArray[3] = new SqlParameter("TBL_CODIGO_EVENTO", DBNull.Value);
            else
                oSqlParameterArray[3] = new SqlParameter("TBL_CODIGO_EVENTO", (int)Entidade.EventoParaLog.Value);

            return oSqlParameterArray;
        }

        /// <summary>
        /// When the result is empty, the current Entidade is left unchanged rather than cleared.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                this.Entidade = MontaTO(dados.Tables[0].Rows[0]);
            }
        }

        public override void LimpaCampos()
        {
            this.Entidade = new TabelasParaLimpezaTO();
        }

        #endregion Métodos Sobreescritos

        #region Métodos Auxiliares

        private TabelasParaLimpezaTO MontaTO(DataRow dr_atual)
        {
            TabelasParaLimpezaTO entidade = new TabelasParaLimpezaTO();

            entidade.Codigo = dr_atual["TBL_CODIGO"].ToString();
            entidade.NomeFisicoTabela = dr_atual["TBL_NOME"].ToString();
            entidade.Tag = Convert.ToInt32(dr_atual["TBL_TAG"]);
            if (dr_atual["TBL_CODIGO_EVENTO"] == DBNull.Value)
                entidade.EventoParaLog = null;
            else
                entidade.EventoParaLog = (EventosLogEnumP10)Convert.ToInt32(dr_atual["TBL_CODIGO_EVENTO"]);
            // A null day count becomes -1, so callers can tell "not set" apart from zero days.
            entidade.DiasAntesDeApagar = Metodos.DBNullAsInt( dr_atual["TBL_QTD_DIAS_ANTES_APAGAR"], -1);
            entidade.CondicaoLimpeza = Metodos.DBNullAsString(dr_atual["TBL_CONDICAO_LIMPEZA"]);
            return entidade;
        }

        /// <summary>
        /// Atualiza a qunatidade de dias antes de transações serem apagadas.
        /// </summary>
        /// <param name="qtdDias"></param>
        public void AtulizaLimpezaAutomaticaTransacoes(int qtdDias)
        {
            // Only the row for the scale transactions table is updated. Its name comes from
            // tbTransacoesBalanca, so it stays in step with that table definition.
            string query = @"UPDATE tbTabelasParaLimpeza SET TBL_QTD_DIAS_ANTES_APAGAR = @TBL_QTD_DIAS_ANTES_APAGAR " +
                "WHERE TBL_NOME = @TBL_NOME";

            SqlParameter[] oSqlParameterArray = new SqlParameter[2];

            tbTransacoesBalanca transacoes = new tbTransacoesBalanca();
            oSqlParameterArray[0] = new SqlParameter("TBL_NOME", transacoes.Nome);
            oSqlParameterArray[1] = new SqlParameter("TBL_QTD_DIAS_ANTES_APAGAR", qtdDias);

            Executa(query, oSqlParameterArray, false);            
        }

        /// <summary>
        /// Lista as tabelas para limpeza com a descrição traduzida.
        /// </summary>
        /// <returns></returns>
        public List<TabelasParaLimpezaTO> ListaTraduzida()
        {
            // Results are ordered by the translated text, and that text is copied into
            // DescricaoTraduzida for each entry.
            string query = "select * from vw_InternacionalizacaoTabelasLimpeza" +
                " order by Tid_Texto";

            DataSet registros = SelecionaPorQueryEstatica(query, false);
            TabelasParaLimpezaTO entidade;
            List<TabelasParaLimpezaTO> lista = new List<TabelasParaLimpezaTO>();

            foreach (DataRow dr_atual in registros.Tables[0].Rows)
            {
                entidade = MontaTO(dr_atual);
                entidade.DescricaoTraduzida = dr_atual["TID_TEXTO"].ToString();
                lista.Add(entidade);
            }
            return lista;
        }

        /// <summary>
        /// Deleta os dados de uma determinada tabela dado o nome dela.
        /// </summary>
        /// <param name="nomeDaTabela">Nome da tabela a emp qual se deseja </param>
        public void ExcluiDadosTabela(string nomeDaTabela)
        {
            // Removes every row of the named table, with no condition.
            string query = "Delete from " + nomeDaTabela;
            Executa(query);
        }

        private void ExcluiDadosTabela(string nomeDaTabela, string condicaoLimpeza)
        {
            // The condition is appended verbatim after the table name. It must therefore be a
            // complete clause such as a WHERE, or empty, which deletes all rows.
            string query = "Delete from " + nomeDaTabela + " " + condicaoLimpeza;
            Executa(query);
        }

        /// <summary>
        /// Implementa a logica de querys montadas especificamente para realizar a desassociação das tabelas e a exclusão dajunto com as 
        /// tabelas filhas.
        /// </summary>
        /// <param name="tabela"></param>
        /// <param name="item"></param>
        private void FazLimpezaPrevia(string tabela, ItemNegocio item)
        {
            // Child rows and item references have to be removed before the parent table is
            // emptied, otherwise the delete can fail on dependent data. Table names without a case
            // need no preparation.
            switch (tabela)
            {
                case "tbTeclado":
                    BalancaNegocio oBalanca = new BalancaNegocio(NumeroUnidadeNegocio);
                    oBalanca.Link(this);
                    oBalanca.DesassociaTodosTeclados();
                    ExcluiDadosTabela("tbTeclasTeclado");
                    break;
                case "tbMensagem":
                    BalancaNegocio balancaMensagem = new BalancaNegocio(NumeroUnidadeNegocio);
                    balancaMensagem.Link(this);
                    balancaMensagem.DesassociaTodasMensagensPublicitarias();
                    break;
                case "tbDepartamento":
                    // Scales, items and the state inspection configuration are emptied first,
                    // before departments are cleared.
                    ExcluiDadosTabela("tbBalanca");
                    ExcluiDadosTabela("tbItens");
                    ExcluiDadosTabela(new tbCfgOrgaoInspecaoEstadual().GetNome());
                    break;
                //Desassocia APENAS as flags de posição no item.
                case "tbInfExtra":
                    item.RetiraAssociacaoDoItem("IET_CODIGO", "ITN_UTILIZA_IET_CODIGO");
                    break;
                case "tbInfoNutri":
                    item.RetiraAssociacaoDoItem("IN_CODIGO", "ITN_UTILIZA_IN_CODIGO");
                    break;
                case "tbTara":
                    item.RetiraAssociacaoDoItem("TAR_CODIGO", "ITN_UTILIZA_TAR_CODIGO");
                    break;
                case "tbFornecedor":
                    item.RetiraAssociacaoDoItem("FRN_CODIGO", "ITN_UTILIZA_FRN_CODIGO");
                    break;
                case "tbImagem":
                    item.RetiraAssociacaoDoItem("IMG_CODIGO", "ITN_UTILIZA_IMG_CODIGO");
                    // Exclui as Imagens do Órgão de Inspeção Estadual
                    ExcluiDadosTabela( new tbCfgOrgaoInspecaoEstadual().GetNome() );
                    break;
                case "tbSom":
                    item.RetiraAssociacaoDoItem("SOM_CODIGO", "ITN_UTILIZA_SOM_CODIGO");
                    break;
                case "tbFracionador":
                    item.RetiraAssociacaoDoItem("FRC_CODIGO", "ITN_UTILIZA_FRC_CODIGO");
                    break;
                case "tbConservacao":
                    item.RetiraAssociacaoDoItem("CNS_CODIGO", "ITN_UTILIZA_CNS_CODIGO");
                    break;
                case "tbCE1":
                    item.RetiraAssociacaoDoItem("CE1_CODIGO", "ITN_UTILIZA_CE1_CODIGO");
                    break;
                case "tbCE2":
                    item.RetiraAssociacaoDoItem("CE2_CODIGO", "ITN_UTILIZA_CE2_CODIGO");
                    break;
                case "tbCE3":
                    item.RetiraAssociacaoDoItem("CE3_CODIGO", "ITN_UTILIZA_CE3_CODIGO");
                    break;
                case "tbCE4":
                    item.RetiraAssociacaoDoItem("CE4_CODIGO", "ITN_UTILIZA_CE4_CODIGO");
                    break;
                case "tbMidias":
                    DesassociaItensDaMidia(item);
                    break;
                case "tbPercentualGlaciamento":
                    item.RetiraAssociacaoDoItem("PGL_CODIGO", "ITN_UTILIZA_PGL_CODIGO");
                    break;
            }
        }

        /// <summary>
        /// Retira as flags que indicam que jogo gráfico que está utilizando a são e apaga as referências na 
        /// tbInfLayerTeclado também.
        /// </summary>
        /// <param name="item"></param>
        private void DesassociaItensDaMidia(ItemNegocio item)
        {
            // Item flags are cleared first. The keyboard layer references to media are then
            // removed, before the media are deleted.
            item.RetiraAssociacaoDoItem("MID_CODIGO", "ITN_UTILIZA_MID_CODIGO");
            using (InfLayerTecladoNegocio infLayrTeclado = new InfLayerTecladoNegocio(this.NumeroUnidadeNegocio))
            {
                infLayrTeclado.DesassociaTodasMidias();
            }
        }

        /// <summary>
        /// Executa a exclusão dos dados das tabelas necesárias.
        /// </summary>
        /// <param name="metodo">Método chamado antes da limpeza de cada tabela.</param>
        /// <param name="lista">Lista com as tabelas a limpar.</param>
        public void ApagaTabelas(AtualizaProgressBarDelegate metodo, List<TabelasParaLimpezaTO> lista)
        {
            // Every table in the list is cleared inside a single transaction. This instance and
            // the item, image and media helpers share one connection and are enlisted before the
            // loop starts. Any failure rolls back all tables in the list, not just the current
            // one, and the exception is rethrown. The list order is the order in which tables are
            // cleared.
            TransactionFacade oTransacaoFacade = TransactionFacade.ObtemInstancia(this);
            try
            {
                AbreConexao();
                oTransacaoFacade.BeginTransaction();
                oTransacaoFacade.Adiciona(this);
                ItemNegocio item = new ItemNegocio(NumeroUnidadeNegocio);
                item.Conexao = Conexao;
                oTransacaoFacade.Adiciona(item);
                ImagemNegocio imgNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                imgNegocio.Conexao = Conexao;
                oTransacaoFacade.Adiciona(imgNegocio);
                MidiaNegocio midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio);
                midiaNegocio.Conexao = Conexao;
                oTransacaoFacade.Adiciona(midiaNegocio);
                foreach (TabelasParaLimpezaTO tabela in lista)
                {
                    if (metodo != null)
                        metodo(tabela.DescricaoTraduzida);
                    // This preparation runs before the start log and before the delete, so
                    // dependent references are already gone when the table is emptied.
                    FazLimpezaPrevia(tabela.NomeFisicoTabela, item);
                    using(LogAlnolorMessageNegocio log = new LogAlnolorMessageNegocio(NumeroUnidadeNegocio))
                    {
                        try
                        {
                            // Start, finish and failure are only logged for tables that define a
                            // log event.
                            if (tabela.EventoParaLog.HasValue)
                                log.GeraLogProcesso10SemBalanca(tabela.EventoParaLog.Value, RetornoMsgLogEnum.InicioProcessoRetirada, LogAlnolorMessageNegocio.SituacaoEnum.sucesso);

                            // Images and media are removed through their own business classes
                            // rather than by a plain delete. Only the transactions table uses its
                            // configured cleanup condition.
                            if (tabela.NomeFisicoTabela == "tbImagem")
                                imgNegocio.ApagaImagensBanco();
                            else if (tabela.NomeFisicoTabela.ToUpper().Equals(new tbMidias().GetNome().ToUpper()))
                                midiaNegocio.LimpaMidias();
                            else if (tabela.NomeFisicoTabela == "tbTransacoesBalanca")
                                ExcluiDadosTabela(tabela.NomeFisicoTabela, tabela.CondicaoLimpeza);
                            else
                                ExcluiDadosTabela(tabela.NomeFisicoTabela);

                            if (tabela.EventoParaLog.HasValue)
                                log.GeraLogProcesso10SemBalanca(tabela.EventoParaLog.Value, RetornoMsgLogEnum.TerminoProcessoRetirada, LogAlnolorMessageNegocio.SituacaoEnum.sucesso);

                        }
                        catch (Exception ex)
                        {
                            // Records the failure, then rethrows so the outer handler rolls back
                            // the whole transaction.
                            if (tabela.EventoParaLog.HasValue)
                                log.GeraLogProcesso10SemBalanca(tabela.EventoParaLog.Value, RetornoMsgLogEnum.TerminoProcessoRetirada, LogAlnolorMessageNegocio.SituacaoEnum.falha);
                            throw ex;
                        }
                    }
                }
                oTransacaoFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                oTransacaoFacade.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                    this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, after the commit or the rollback.
                FinalizaConexao();
            }
        }
        #endregion
    }
}
