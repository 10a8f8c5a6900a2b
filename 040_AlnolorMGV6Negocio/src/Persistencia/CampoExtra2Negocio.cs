/*
 * Loads, validates, saves, deletes and exports the records of table tbCE2, keyed by CE2_CODIGO.
 * Each record holds free text (Dados) that is laid out in lines of 56 characters, at most five,
 * along with a line count, an observation and a date. ValidaSalvar recomputes the line count from
 * the text and pads the lines before the base save. Exclui removes the balança links and detaches
 * items inside one transaction before it deletes the row. The query methods map each DataRow into
 * a CampoExtra2TO, and those lists feed ExportacaoCampoExtra2 for file and FTP export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Linq;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CampoExtra2Negocio : AbstractNegocio, IConsultaRelatorioNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
    {

        #region VARIAVEIS

        private string FObservacao = String.Empty;
        private int FNumeroLinhas = 0;
        private string FDados = String.Empty;
        /// <summary>
        /// Starts as the time the instance was built. LimpaCampos resets it to the current time,
        /// and ValidaSalvar stamps it again just before saving.
        /// </summary>
        private DateTime FData = DateTime.Now;

        /// <summary>
        /// Cache for Exibe, keyed by the code string. Entries last as long as the instance, and
        /// nothing in this class removes them.
        /// </summary>
        private Dictionary<string, string> FCampoExtra2Detalhado = new Dictionary<string, string>();

        #endregion VARIAVEIS

        #region PROPRIEDADES

        private BalancaCampoExtra2Negocio FBalancaCampoExtra2Negocio;
        /// <summary>
        /// Built on first use with this instance's NumeroUnidadeNegocio and linked to this
        /// instance. Later reads return the same object.
        /// </summary>
        private BalancaCampoExtra2Negocio BalancaCampoExtra2
        {
            get
            {
                if (FBalancaCampoExtra2Negocio == null)
                {
                    FBalancaCampoExtra2Negocio = new BalancaCampoExtra2Negocio(NumeroUnidadeNegocio);
                    FBalancaCampoExtra2Negocio.Link(this);
                }
                return FBalancaCampoExtra2Negocio;
            }
        }

        public string Observacao
        {
            get
            {
                return FObservacao;
            }
            set
            {
                FObservacao = value;
            }
        }

        public int NumeroLinhas
        {
            get
            {
                return FNumeroLinhas;
            }
            set
            {
                FNumeroLinhas = value;
            }
        }

        public string Dados
        {
            get
            {
                return FDados;
            }
            set
            {
                FDados = value;
            }
        }

        public DateTime Data
        {
            get
            {
                return FData;
            }
            set
            {
                FData = value;
            }
        }

        /// <summary>
        /// Returns the cached text for a code if there is one. Otherwise it loads the record, wraps
        /// Dados at 56 characters into at most 5 CRLF-separated lines, and fills translated
        /// template 86505 with the code, line count and first three lines. A non-numeric code makes
        /// Convert.ToInt32 throw before any query runs.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FCampoExtra2Detalhado.ContainsKey(codigo))
            {
                return FCampoExtra2Detalhado[codigo];
            }

            var campoExtrasTO = SelecionaPorCodigo(Convert.ToInt32(codigo));

            var dadosFormatados = Formatacao.InsereQuebraDeLinha(campoExtrasTO.Dados, 56, 5, "\r\n");
            var linhasCampoExtra = dadosFormatados.Split(new[] { "\r\n" }, StringSplitOptions.None);
            // A short text, such as one that wraps into two lines, is passed to
            // PreencheLinhasRestantesVazia with a target of 5, so the indexes 0 to 2 read below
            // are present.
            if (linhasCampoExtra.Length < 5)
                linhasCampoExtra = Formatacao.PreencheLinhasRestantesVazia(linhasCampoExtra.Length, linhasCampoExtra, 5);

            var str = TraducaoAlnolor.TraduzTagCache(86505, "");
            str = string.Format(str, campoExtrasTO.Codigo, campoExtrasTO.NumeroLinhas, linhasCampoExtra[0], linhasCampoExtra[1], linhasCampoExtra[2]);

            // Safe from duplicate-key errors, because the ContainsKey check above returns early
            // for a code that is already cached.
            FCampoExtra2Detalhado.Add(codigo, str);
            return str;
        }

        #endregion PROPRIEDADES

        #region CONSTRUTORES

        public CampoExtra2Negocio()
        {
            ConstroiClasse();
        }

        public CampoExtra2Negocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Both constructors call this. Tabela and Chave tell the base class which table and key
        /// column its generic operations use.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbCE2";
            Chave = "CE2_CODIGO";
        }

        #endregion CONSTRUTORES

        #region MÉTODOS

        /// <summary>
        /// Sends the full parameter set from ObtemParametros, so Codigo must already hold the
        /// record being removed.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", parametros, false);
        }

        /// <summary>
        /// The steps run inside one transaction in this order: remove the balança links, find the
        /// items that reference this code and detach them, then delete the row. If any step fails
        /// or the base delete returns false, everything rolls back. The connection is closed in
        /// every case.
        /// </summary>
        public override bool Exclui()
        {
            var transacao = TransactionFacade.ObtemInstancia(this);
            var itemNegocio = transacao.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                transacao.BeginTransaction();
                ExcluiRelacionamentoBalanca();
                // Codigo is a string, so a non-numeric value throws here and ends up in the
                // general handler below.
                itemNegocio.CodCampoExtra2 = Convert.ToInt32(Codigo);
                var itens = itemNegocio.SelecionaTOsPorCampoExtra2();

                itemNegocio.DesassociaCampoExtra2(itens, Codigo);

                // A false result from the base delete rolls back the link removal and item
                // detachment done above.
                if (base.Exclui() == false)
                {
                    transacao.RollBackTransaction();
                    return false;
                }
                transacao.CommitTransaction();
            }
            catch (SqlException ex)
            {
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception exc)
            {
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = exc.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Reads only the first row. An empty table clears the fields instead, and either path
            // then raises the data-updated event.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dtINF = dados.Tables[0].Rows[0];
                Codigo = dtINF["CE2_CODIGO"].ToString();
                Observacao = Convert.ToString(dtINF["CE2_OBSERVACAO"]);
                NumeroLinhas = Convert.ToInt32(dtINF["CE2_NUMERO_LINHAS"]);
                Dados = Convert.ToString(dtINF["CE2_DADOS"]);
                Data = Convert.ToDateTime(dtINF["CE2_DATA"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public void AtualizaDados(CampoExtra2TO campoExtra2TO)
        {
            // A null argument leaves every field unchanged and raises no event.
            if (campoExtra2TO != null)
            {
                Codigo = campoExtra2TO.Codigo;
                Observacao = campoExtra2TO.Observacao;
                NumeroLinhas = campoExtra2TO.NumeroLinhas;
                Dados = campoExtra2TO.Dados;
                Data = campoExtra2TO.Data;
            }
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Observacao = String.Empty;
            NumeroLinhas = 0;
            Dados = String.Empty;
            Data = DateTime.Now;
            // Signals an empty record after the reset. When called from AtualizaDados, the
            // data-updated event follows.
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // The five parameters follow the column order used by the base operations and by
            // ExcluiRelacionamentoBalanca.
            var parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@CE2_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@CE2_OBSERVACAO", Observacao);
            parametros[2] = new SqlParameter("@CE2_NUMERO_LINHAS", NumeroLinhas);
            parametros[3] = new SqlParameter("@CE2_DADOS", Dados);
            parametros[4] = new SqlParameter("@CE2_DATA", Data);
            return parametros;
        }

        internal override void Atualiza()
        {
            base.Atualiza();
            // After the base update, the balança state for this code is set to Cadastrada.
            BalancaCampoExtra2.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Cadastrada);
        }

        public override void ValidaSalvar()
        {
            // O numero de linhas deve ser definido de acordo com a quantidade de characters na var Dado. Isso porque
            // o numero de linhas não é um campo que venha em algum tipo de pesquisa da tela. A coluna sempre
            // é enviada em branco. Para resolver este problema foi necessário calcular o numero de linha do campo extra2 
            // baseado nos caracteres enviados no campo Dados e de acordo com o layout do campo extra2. 
            if (Dados != null)
            {
                // 280 is 5 lines × 56 characters. A remote load whose text exceeds that is
                // rejected outright instead of being truncated.
                if (Funcoes.VerificaSeCargaRemota() && Dados.Length > 280)
                    throw new DadosInvalidosException("47509", new object[] { Codigo });

                // Recomputed from the text at width 56, which replaces whatever count the caller
                // supplied.
                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);
            }


            // The helper returns true when something is missing. A remote load gets a message
            // naming the code, and other callers get the generic required-field error.
            if (ValidaCamposObrigatorios())
            {
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("47504", new object[] { Codigo });

                throw new CampoObrigatorioException("998");
            }

            // Codes must fall between 1 and 9999.
            if (!ValidaCodigo(1, 9999))
                throw new DadosInvalidosException("14500");

            if (NumeroLinhas > 5)
                throw new DadosInvalidosException("14501");

            // Each line is right-padded with spaces to 56, and the breaks are rebuilt with the
            // computed count. Only the padded Dados is kept, and the split copy exists just for
            // the size check.
            Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56, "\r\n");
            var dadosDividido = Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas, "\r\n");

            if (!Validador.TamanhoMaximoPermitido(dadosDividido, 5, 56))
                throw new DadosInvalidosException("14502");

            // The save time is stamped last, just before the base validation and save.
            Data = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// The logic is inverted: returns false only when Codigo and Dados are both non-blank and
        /// NumeroLinhas is positive, and true when any of them fails.
        /// </summary>
        private bool ValidaCamposObrigatorios()
        {
            if (((!Codigo.Trim().Equals(String.Empty)) && (!Dados.Trim().Equals(String.Empty))) &&
                (NumeroLinhas > 0))
                return false;
            return true;
        }

        /// <summary>
        /// Returns an empty list when the query gives no tables. Each row becomes a CampoExtra2TO
        /// without the Linha1..Linha5 split.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> campoExtra2TO = new List<AbstractTO>();
            DataSet campoExtra2 = this.Seleciona("selecionarTodos");

            if (campoExtra2.Tables.Count > 0)
            {
                foreach (DataRow drAtual in campoExtra2.Tables[0].Rows)
                {
                    CampoExtra2TO campoExtra2TOTemp = new CampoExtra2TO();
                    campoExtra2TOTemp.Codigo = drAtual["CE2_CODIGO"].ToString();
                    campoExtra2TOTemp.Dados = Convert.ToString(drAtual["CE2_DADOS"]);
                    campoExtra2TOTemp.Observacao = Convert.ToString(drAtual["CE2_OBSERVACAO"]);
                    campoExtra2TOTemp.Data = Convert.ToDateTime(drAtual["CE2_DATA"]);
                    campoExtra2TOTemp.NumeroLinhas = Convert.ToInt32(drAtual["CE2_NUMERO_LINHAS"]);
                    campoExtra2TO.Add(campoExtra2TOTemp);
                }
            }
            return campoExtra2TO;
        }

        /// <summary>
        /// Same mapping as SelecionaTOs but keyed by code. Dictionary.Add throws ArgumentException
        /// if two rows share a code.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> campoExtra2TO = new Dictionary<string, AbstractTO>();
            DataSet campoExtra2 = Seleciona("selecionarTodos");

            if (campoExtra2.Tables.Count > 0)
            {
                foreach (DataRow drAtual in campoExtra2.Tables[0].Rows)
                {
                    CampoExtra2TO campoExtra2TOTemp = new CampoExtra2TO();
                    campoExtra2TOTemp.Codigo = drAtual["CE2_CODIGO"].ToString();
                    campoExtra2TOTemp.Dados = Convert.ToString(drAtual["CE2_DADOS"]);
                    campoExtra2TOTemp.Observacao = Convert.ToString(drAtual["CE2_OBSERVACAO"]);
                    campoExtra2TOTemp.Data = Convert.ToDateTime(drAtual["CE2_DATA"]);
                    campoExtra2TOTemp.NumeroLinhas = Convert.ToInt32(drAtual["CE2_NUMERO_LINHAS"]);
                    campoExtra2TO.Add(campoExtra2TOTemp.Codigo, campoExtra2TOTemp);
                }
            }
            return campoExtra2TO;
        }

        /// <summary>
        /// Returns null when the query gives no tables and a list, possibly empty, otherwise. The
        /// progress bar advances once per row, including rows skipped because their code is in
        /// listaAssociacaoEntidade.
        /// </summary>
        public List<CampoExtra2TO> ConsultaCamposExtra2NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
        {
            List<CampoExtra2TO> campoExtra2TOTotal = null;
            DataSet campoExtra2 = Seleciona("selecionarCamposExtra2NaoAssociados");

            if (campoExtra2.Tables.Count > 0)
            {
                campoExtra2TOTotal = new List<CampoExtra2TO>();
                foreach (DataRow drAtual in campoExtra2.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();
                    if (!listaAssociacaoEntidade.Contains(drAtual["CE2_CODIGO"].ToString()))
                    {
                        var campoExtra2TOTemp = new CampoExtra2TO();
                        campoExtra2TOTemp.Codigo = drAtual["CE2_CODIGO"].ToString();
                        campoExtra2TOTemp.Dados = Convert.ToString(drAtual["CE2_DADOS"]);
                        campoExtra2TOTemp.Observacao = Convert.ToString(drAtual["CE2_OBSERVACAO"]);
                        campoExtra2TOTemp.Data = Convert.ToDateTime(drAtual["CE2_DATA"]);
                        campoExtra2TOTemp.NumeroLinhas = Convert.ToInt32(drAtual["CE2_NUMERO_LINHAS"]);
                        campoExtra2TOTotal.Add(campoExtra2TOTemp);
                    }
                }
            }

            return campoExtra2TOTotal;
        }

        public List<AbstractTO> ConsultaCamposExtras2AssociadosBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> campoExtra2TO = null;
            SqlParameter[] spParametros = new SqlParameter[1];
            spParametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet campoExtra2 = Seleciona(query, spParametros);

            if (campoExtra2.Tables.Count > 0)
            {
                campoExtra2TO = new List<AbstractTO>();
                foreach (DataRow drAtual in campoExtra2.Tables[0].Rows)
                {
                    var campoExtra2TOTemp = new CampoExtra2TO();
                    campoExtra2TOTemp.Codigo = drAtual["CE2_CODIGO"].ToString();
                    campoExtra2TOTemp.Dados = Convert.ToString(drAtual["CE2_DADOS"]);
                    campoExtra2TOTemp.Observacao = Convert.ToString(drAtual["CE2_OBSERVACAO"]);
                    campoExtra2TOTemp.Data = Convert.ToDateTime(drAtual["CE2_DATA"]);
                    campoExtra2TOTemp.NumeroLinhas = Convert.ToInt32(drAtual["CE2_NUMERO_LINHAS"]);
                    campoExtra2TO.Add(campoExtra2TOTemp);
                }
            }

            return campoExtra2TO;
        }

        /// <summary>
        /// Also splits Dados into five fixed 56-character slices. Padding to 56·n before each
        /// Substring keeps the slice in range for short text.
        /// </summary>
        internal AbstractTO MontaTO(DataRow drAtual)
        {
            var campoExtra2TOTemp = new CampoExtra2TO
            {
                Codigo = drAtual["CE2_CODIGO"].ToString(),
                Dados = Convert.ToString(drAtual["CE2_DADOS"]),
                Observacao = Convert.ToString(drAtual["CE2_OBSERVACAO"]),
                Data = Convert.ToDateTime(drAtual["CE2_DATA"]),
                NumeroLinhas = Convert.ToInt32(drAtual["CE2_NUMERO_LINHAS"])
            };
            campoExtra2TOTemp.Linha1 = campoExtra2TOTemp.Dados.PadRight(56).Substring(0, 56);
            // Example: with 100 characters of Dados, Linha1 gets characters 0–55, Linha2 gets
            // 56–99 plus 12 spaces, and Linha3 to Linha5 are all spaces. Text past character 280
            // is not kept in any slice.
            campoExtra2TOTemp.Linha2 = campoExtra2TOTemp.Dados.PadRight(112).Substring(56, 56);
            campoExtra2TOTemp.Linha3 = campoExtra2TOTemp.Dados.PadRight(168).Substring(112, 56);
            campoExtra2TOTemp.Linha4 = campoExtra2TOTemp.Dados.PadRight(224).Substring(168, 56);
            campoExtra2TOTemp.Linha5 = campoExtra2TOTemp.Dados.PadRight(280).Substring(224, 56);
            return campoExtra2TOTemp;
        }

        /// <summary>
        /// Returns an empty CampoExtra2TO when no row matches. If several rows come back, the last
        /// one wins.
        /// </summary>
        public CampoExtra2TO SelecionaPorCodigo(int codCampoExtra2)
        {
            CampoExtra2TO campoExtraTO = new CampoExtra2TO();
            SqlParameter[] spParametros = new SqlParameter[1];
            spParametros[0] = new SqlParameter("@CE2_CODIGO", codCampoExtra2);
            DataSet campoExtra2 = Seleciona("selecionarPorCodigo", spParametros);

            if (campoExtra2.Tables.Count > 0)
                foreach (DataRow drAtual in campoExtra2.Tables[0].Rows)
                {
                    campoExtraTO = new CampoExtra2TO();
                    campoExtraTO.Codigo = drAtual["CE2_CODIGO"].ToString();
                    campoExtraTO.Dados = Convert.ToString(drAtual["CE2_DADOS"]);
                    campoExtraTO.Observacao = Convert.ToString(drAtual["CE2_OBSERVACAO"]);
                    campoExtraTO.Data = Convert.ToDateTime(drAtual["CE2_DATA"]);
                    campoExtraTO.NumeroLinhas = Convert.ToInt32(drAtual["CE2_NUMERO_LINHAS"]);
                }

            return campoExtraTO;
        }

        /// <summary>
        /// Exports every record, using the same row mapping as SelecionaTOs.
        /// </summary>
        public void ExportaCampoExtra2(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoCampoExtra2 exportaCampoExtra2 = new ExportacaoCampoExtra2(exportaArquivoTO,
                new LayoutArquivoCampoExtra2(), this.NumeroUnidadeNegocio);
            List<AbstractTO> campoExtra2TOTotal = SelecionaTOs();
            exportaCampoExtra2.Exporta(campoExtra2TOTotal);
        }

        /// <summary>
        /// Exports exactly the list the caller supplies, with no query of its own.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoCampoExtra2 exportaCampoExtra2 = new ExportacaoCampoExtra2(exportaArquivoTO, new LayoutArquivoCampoExtra2(), this.NumeroUnidadeNegocio);
            exportaCampoExtra2.Exporta(lista);
        }

        /// <summary>
        /// The filter is not used, and all records are returned. On failure it logs and sets
        /// MensagemErroCadastro. It rethrows when ChamaErroEvento returns false and otherwise
        /// returns null.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                return AjustaDataTable(Seleciona("selecionarTodos"));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                    throw ex;
            }
            return null;
        }

        /// <summary>
        /// Changes table 0 of the DataSet in place: it renames three columns for the report and
        /// rewraps each Dados value with CRLF every 56 characters, matching the line layout used
        /// elsewhere in this class.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsCampoExtra2)
        {
            dsCampoExtra2.Tables[0].Columns["CE2_CODIGO"].ColumnName = "Codigo";
            dsCampoExtra2.Tables[0].Columns["CE2_DADOS"].ColumnName = "Dados";
            dsCampoExtra2.Tables[0].Columns["CE2_DATA"].ColumnName = "Data";

            //Monta Dado como na balança.
            foreach (DataRow dr in dsCampoExtra2.Tables[0].Rows)
            {
                var str = dr["Dados"].ToString();
                int qtdLinhas = Formatacao.CalculaNumeroLinhas(56, str);

                dr["Dados"] = Formatacao.InsereQuebraDeLinha(str, 56, qtdLinhas, "\r\n");
            }
            return dsCampoExtra2.Tables[0];
        }

        public void MarcaCamposExtra2ParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] spParametros = new SqlParameter[2];
            spParametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            spParametros[1] = new SqlParameter("@DATA", dataPreparacao);

            // Stamps the records tied to this balança with the given preparation date, through the
            // named command.
            Executa("marcarCamposExtra2Atualizados", spParametros, false);
        }

        /// <summary>
        /// Leaves the out parameter null when there are no rows. Otherwise it is a cast view over
        /// the list that MontaTO built, so every element includes the Linha1..Linha5 slices.
        /// </summary>
        public void ObtemTodas(out IEnumerable<CampoExtra2TO> camposExtras1)
        {
            List<AbstractTO> listaEncontrados = null;
            camposExtras1 = null;
            DataSet data = ListaRegistros(false);
            if (data != null && data.Tables[0] != null && data.Tables[0].Rows.Count > 0)
            {
                listaEncontrados = new List<AbstractTO>();
                foreach (DataRow drAtual in data.Tables[0].Rows)
                    listaEncontrados.Add(MontaTO(drAtual));
                camposExtras1 = listaEncontrados.Cast<CampoExtra2TO>();
            }
        }
        #endregion MÉTODOS
    }
}
