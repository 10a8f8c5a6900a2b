using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.Componentes;
using System.Data.SqlClient;
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Reads the list of tables that can be cleared (tbTabelasParaLimpeza) and erases the chosen
    /// ones inside a single transaction.
    /// </summary>
    public class TabelasParaLimpezaNegocio : AbstractNegocio
    {
        public TabelasParaLimpezaTO Entidade;

        /// <summary>
        /// Receives the translated description of the table about to be cleared.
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
        {
            ConstroiClasse();
        }

        public TabelasParaLimpezaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// A null EventoParaLog is stored as DBNull.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros;
            parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("TBL_CODIGO", Entidade.Codigo);
            parametros[1] = new SqlParameter("TBL_NOME", Entidade.NomeFisicoTabela);
            parametros[2] = new SqlParameter("TBL_TAG", Entidade.Tag);
            if (Entidade.EventoParaLog == null)
                parametros[3] = new SqlParameter("TBL_CODIGO_EVENTO", DBNull.Value);
            else
                parametros[3] = new SqlParameter("TBL_CODIGO_EVENTO", (int)Entidade.EventoParaLog.Value);

            return parametros;
        }

        /// <summary>
        /// An empty result leaves Entidade unchanged; only LimpaCampos replaces it with a blank
        /// one.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr_atual = dados.Tables[0].Rows[0];
                Entidade = MontaTO(dr_atual);
            }
        }

        public override void LimpaCampos()
        {
            Entidade = new TabelasParaLimpezaTO();
        }

        /// <summary>
        /// A DBNull event code becomes a null EventoParaLog, and a DBNull day count becomes -1.
        /// </summary>
        private TabelasParaLimpezaTO MontaTO(DataRow dr_atual)
        {
            TabelasParaLimpezaTO teste = new TabelasParaLimpezaTO();
            teste.Codigo = dr_atual["TBL_CODIGO"].ToString();
            teste.NomeFisicoTabela = dr_atual["TBL_NOME"].ToString();
            teste.Tag = Convert.ToInt32(dr_atual["TBL_TAG"]);
            if (dr_atual["TBL_CODIGO_EVENTO"] == DBNull.Value)
                teste.EventoParaLog = null;
            else
                teste.EventoParaLog = (EventosLogEnumP10)Convert.ToInt32(dr_atual["TBL_CODIGO_EVENTO"]);
            
            teste.DiasAntesDeApagar = Metodos.DBNullAsInt(dr_atual["TBL_QTD_DIAS_ANTES_APAGAR"], -1);
            teste.CondicaoLimpeza = Metodos.DBNullAsString(dr_atual["TBL_CONDICAO_LIMPEZA"]);

            return teste;
        }

        /// <summary>
        /// Changes the retention days only on the row whose TBL_NOME is the name of
        /// tbTransacoesBalanca.
        /// </summary>
        public void AtulizaLimpezaAutomaticaTransacoes(int qtdDias)
        {
            string sql = "UPDATE tbTabelasParaLimpeza SET TBL_QTD_DIAS_ANTES_APAGAR = @TBL_QTD_DIAS_ANTES_APAGAR WHERE TBL_NOME = @TBL_NOME";
            SqlParameter[] parametros = new SqlParameter[2];
            tbTransacoesBalanca tabela = new tbTransacoesBalanca();
            parametros[0] = new SqlParameter("TBL_NOME", tabela.Nome);
            parametros[1] = new SqlParameter("TBL_QTD_DIAS_ANTES_APAGAR", qtdDias);
            Executa(sql, parametros, false);
        }

        /// <summary>
        /// Ordered by the translated text. Each entry carries DescricaoTraduzida, which
        /// ApagaTabelas passes to the progress callback.
        /// </summary>
        public List<TabelasParaLimpezaTO> ListaTraduzida()
        {
            DataSet ds;
            string sql;
            TabelasParaLimpezaTO teste;
            List<TabelasParaLimpezaTO> retorno = new List<TabelasParaLimpezaTO>();

            sql = "select * from vw_InternacionalizacaoTabelasLimpeza order by Tid_Texto";

            ds = SelecionaPorQueryEstatica(sql, false);

            foreach (DataRow dr_atual in ds.Tables[0].Rows)
            {
                teste = MontaTO(dr_atual);
                teste.DescricaoTraduzida = dr_atual["TID_TEXTO"].ToString();
                retorno.Add(teste);
            }

            return retorno;

        }

        /// <summary>
        /// Removes every row. Table names cannot be bound as SQL parameters, so the name goes into
        /// the statement text and must be a plain table name.
        /// </summary>
        public void ExcluiDadosTabela(string nomeDaTabela)
        {
            string sql = String.Format("Delete from {0}", nomeDaTabela);
            Executa(sql);
        }

        /// <summary>
        /// Clears the image table but keeps its default entries.
        /// </summary>
        public void ExcluiDadosTabelaImagemMantendoPadrao()
        {
            using (ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio))
                imagemNegocio.ApagaImagensBanco();
        }

        /// <summary>
        /// condicaoLimpeza is appended as raw SQL after the table name, so it must be a complete
        /// clause that can follow the DELETE, such as a WHERE.
        /// </summary>
        private void ExcluiDadosTabela(string nomeDaTabela, string condicaoLimpeza)
        {
            // Tudo nas tabelas é limpado se o condiçãoLimpeza for NULO
            string sql = String.Format("Delete from {0}", nomeDaTabela) + " " + condicaoLimpeza;
            Executa(sql);
        }

        /// <summary>
        /// Runs before a table is emptied. It unlinks or deletes the rows that refer to it from
        /// items, scales and keyboards. Tables not listed here get no preparation step.
        /// </summary>
        private void FazLimpezaPrevia(string tabela, ItemNegocio item)
        {
            switch (tabela)
            {
                case "tbInfExtra":
                    item.RetiraAssociacaoDoItem("IET_CODIGO", "ITN_UTILIZA_IET_CODIGO");
                    break;

                case "tbImagem":
                    item.RetiraAssociacaoDoItem("IMG_CODIGO", "ITN_UTILIZA_IMG_CODIGO");
                    // Clearing images also empties the state inspection configuration table before
                    // the image rows are deleted.
                    ExcluiDadosTabela(new tbCfgOrgaoInspecaoEstadual().GetNome());
                    break;

                case "tbSom":
                    item.RetiraAssociacaoDoItem("SOM_CODIGO", "ITN_UTILIZA_SOM_CODIGO");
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

                case "tbFracionador":
                    item.RetiraAssociacaoDoItem("FRC_CODIGO", "ITN_UTILIZA_FRC_CODIGO");
                    break;

                case "tbConservacao":
                    item.RetiraAssociacaoDoItem("CNS_CODIGO", "ITN_UTILIZA_CNS_CODIGO");
                    break;

                case "tbTeclado":
                    // Linked to this instance, then all keyboards are unlinked from scales.
                    // Keyboard keys are emptied before tbTeclado itself.
                    BalancaNegocio balanca = new BalancaNegocio(NumeroUnidadeNegocio);
                    balanca.Link(this);
                    balanca.DesassociaTodosTeclados();
                    ExcluiDadosTabela("tbTeclasTeclado");
                    break;

                // Clearing departments empties the whole of tbBalanca and tbItens, plus the
                // inspection configuration table.
                case "tbDepartamento":
                    ExcluiDadosTabela("tbBalanca");
                    ExcluiDadosTabela("tbItens");
                    ExcluiDadosTabela(new tbCfgOrgaoInspecaoEstadual().GetNome());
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

                case "tbMensagem":
                    BalancaNegocio balanc = new BalancaNegocio(NumeroUnidadeNegocio);
                    balanc.Link(this);
                    balanc.DesassociaTodasMensagensPublicitarias();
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
        /// Media are referenced both by items and by keyboard layers, so both links are removed.
        /// The layer object is disposed right after.
        /// </summary>
        private void DesassociaItensDaMidia(ItemNegocio item)
        {
            item.RetiraAssociacaoDoItem("MID_CODIGO", "ITN_UTILIZA_MID_CODIGO");

            using (InfLayerTecladoNegocio infLayerTecladoNegocio = new InfLayerTecladoNegocio(this.NumeroUnidadeNegocio))
            {
                infLayerTecladoNegocio.Link(this);
                infLayerTecladoNegocio.DesassociaTodasMidias();
            }
        }

        private void DesassociaDados(string tabela)
        {
            switch (tabela)
            {
                case "tbTeclado":
                    BalancaNegocio balanca = new BalancaNegocio(NumeroUnidadeNegocio);
                    balanca.DesassociaTodosTeclados();
                    break;
            }
        }

        /// <summary>
        /// All deletions share this connection and one transaction. The item, image and media
        /// objects are enlisted so their work commits or rolls back with it. Any failure rolls back
        /// every table, logs the error, stores the message and rethrows. The connection is closed
        /// in every case.
        /// </summary>
        public void ApagaTabelas(AtualizaProgressBarDelegate metodo, List<TabelasParaLimpezaTO> lista)
        {
            TransactionFacade oTransaction;

            oTransaction = TransactionFacade.ObtemInstancia(this);
            try
            {
                base.AbreConexao();
                oTransaction.BeginTransaction();
                oTransaction.Adiciona(this);
                ItemNegocio item = new ItemNegocio(NumeroUnidadeNegocio);
                item.Conexao = this.Conexao;
                oTransaction.Adiciona(item);

                ImagemNegocio imagem = new ImagemNegocio(NumeroUnidadeNegocio);
                imagem.Conexao = this.Conexao;
                oTransaction.Adiciona(imagem);

                MidiaNegocio midias = new MidiaNegocio(base.NumeroUnidadeNegocio);
                midias.Conexao = Conexao;
                oTransaction.Adiciona(midias);

                foreach (TabelasParaLimpezaTO teste in lista)
                {
                    // Progress is reported before the table's preparation step runs.
                    if (metodo != null) metodo(teste.DescricaoTraduzida);

                    // This runs outside the inner try. A failure here writes no failure log for
                    // the table, but it still reaches the outer rollback.
                    FazLimpezaPrevia(teste.NomeFisicoTabela, item);
                    using (LogAlnolorMessageNegocio logNegocio = new LogAlnolorMessageNegocio(NumeroUnidadeNegocio))
                    {
                        try
                        {
                            // The start and finish logs are written only for tables that have an
                            // event code.
                            if (teste.EventoParaLog != null)
                                logNegocio.GeraLogProcesso10SemBalanca((EventosLogEnumP10)teste.EventoParaLog, RetornoMsgLogEnum.Iniciado, LogAlnolorMessageSituacaoEnum.sucesso);

                            // Images and media are cleared through their own objects, and the
                            // media name is compared case-insensitively. Only tbTransacoesBalanca
                            // uses its stored condition; every other table loses all rows.
                            if (teste.NomeFisicoTabela == "tbImagem")
                                imagem.ApagaImagensBanco();
                            else if (teste.NomeFisicoTabela.ToUpper().Equals(new tbMidias().GetNome().ToUpper()))
                                midias.LimpaMidias();
                            else if (teste.NomeFisicoTabela == "tbTransacoesBalanca")
                                ExcluiDadosTabela(teste.NomeFisicoTabela, teste.CondicaoLimpeza);
                            else
                                ExcluiDadosTabela(teste.NomeFisicoTabela);

                            if (teste.EventoParaLog != null)
                                logNegocio.GeraLogProcesso10SemBalanca((EventosLogEnumP10)teste.EventoParaLog, RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.sucesso);
                        }
                        catch (Exception ex)
                        {
                            // The failure is logged as finished with failure, then rethrown so the
                            // outer block rolls everything back.
                            if (teste.EventoParaLog != null)
                                logNegocio.GeraLogProcesso10SemBalanca((EventosLogEnumP10)teste.EventoParaLog, RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.falha);

                            throw ex;
                        }
                    }
                }

                oTransaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                oTransaction.RollBackTransaction();

                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BancodeDados, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
        }
    }
}
