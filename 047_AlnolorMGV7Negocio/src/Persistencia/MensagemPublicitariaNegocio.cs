using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class MensagemPublicitariaNegocio : AbstractNegocio, IMensagemPublicitariaNegocio
    {
        public MensagemLinhaTO[] ListaLinha
        {
            get { return FListaLinha; }
            set { FListaLinha = value; }
        }
        private MensagemLinhaTO[] FListaLinha = new MensagemLinhaTO[10];

        public MensagemPublicitariaTO MensagemPublicitaria
        {
            get { return FMensagemPublicitaria; }
            set { FMensagemPublicitaria = value; }
        }
        private MensagemPublicitariaTO FMensagemPublicitaria = new MensagemPublicitariaTO();
        private Dictionary<string, string> FMsgPublicitariaDetalhada = new Dictionary<string, string>();

        public string Exibe(String codigo)
        {
            //verifica se esta na lista
            if (FMsgPublicitariaDetalhada.ContainsKey(codigo))
                return FMsgPublicitariaDetalhada[codigo];

            // The cache is keyed by the code string exactly as passed, so "7" and "07" are
            // separate entries, and both are converted to the same number here. Entries are never
            // removed in this class, so a preview shows the message as it was first read by this
            // instance.
            MensagemPublicitariaTO msgg = SelecionaPorCodigo(Convert.ToInt32(codigo));

            StringBuilder msgPublicitariaCompleta = new StringBuilder();
            String linha = TraducaoAlnolor.TraduzTagCache(87502);
            msgPublicitariaCompleta.AppendLine(String.Format(TraducaoAlnolor.TraduzTagCache(87501), msgg.Codigo));
            msgPublicitariaCompleta.AppendLine();

            // Only active lines appear in the preview. Inactive lines are skipped even when they
            // have text, so line numbers in the output can have gaps.
            foreach (MensagemLinhaTO msgLinhaNegocio in msgg.ListaMensagemLinha)
            {
                if (msgLinhaNegocio.Ativado)
                    msgPublicitariaCompleta.AppendLine(string.Format(linha, msgLinhaNegocio.NumeroDaLinha, msgLinhaNegocio.Descricao));
            }


            // Add cannot hit a duplicate key here because the ContainsKey check above returned
            // early for cached codes.
            FMsgPublicitariaDetalhada.Add(codigo, msgPublicitariaCompleta.ToString());

            return msgPublicitariaCompleta.ToString();
        }

        private MensagemPublicitariaTO SelecionaPorCodigo(int codMensagem)
        {
            MensagemPublicitariaTO mensagemPublicitariaTO = null;

            var sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@MSG_CODIGO", codMensagem);
            var dataSet = Seleciona("selecionarPorCodigo", sqlParameter);

            if (dataSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    mensagemPublicitariaTO = (MensagemPublicitariaTO)MontaTO(dr);
                }
            }

            return mensagemPublicitariaTO;
        }

        /// <summary>
        /// Constroi essa classe na instancia do objeto
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbMensagem";
            Chave = "MSG_CODIGO";
        }

        /// <summary>
        /// Construtor da classe subchaves de Mensagem Publicitaria
        /// </summary>
        /// <param name="unidadeNegocio">Unidade caso mais de uma base</param>
        public MensagemPublicitariaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe subchaves de Mensagem Publicitaria
        /// </summary>
        public MensagemPublicitariaNegocio()
            : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Salva os dados no cadastro
        /// </summary>
        public override Boolean Salva()
        {
            var transactionFacade = TransactionFacade.ObtemInstancia(this);
            var mensagemLinhaNegocio = transactionFacade.Fabrica<MensagemLinhaNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                transactionFacade.BeginTransaction();

                // The header row is saved under the code held in MensagemPublicitaria. A null TO
                // or a null code both become an empty string.
                Codigo = MensagemPublicitaria == null ? string.Empty : string.IsNullOrEmpty(MensagemPublicitaria.Codigo) ? string.Empty : MensagemPublicitaria.Codigo;

                // The parent row is written first and line writing depends on it. If it fails, the
                // transaction is rolled back before any line is touched.
                if (!(base.Salva()))
                {
                    transactionFacade.RollBackTransaction();
                    return false;
                }

                // Existing lines are deleted and the current list is inserted again, so the saved
                // lines always match ListaLinha exactly. This runs inside the same transaction, so
                // a failure later in the loop restores the old lines.
                mensagemLinhaNegocio.ExcluiTodasAsLinhas(Convert.ToInt32(Codigo));
                foreach (MensagemLinhaTO mensagemLinha in ListaLinha)
                {
                    // A slot that is both inactive and has no text counts as unused and is not
                    // stored. An inactive line that still has text is kept.
                    if (!mensagemLinha.Ativado && mensagemLinha.Descricao.Equals(string.Empty))
                    {
                        continue;
                    }
                    mensagemLinhaNegocio.Codigo = mensagemLinha.Codigo;
                    mensagemLinhaNegocio.MensagemLinha.Codigo = mensagemLinha.Codigo;
                    // Each line is tied to the parent by the numeric message code, so
                    // MensagemPublicitaria.Codigo must hold an integer at this point.
                    mensagemLinhaNegocio.MensagemLinha.CodMsgPublicitaria = Convert.ToInt32(MensagemPublicitaria.Codigo);
                    mensagemLinhaNegocio.MensagemLinha.Descricao = mensagemLinha.Descricao;
                    mensagemLinhaNegocio.MensagemLinha.NumeroDaLinha = mensagemLinha.NumeroDaLinha;
                    mensagemLinhaNegocio.MensagemLinha.Ativado = mensagemLinha.Ativado;
                    mensagemLinhaNegocio.MensagemLinha.MsgCorFonte = mensagemLinha.MsgCorFonte;
                    mensagemLinhaNegocio.MensagemLinha.MsgCorFundo = mensagemLinha.MsgCorFundo;
                    mensagemLinhaNegocio.MensagemLinha.DadosMensagemDinamica = mensagemLinha.DadosMensagemDinamica;

                    // Sempre incluido novo após remover todos que foram associados relacionados
                    // ao identificador informado no momento de salvar.
                    mensagemLinhaNegocio.NovoRegistro = true;
                    if (!(mensagemLinhaNegocio.Salva()))
                    {
                        transactionFacade.RollBackTransaction();
                        return false;
                    }
                    // A line saved without a code gets the generated one copied back into the
                    // caller's TO. A later save then reuses that code instead of creating another.
                    if (mensagemLinha.Codigo.Equals(string.Empty))
                    {
                        mensagemLinhaNegocio.MensagemLinha.Codigo = mensagemLinhaNegocio.RecuperaCodigo();
                        mensagemLinha.Codigo = mensagemLinhaNegocio.MensagemLinha.Codigo;
                    }
                }

                // The commit is reached only when the header and every kept line were saved. Each
                // failure path above rolls back and returns false.
                transactionFacade.CommitTransaction();
            }
            catch (SqlException sqlExcecao)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, sqlExcecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // SQL errors are handed to TrataErro and the method returns false. The general
                // catch below rethrows when no error handler takes the event.
                TrataErro(sqlExcecao);
                return false;
            }
            catch (Exception excecao)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, excecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = excecao.Message;
                if (!ChamaErroEvento())
                    throw excecao;
                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Exclui a mensagem publicitária selecionada
        /// </summary>
        public override Boolean Exclui()
        {
            var transactionFacade = TransactionFacade.ObtemInstancia(this);
            var balancaNegocio = transactionFacade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            var subchavesNegocio = transactionFacade.Fabrica<MensagemLinhaNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                transactionFacade.BeginTransaction();

                // Scales that point to this message are unlinked in the same transaction before
                // the row is deleted. A failed delete then also undoes the unlinking.
                balancaNegocio.CodMsgPublicitaria = Convert.ToInt32(Codigo);
                balancaNegocio.DesassociaMensagemPublicitaria();
                // Codigo must already hold the numeric code of the message to delete, because it
                // is converted to int above.
                if (!(base.Exclui()))
                {
                    transactionFacade.RollBackTransaction();
                    return false;
                }

                transactionFacade.CommitTransaction();
            }
            catch (SqlException sqlExcecao)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, sqlExcecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // Unlike Salva, both catch blocks here only raise the error event and return
                // false. They never rethrow.
                MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(sqlExcecao);
                ChamaErroEvento();
                return false;
            }
            catch (Exception excecao)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, excecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = excecao.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Only the first row of the first table is read, so the data set must contain at least one
        /// table. An empty table clears the fields instead.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["MSG_CODIGO"].ToString();
                MensagemPublicitaria.Codigo = Codigo;
                MensagemPublicitaria.Observacao = Convert.ToString(dr["MSG_OBSERVACAO"]);
                MensagemPublicitaria.Data = Convert.ToDateTime(dr["MSG_DATA"]);
                MensagemPublicitaria.MensagemDinamica = Convert.ToBoolean(dr["MSG_DINAMICA"]);

                // The lines are loaded through a separate business object linked to this one, so
                // the query runs in this object's context.
                var negocio = new MensagemLinhaNegocio(NumeroUnidadeNegocio);
                negocio.Link(this);
                ListaLinha = negocio.ConsultaPorCodMensagem(Codigo);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public void AtualizaDados(MensagemPublicitariaTO mensagem)
        {
            if (mensagem != null)
            {
                Codigo = mensagem.Codigo;
                MensagemPublicitaria.Codigo = mensagem.Codigo;
                MensagemPublicitaria.Observacao = mensagem.Observacao;
                MensagemPublicitaria.Data = mensagem.Data;
                MensagemPublicitaria.MensagemDinamica = mensagem.MensagemDinamica;
                // ListaLinha takes the TO's line list as is, so its length follows the TO rather
                // than the ten slots created at construction.
                ListaLinha = mensagem.ListaMensagemLinha.ToArray();
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Limpa os campos na tela
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            MensagemPublicitaria.Codigo = string.Empty;
            MensagemPublicitaria.Observacao = string.Empty;
            MensagemPublicitaria.Data = DateTime.Now;
            MensagemPublicitaria.MensagemDinamica = false;
            // Each slot gets a fresh empty line TO, and the array keeps its current length.
            for (int i = 0; i < ListaLinha.Length; i++)
                ListaLinha[i] = new MensagemLinhaTO();

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The parameter names must match the columns of tbMensagem used by the base save and
        /// select.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            //Monta parametros
            var parametros = new SqlParameter[]{                 
                new SqlParameter("@MSG_CODIGO", MensagemPublicitaria.Codigo),
                new SqlParameter("@MSG_OBSERVACAO", MensagemPublicitaria.Observacao),                
                new SqlParameter("@MSG_DATA", MensagemPublicitaria.Data),
                new SqlParameter("@MSG_DINAMICA", MensagemPublicitaria.MensagemDinamica)};
            return parametros;
        }

        /// <summary>
        /// Valida os campos na tela
        /// </summary>
        public override void ValidaSalvar()
        {
            // Blank required data is reported with a code-bearing message during remote loading,
            // and as a plain required-field error otherwise.
            if (!CamposObrigatoriosPreenchidos())
            {
                if (Funcoes.VerificaSeCargaRemota())
                {
                    throw new DadosInvalidosException("122098", new object[] { Codigo });
                }
                throw new CampoObrigatorioException("998");
            }
            // Message codes are accepted only in the range 1 to 99.
            if (!ValidaCodigo(1, 99))
                throw new DadosInvalidosException("4500");
            // At least one line must have text, whether or not that line is active.
            if (!VerificaDescricaoPreenchida())
                throw new DadosInvalidosException("4502");

            // The observation, each line's text and both colour values are checked against these
            // length limits: 100, 60, 6 and 6.
            if (!Validador.TamanhoMaximoPermitido(MensagemPublicitaria.Observacao, 1, 100))
                throw new DadosInvalidosException("122097");
            foreach (MensagemLinhaTO mensagemLinha in ListaLinha)
            {
                if (!Validador.TamanhoMaximoPermitido(mensagemLinha.Descricao, 1, 60))
                    throw new DadosInvalidosException("4501");
                if (!Validador.TamanhoMaximoPermitido(mensagemLinha.MsgCorFonte, 1, 6))
                    throw new DadosInvalidosException("122099");
                if (!Validador.TamanhoMaximoPermitido(mensagemLinha.MsgCorFundo, 1, 6))
                    throw new DadosInvalidosException("122100");
            }

            // At most ten lines are accepted. This matches the ten slots that ListaLinha starts
            // with.
            if (ListaLinha.Length > 10)
                throw new DadosInvalidosException("4503");
            // The date is stamped with the current local time on every validated save, so a date
            // set by the caller is replaced.
            MensagemPublicitaria.Data = DateTime.Now;
            base.ValidaSalvar();
        }

        public Boolean VerificaDescricaoPreenchida()
        {
            foreach (MensagemLinhaTO mensagemLinha in ListaLinha)
            {
                if (!string.IsNullOrEmpty(mensagemLinha.Descricao)) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when the code is blank and at least one line is active with text.
        /// With a blank code and no such line it returns true, and any other code also returns
        /// true.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            var temMensagem = ListaLinha.Any(l => l.Ativado && !string.IsNullOrEmpty(l.Descricao));
            return (string.IsNullOrEmpty(MensagemPublicitaria.Codigo.Trim())) ? !temMensagem : true;
        }

        /// <summary>
        /// Reads header fields only. ListaMensagemLinha is not filled here;
        /// SelecionaComMensagensTOs does that through MontaTO.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            var lMensagemPublicitariaTO = new List<AbstractTO>();
            var dataSet = Seleciona("selecionarTodos");
            if (dataSet.Tables.Count <= 0) return lMensagemPublicitariaTO;
            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                var objeto = new MensagemPublicitariaTO();
                objeto.Codigo = dr["MSG_CODIGO"].ToString();
                objeto.Observacao = Convert.ToString(dr["MSG_OBSERVACAO"]);
                objeto.Data = Convert.ToDateTime(dr["MSG_DATA"]);
                objeto.MensagemDinamica = Convert.ToBoolean(dr["MSG_DINAMICA"]);
                lMensagemPublicitariaTO.Add(objeto);
            }

            return lMensagemPublicitariaTO;
        }

        /// <summary>
        /// MontaTO runs a line query for each message, so the cost grows with the number of
        /// messages.
        /// </summary>
        public List<AbstractTO> SelecionaComMensagensTOs()
        {
            var lMensagemPublicitariaTO = new List<AbstractTO>();
            var dataSet = Seleciona("selecionarTodos");
            if (dataSet.Tables.Count <= 0) return lMensagemPublicitariaTO;
            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                var objeto = (MensagemPublicitariaTO)MontaTO(dr);

                lMensagemPublicitariaTO.Add(objeto);
            }

            return lMensagemPublicitariaTO;
        }

        /// <summary>
        /// The dictionary is keyed by message code, and Add throws if the result has the same code
        /// twice.
        /// </summary>
        public IDictionary<String, AbstractTO> SelecionaDicionarioTOs()
        {
            var lMensagemPublicitariaTO = new Dictionary<String, AbstractTO>();
            AbstractTO objeto;
            var dataSet = Seleciona("selecionarTodos");
            if (dataSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    objeto = MontaTO(dr);
                    lMensagemPublicitariaTO.Add(objeto.Codigo, objeto);
                }
            }
            return lMensagemPublicitariaTO;
        }

        /// <summary>
        /// When tbLinhaMsg is given, the lines are taken from that table instead of being queried.
        /// Import uses this with the table from the copied data set.
        /// </summary>
        internal AbstractTO MontaTO(DataRow dr, DataTable tbLinhaMsg = null)
        {
            var objeto = new MensagemPublicitariaTO();
            var mensagemLinhaNegocio = new MensagemLinhaNegocio(NumeroUnidadeNegocio);
            mensagemLinhaNegocio.Link(this);
            objeto.Codigo = dr["MSG_CODIGO"].ToString();
            objeto.Observacao = dr["MSG_OBSERVACAO"].ToString();
            objeto.Data = Convert.ToDateTime(dr["MSG_DATA"]);
            objeto.MensagemDinamica = Convert.ToBoolean(dr["MSG_DINAMICA"]);
            
            objeto.ListaMensagemLinha = new List<MensagemLinhaTO>();
            var listMsgLinhaTO = mensagemLinhaNegocio.ConsultaPorCodMensagem(objeto.Codigo, tbLinhaMsg);
            objeto.ListaMensagemLinha.AddRange(listMsgLinhaTO);
            return objeto;
        }

        /// <summary>
        /// Scale-to-message links are read before Importa runs and written back afterwards, so a
        /// scale keeps pointing at a message whose row the import rewrites.
        /// </summary>
        public void ImportaMensagemPublicitaria(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                AbreConexao();
                // Working connected keeps one connection open for the import and the relink. The
                // finally block goes back to disconnected mode even when an exception is thrown.
                TrabalharDesconectado = false;
                var dsMensagemBalanca = Seleciona("selecionarMSGPublicitariaBalancaRelacionamento");
                var mensagens = new ImportacaoMensagens(new LayoutArquivoMensagens(),NumeroUnidadeNegocio)
                {
                    EstadoImportNegocio = estadoImportacaoNegocio,
                    ConexaoBD = Conexao
                };
                mensagens.Importa(stream, qtdeLinhas);
                // The result must have at least one table. With no links there is nothing to
                // restore.
                if (dsMensagemBalanca.Tables[0].Rows.Count > 0)
                {
                    AssociarMensagemBalanca(dsMensagemBalanca.Tables[0]);
                }
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Each row must carry BAL_CODIGO and MSG_CODIGO. One update runs per row, and nothing here
        /// wraps them in a transaction.
        /// </summary>
        private void AssociarMensagemBalanca(DataTable dataTable)
        {
            foreach (DataRow dataRow in dataTable.Rows)
            {
                var parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("BAL_CODIGO", dataRow["BAL_CODIGO"]);
                parametros[1] = new SqlParameter("MSG_CODIGO", dataRow["MSG_CODIGO"]);
                Executa("atualizaRelMSGPubliciaBalanca", parametros, false);
            }
        }

        /// <summary>
        /// Lines are grouped in memory rather than queried per message. All lines are read once,
        /// and each message scans the whole list.
        /// </summary>
        public void ExportaMensagemPublicitaria(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            MensagemLinhaNegocio mensagemLinhaNegocio = new MensagemLinhaNegocio(NumeroUnidadeNegocio);
            mensagemLinhaNegocio.Link(this);

            List<AbstractTO> mensagensTO = this.SelecionaTOs();
            List<AbstractTO> mensagensLinhaTo = mensagemLinhaNegocio.SelecionaTOs();

            List<AbstractTO> mensagensCompletasLst = new List<AbstractTO>();
            foreach (MensagemPublicitariaTO msg in mensagensTO)
            {
                // Each message gets ten slots indexed by NumeroDaLinha, so line numbers must be 0
                // to 9 or the store throws. Slots with no line stay null. For example, lines
                // numbered 0 and 3 give a list of ten with entries only at positions 0 and 3.
                MensagemLinhaTO[] msgsLinha = new MensagemLinhaTO[10];
                foreach (MensagemLinhaTO msgLinha in mensagensLinhaTo)
                {
                    if (msgLinha.CodMsgPublicitaria == Convert.ToInt32(msg.Codigo))//Relaciono as linhas de mensagem a mensagem atual
                        msgsLinha[msgLinha.NumeroDaLinha] = msgLinha;
                }
                msg.ListaMensagemLinha = new List<MensagemLinhaTO>(msgsLinha);
                mensagensCompletasLst.Add(msg);
            }

            ExportaMensagemPublicitaria(mensagensCompletasLst, exportaArquivoTO, tipoExportacao);
        }

        /// <summary>
        /// The shared export routine writes the given items using the message file layout.
        /// </summary>
        public void ExportaMensagemPublicitaria(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            var exportacaoMensagem = new ExportacaoMensagem(exportaArquivoTO, new LayoutArquivoMensagens(), NumeroUnidadeNegocio);
            ExportaEntidade<MensagemPublicitariaTO>(tipoExportacao, exportacaoMensagem, itensParaExportar);
        }

        /// <summary>
        /// Builds one report row per message, with line data packed into CRLF-separated text
        /// columns. An error returns null when the error event is handled.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                DataTable dt = new DataTable();
                DataRow dr = null;
                TraducaoAlnolor.ObtemInstancia();
                dt.Columns.Add("Codigo", 0.GetType());
                dt.Columns.Add("NumeroDaLinha", String.Empty.GetType());
                dt.Columns.Add("Estado", String.Empty.GetType());
                dt.Columns.Add("MensagemLinhas", String.Empty.GetType());
                dt.Columns.Add("Data", new DateTime().GetType());
                // A row is added only when the next message starts, and the last one after the
                // loop, so every filled row is added exactly once and an empty list gives an empty
                // table.
                foreach (MensagemPublicitariaTO MensagemPublicitariaTO in this.SelecionaDicionarioTOs().Values)
                {
                    if (dr != null)
                        dt.Rows.Add(dr);
                    dr = dt.NewRow();
                    dr["Codigo"] = MensagemPublicitariaTO.Codigo;
                    dr["Data"] = MensagemPublicitariaTO.Data;
                    // The printed number is the position in the list, starting at 1, not
                    // NumeroDaLinha. For example, three lines where only the second is active give
                    // NumeroDaLinha "1\r\n2\r\n3\r\n" and Estado "\r\na\r\n\r\n".
                    int i = 1;
                    String NumeroDaLinha = "";
                    String Estado = "";
                    String MensagemLinhas = "";
                    foreach (MensagemLinhaTO mensagemLinhaTo in MensagemPublicitariaTO.ListaMensagemLinha)
                    {
                        NumeroDaLinha += i.ToString() + "\r\n";
                        if (mensagemLinhaTo.Ativado)
                            Estado += "a";
                        Estado += "\r\n";
                        // An empty text still adds a line break, so line i of every column refers
                        // to the same message line.
                        if (!string.IsNullOrEmpty(mensagemLinhaTo.Descricao))
                            MensagemLinhas += String.Format("{0} (Cor Fonte {1}, Cor Fundo {2}){3}", mensagemLinhaTo.Descricao, mensagemLinhaTo.MsgCorFonte, mensagemLinhaTo.MsgCorFundo, "\r\n");
                        else
                            MensagemLinhas += "\r\n";
                        i++;
                    }
                    dr["NumeroDaLinha"] = NumeroDaLinha;
                    dr["Estado"] = Estado;
                    dr["MensagemLinhas"] = MensagemLinhas;
                }
                if (dr != null)
                    dt.Rows.Add(dr);
                return dt;
            }
            catch (SqlException sqlExcecao)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, sqlExcecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(sqlExcecao);
                return null;
            }
            catch (Exception excecao)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, excecao, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = excecao.Message;
                if (!ChamaErroEvento())
                    throw excecao;
                return null;
            }
        }

        /// <summary>
        /// Importa uma linha de dados para um cadastro
        /// A linha de dados do datarow deve conter o nome das colunas exatamente igual ao nome dos campos de cadastro
        /// </summary>
        /// <param name="row">DataRow contendo a linha de dados necessaria para importa
        /// O nome das colunas deve estar com o mesmo nome do campo de cadastro</param>
        /// <param name="dsDados">Linha de dados completa selecionada contendo das informações obtidas na operação de importar,
        /// copiar cadastro</param>
        public void ImportaDataRow(DataRow row, DataSet dsDados)
        {
            // The row's column names must match the fields MontaTO reads. dsDados must contain the
            // tbLinhasMensagem table, or null is passed and the lines are queried instead.
            var obj = MontaTO(row, dsDados.Tables["tbLinhasMensagem"]);

            AtualizaDados(obj as MensagemPublicitariaTO);
            // Existence decides between insert and update, so importing the same code twice
            // updates rather than duplicates.
            NovoRegistro = !EntidadeExiste();

            // Salva reports failure through its return value, so it is turned into an exception
            // carrying the stored error message for the caller.
            if (!Salva())
            {
                throw new Exception(MensagemErroCadastro);
            }
        }

        /// <summary>
        /// Recupera ou altera o valor do campo sequencial.
        /// </summary>    
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }

        /// <summary>
        /// Recupera ou Altera o indice atual préviamente setado através do método Ultimo, Primeiro, Proximo e Anterior.
        /// </summary>        
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }

        /// <summary>
        /// Recupera ou Altera se está inserindo um novo registro.
        /// </summary>        
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }

        /// <summary>
        /// Recupera ou Altera o campo Chave de atualização.
        /// </summary>
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }

        /// <summary>
        /// Recupera ou Altera a mensagem de erro do cadastro.
        /// </summary>
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }

        /// <summary>
        /// Guarda o último Erro ocorrido no cadastro.
        /// </summary>
        Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }

        /// <summary>
        /// Recupera ou Altera a ordem da reordenação do combobox.
        /// </summary>        
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }

        /// <summary>
        /// Os campos do cadastro da entidade
        /// </summary>
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }

        /// <summary>
        /// Atributo utilizado quando o cadastro extende de AbstractCadastroFilhoNegocio no Cadastro de filho Negocio
        /// </summary>
        string ICadastro.Join { get => base.Join; set => base.Join = value; }

        /// <summary>
        /// Atributo utilizado quando o cadastro extende de AbstractCadastroFilhoNegocio no Cadastro de filho Negocio
        /// </summary>
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }

        /// <summary>
        /// Atributo para informar se utiliza store procedures para realizar algumas operações.
        /// </summary>        
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }

        /// <summary>
        /// Ignora a auditoria da movimentação da entidade caso auditoria configurada
        /// </summary>        
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }

        /// <summary>
        /// Recupera ou altera o nome do campo que sera seguido como icremental quando não for informado o código.
        /// </summary>
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        /// <summary>
        /// Busca um registro na tabela com o indice menor que o indice atual.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao) => base.Anterior(transacao);

        /// <summary>
        /// Lista todos os registros da entidade
        /// </summary>
        /// <returns>DataSet com resultado da consulta</returns>
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) => base.ListaRegistros(baixarNivelIsolamento);

        /// <summary>
        /// Lista todos os registros da busca
        /// </summary>
        /// <returns>DataSet com resultado da consulta</returns>
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento) => base.ListaRegistros(transacao, baixarNivelIsolamento);

        /// <summary>
        /// Lista registros da tabela de acordo com parametros
        /// </summary>
        /// <returns>DataSet com resultado da consulta</returns>
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);

        /// <summary>
        /// Recupera o registro com o menor indice de sequencia
        /// </summary>
        void ICadastro.Primeiro(SqlTransaction transacao) => base.Primeiro(transacao);

        /// <summary>
        /// Busca o indice do proximo registro da tabela com indice maior que o atual.
        /// </summary>
        void ICadastro.Proximo(SqlTransaction transacao) => base.Proximo(transacao);

        /// <summary>
        /// Recupera o proximo numero do campo sequencial ou caso o CodigoCampoSequencial esteja criado o proximo número do CodigoCampoSequencial
        /// </summary>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) => base.ProximoCodigoParaCadastro(transaction, campoInteiro);

        /// <summary>
        /// Verifica a quantidade de regsitros na tabela
        /// </summary>
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao) => base.QuantidadeRegistros(transacao);

        /// <summary>
        /// Retorna o resultado do checksumagg (checagem recurso de lock variável)
        /// Obs : passar maiusculo
        /// </summary>
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) => base.RetornaChecksumTabela(transacao);

        /// <summary>
        /// Recupera o utimo registro da tabela
        /// </summary>
        void ICadastro.Ultimo(SqlTransaction transacao) => base.Ultimo(transacao);

        /// <summary>
        /// Valida se a chave informada existe no cadastro.
        /// </summary>
        bool ICadastro.ValidaChave(int Codigo) => base.ValidaChave(Codigo);

        //------------ Metodo da interface IAcessoBanco
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        /// <summary>
        /// Abre a conexão com o banco de dados
        /// </summary>
        void IAcessoBanco.AbreConexao() => base.AbreConexao();

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido) => base.CarregaCamposListaRegistro(dsTraduzido);

        /// <summary>
        /// Recupera a data e hora do servidor
        /// </summary>
        /// <returns>Data e hora do servidor</returns>
        DateTime IAcessoBanco.DataEHoraServidor() => base.DataEHoraServidor();

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros) => base.ExecutaComando(comandoSQL, parametros);

        /// <summary>
        /// Executa parecido com o ExecHud, executa apenas procedimentos que comecem com "HUD" sem utilizar consistência.
        /// </summary>
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) => base.ExecutaQueryScalar(Query, baixarNivelIsolamento);

        /// <summary>
        /// Lista um resultado baseado numa list()
        /// </summary>
        /// <param name="nomeProcedure">Nome da store procedure responsável</param>
        /// <param name="parametros">Parametros esse são os valores como filtro da consulta</param>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) => base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) => base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);

        /// <summary>
        /// Recupera os dados da query passada como parametro.
        /// </summary>        
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) => base.ListaRegistros(Query, baixarNivelIsolamento);

        /// <summary>
        /// Lista registros da tabela de acordo com parametros
        /// </summary>
        /// <returns>DataSet com resultado da consulta</returns>
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);

        /// <summary>
        /// Lista registros da tabela de acordo com parametros
        /// </summary>
        /// <returns>DataSet com resultado da consulta</returns>
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);

        /// <summary>
        /// Faz uma consulta com group by
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento) => base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);

        /// <summary>
        /// Lista registros da tabela de acordo com os indices e os parametros passados
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento) => base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);

        /// <summary>
        /// Retorna a string de conexão atual, se foi passada uma string de conexão diferente
        /// da configurada no webconfig está conexão será retornada, caso contrario a string de conexão
        /// do webconfig será retornada.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual() => base.RetornaStringConexaoAtual();

    }
}
