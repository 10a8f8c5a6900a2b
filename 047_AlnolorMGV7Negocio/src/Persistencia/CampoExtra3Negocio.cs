/*
 * Manages one table of extra-text records, each up to five fixed-width lines of 56 characters, and
 * their links to scales. Records are loaded into the shared FCampoExtra3TO, validated and
 * normalized by ValidaSalvar, and then saved through the base class. Deletion and update also
 * touch the scale link table, and a number of queries read linked, unlinked, pending-removal and
 * supervision rows. The data can be exported to text or spreadsheet files, shown in a report, or
 * formatted as a five-line preview. ValidaSalvar must run before saving, because it recomputes the
 * line count and stamps the date that the save writes.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using Alnolor.Componentes;
    using Alnolor.Componentes.Logger;
    using Alnolor.MGV7.Comuns;
    using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Exportacao;
    using Alnolor.MGV7.Negocio.Importacao;

    /// <summary>
    /// Business class for the table described by tbCE3. FCampoExtra3TO is the single working record
    /// that loads, validation, saving and deletion all read and write, so every step acts on
    /// whatever record was loaded or copied in last.
    /// </summary>
    public class CampoExtra3Negocio : AbstractNegocio, ICampoExtra3Negocio
    {

        #region Propriedades

        /// <summary>
        /// Working record for the current entry; ObtemParametros reads its fields, and LimpaCampos
        /// replaces it with a fresh, empty instance.
        /// </summary>
        public CampoExtra3TO FCampoExtra3TO
        {
            get;
            set;
        }

        /// <summary>
        /// Both constructors call this. It gives the instance an empty record and takes the table
        /// name and key column from tbCE3, so the inherited select, save and delete helpers target
        /// the right table.
        /// </summary>
        private void ConstroiClasse()
        {
            this.FCampoExtra3TO = new CampoExtra3TO();
            this.SQLObj = new tbCE3();
            this.Tabela = this.SQLObj.Nome;
            this.Chave = this.SQLObj.Identity;
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Cache used by Exibe, keyed by the code text. It lives as long as this instance, so a new
        /// instance starts with an empty cache.
        /// </summary>
        private Dictionary<string, string> FCampoExtra3Detalhado = new Dictionary<string, string>();

        public CampoExtra3Negocio()
        {
            this.ConstroiClasse();
        }

        public CampoExtra3Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }
        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Loads only the first row of the first table into the working record and Codigo. With no
        /// rows, LimpaCampos raises the empty-record event first, and then the data-updated event
        /// fires as well, so listeners see both events.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables [0].Rows.Count > 0)
            {
                DataRow atual = dados.Tables[0].Rows[0];
                this.Codigo = atual["CE3_CODIGO"].ToString();
                this.FCampoExtra3TO = this.MontaTO(atual);
            }
            else
            {
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies the fields one by one into the existing working record instead of replacing it,
        /// so Linha1 to Linha5 keep their old values. A null argument is ignored, and no event is
        /// raised in either case.
        /// </summary>
        public void AtualizaDados(CampoExtra3TO campoExtra3TO)
        {
            if (campoExtra3TO != null)
            {
                this.Codigo = campoExtra3TO.Codigo;
                this.FCampoExtra3TO.Codigo = campoExtra3TO.Codigo;
                this.FCampoExtra3TO.Observacao = campoExtra3TO.Observacao;
                this.FCampoExtra3TO.NumeroLinhas = campoExtra3TO.NumeroLinhas;
                this.FCampoExtra3TO.Dados = campoExtra3TO.Dados;
                this.FCampoExtra3TO.Data = campoExtra3TO.Data;
            }
        }

        /// <summary>
        /// Besides resetting the record and code, raises the empty-record event so bound screens
        /// can clear themselves.
        /// </summary>
        public override void LimpaCampos()
        {
            this.FCampoExtra3TO = new CampoExtra3TO();
            this.Codigo = String.Empty;
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds the five column parameters from the working record. ExcluiRelacionamentoBalanca
        /// reuses this array even though its statement refers only to the code parameter.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]
                       {
                           new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), this.FCampoExtra3TO.Codigo),
                           new SqlParameter(TabelaBase.GetParametro("CE3_DADOS"), this.FCampoExtra3TO.Dados),
                           new SqlParameter(TabelaBase.GetParametro("CE3_DATA"), this.FCampoExtra3TO.Data),
                           new SqlParameter(TabelaBase.GetParametro("CE3_NUMERO_LINHAS"), this.FCampoExtra3TO.NumeroLinhas),
                           new SqlParameter(TabelaBase.GetParametro("CE3_OBSERVACAO"), this.FCampoExtra3TO.Observacao)
                       };
        }

        /// <summary>
        /// Valida os dados que estão na tela para efetuar a alteração ou
        /// a inclusão dos mesmos.
        /// </summary>
        public override void ValidaSalvar()
        {
            // When Dados is null this whole block is skipped, and ValidaCamposObrigatorios then
            // reports it as a missing required field.
            if (FCampoExtra3TO.Dados != null)
            {
                // The limit of 280 is five lines of 56 characters; it is enforced here only for
                // remote loads, before the line count is known.
                if (Funcoes.VerificaSeCargaRemota() && FCampoExtra3TO.Dados.Length > 280)
                {
                    throw new DadosInvalidosException("14160", new[] {this.Codigo});
                }
                // The line count comes from the text itself, using a width of 56, and overrides
                // any value the caller set. The checks below for lines greater than zero and at
                // most five therefore test this computed value.
                FCampoExtra3TO.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, FCampoExtra3TO.Dados);
            }

            // ValidaCamposObrigatorios calls Trim on Codigo, so a null code throws
            // NullReferenceException here rather than a validation exception. Remote loads
            // report error 14155 carrying the code, while the screen gets the generic
            // required-field error.
            if (this.ValidaCamposObrigatorios())
            {
                if (Funcoes.VerificaSeCargaRemota())
                {
                    throw new DadosInvalidosException("14155", new[] { this.Codigo });
                }
                throw new CampoObrigatorioException("998");
            }

            // The code must pass ValidaCodigo with the range 1 to 999999; otherwise error 5500 is
            // raised.
            if (!this.ValidaCodigo(1, 999999))
            {
                throw new DadosInvalidosException("5500");
            }

            if (!Validador.TamanhoMaximoPermitido(FCampoExtra3TO.Observacao, 1, 100))
            {
                throw new DadosInvalidosException("122095");
            }
            
            // At most five lines are allowed, which matches the five Linha properties that MontaTO
            // fills.
            if (FCampoExtra3TO.NumeroLinhas > 5)
            {
                throw new DadosInvalidosException("14107");
            }

            // Dados is rewritten in place, with width 56 and CRLF line separators. The check after
            // it inserts line breaks using the computed line count and requires the result to fit
            // 5 lines of 56 characters, or error 14108 is raised.
            FCampoExtra3TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(FCampoExtra3TO.Dados, 56, "\r\n");
            if (!Validador.TamanhoMaximoPermitido(Formatacao.InsereQuebraDeLinha(FCampoExtra3TO.Dados, 56, FCampoExtra3TO.NumeroLinhas, "\r\n"), 5, 56))
            {
                throw new DadosInvalidosException("14108");
            }

            //Para exportação para balança FTP
            FCampoExtra3TO.Data = System.DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// True means a field is missing: a blank code, null or blank text, or a line count of zero
        /// or less. The callers treat true as an error, not as a pass.
        /// </summary>
        private bool ValidaCamposObrigatorios()
        {
            return this.FCampoExtra3TO.Codigo.Trim().Equals(String.Empty) ||
                   this.FCampoExtra3TO.Dados == null || this.FCampoExtra3TO.Dados.Trim().Equals(String.Empty) ||
                   this.FCampoExtra3TO.NumeroLinhas <= 0;
        }

        /// <summary>
        /// Retorna todos os Campos Extra 3 da Base do Alnolor MGV
        /// </summary>
        /// <returns>TOs com os Campos Extra 3</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Returns an empty list, not null, when the query yields no table.
            var toss = new List<AbstractTO>();
            var ds = this.Seleciona(this.SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    toss.Add(this.MontaTO(linha));
                }
            }
            return toss;
        }

        /// <summary>
        /// Monta a estrutura com os dados do CE
        /// </summary>
        /// <param name="drAtual">DataRow que possui os dados de CE</param>
        /// <returns>CampoExtra3TO com os dados de CE</returns>
        internal CampoExtra3TO MontaTO(DataRow drAtual)
        {
            var to = new CampoExtra3TO();
            to.Codigo = drAtual["CE3_CODIGO"].ToString();
            to.Dados = Convert.ToString(drAtual["CE3_DADOS"]);
            to.Data = Convert.ToDateTime(drAtual["CE3_DATA"]);
            to.NumeroLinhas = Convert.ToInt32(drAtual["CE3_NUMERO_LINHAS"]);
            to.Observacao = Convert.ToString(drAtual["CE3_OBSERVACAO"]);

            // Each Linha is a 56-character slice of Dados, padded with spaces first so Substring
            // never runs past the end. For example, 70 characters give Linha1 as characters 0 to
            // 55, Linha2 as characters 56 to 69 plus 42 spaces, and Linha3 to Linha5 as all
            // spaces; anything after character 279 is dropped.
            to.Linha1 = to.Dados.PadRight(56).Substring(0, 56);
            to.Linha2 = to.Dados.PadRight(56 * 2).Substring(56, 56);
            to.Linha3 = to.Dados.PadRight(56 * 3).Substring(56 * 2, 56);
            to.Linha4 = to.Dados.PadRight(56 * 4).Substring(56 * 3, 56);
            to.Linha5 = to.Dados.PadRight(56 * 5).Substring(56 * 4, 56);
            return to;
        }

        /// <summary>
        /// Runs inside one transaction: it removes the scale links, detaches the items that use
        /// this record, and then deletes the row. Any failure, including a non-numeric Codigo in
        /// Convert.ToInt32, rolls everything back, goes to TrataErro and returns false.
        /// </summary>
        public override bool Exclui()
        {
            var facade = TransactionFacade.ObtemInstancia(this);
            var itemNegocio = facade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            
            try
            {
                this.AbreConexao();
                facade.BeginTransaction();

                // The links and the item references are removed before base.Exclui, so the main
                // row is deleted last within the same transaction.
                this.ExcluiRelacionamentoBalanca();
                itemNegocio.CodCampoExtra3 = Convert.ToInt32(this.Codigo);
                var itemsTos = itemNegocio.SelecionaTOsPorCampoExtra3();
                itemNegocio.DesassociaCampoExtra3(itemsTos, this.Codigo);

                // If the base delete returns false, the link and item changes already made are
                // rolled back too.
                if (!base.Exclui())
                {
                    facade.RollBackTransaction();
                    return false;
                }
                else
                {
                    facade.CommitTransaction();
                }
            }
            catch (Exception erro)
            {
                facade.RollBackTransaction();
                this.TrataErro(erro);
                return false;
            }
            finally
            {
                // The connection is closed on every path, including the early return after a
                // rollback.
                FinalizaConexao();
            }
            return true;
        }
        
        /// <summary>
        /// Deletes every scale link row for the current code, taking the code from the working
        /// record through ObtemParametros.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = this.ObtemParametros();
            this.Executa("DELETE FROM tbBalCE3 WHERE CE3_CODIGO = @CE3_CODIGO ", parametros, false);
        }

        /// <summary>
        /// After the base update, all scale link rows for this code are set to the Alterar state.
        /// This throws if Codigo is not numeric.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();
            this.AtualizaEstadoBalanca(Convert.ToInt32(this.Codigo), EstadoBalancaEnum.Alterar);
        }

        /// <summary>
        /// Fazer o update do estado de acordo com o que está sendo passado
        /// </summary>
        /// <param name="codEntidade">chave que vai ser setada na query</param>
        /// <param name="estadoBalancaEnum">enum que informa o tipo da operação que está se realizando</param>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), codEntidade);
            parametros[1] = new SqlParameter("BC3_ESTADO", (int)estadoBalancaEnum);

            this.Executa("UPDATE tbBalCE3 SET BC3_ESTADO = @BC3_ESTADO WHERE CE3_CODIGO = @CE3_CODIGO", parametros, false);
        }

        /// <summary>
        /// Consulta a relacao CE3 que nao esteja associada a quaisquer das balanças.        
        /// </summary>
        /// <param name="listaAssociacaoEntidade">Campos extra 3 associados anteriormente na tela, se nao houver passe null.</param>
        public List<CampoExtra3TO> ConsultaCamposExtra3NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
        {
            // Stays null when the query returns no table; callers get an empty list only when
            // there is a table with no matching rows.
            List<CampoExtra3TO> retorno = null;

            // Recupera os CE3 que nao foram associados as balanças.
            DataSet ds = this.Seleciona("SELECT * FROM TBCE3 CE3 WHERE CE3.CE3_CODIGO not IN ( SELECT CE3.CE3_CODIGO           FROM TBCE3 CE3, TBBALCE3 BALCE3           WHERE CE3.CE3_CODIGO = BALCE3.CE3_CODIGO) ");

            if (ds.Tables.Count > 0)
            {
                retorno = new List<CampoExtra3TO>();

                // Realiza a montagem dos dados do TO.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The progress bar advances once per row read, including rows that the list
                    // filter below skips.
                    BarraProgresso.IncrementaProgresso();

                    // Os que foram desassociados na tela, nao sao exibidos na grade                    
                    if (listaAssociacaoEntidade == null || !(listaAssociacaoEntidade.Contains(dr["CE3_CODIGO"].ToString())))
                    {
                        retorno.Add(this.MontaTO(dr));
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Consulta os Campos extras 3 associados a balança.
        /// </summary>
        /// <param name="codigoBalanca">Código da balança para associar os Campos extras 3.</param>
        public List<AbstractTO> ConsultaCamposExtras3AssociadosBalanca(int codigoBalanca, bool supervisao = false, bool alterados = false)
        {
            List<AbstractTO> retorno = null;
            var parametros = new[]
                                 {
                                     new SqlParameter("@BAL_CODIGO", codigoBalanca)
                                 };

            DataSet ds = null;
            if (supervisao)
            {
                if (alterados)
                {
                    ds = this.Seleciona(@"SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO AND BALCE3.BC3_ESTADO = 2 ORDER BY CE3.CE3_CODIGO", parametros);
                }
                else
                {
                    ds = this.Seleciona(@"SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO  ORDER BY CE3.CE3_CODIGO", parametros);                    
                }
            }
            else
            {
                ds = this.Seleciona(@"SELECT * FROM TBCE3 CE3 JOIN TBBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO ORDER BY CE3.CE3_CODIGO", parametros);
            }

            if (ds.Tables.Count > 0)
            {
                retorno = new List<AbstractTO>();

                // Realiza a montagem dos dados do TO.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(this.MontaTO(dr));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Never returns null. When no row matches, the result is a new empty record whose Dados is
        /// whatever CampoExtra3TO defaults to.
        /// </summary>
        public CampoExtra3TO SelecionaPorCodigo(int codCE3)
        {
            var retorno = new CampoExtra3TO();

            var parametros = new[]{new SqlParameter("CE3_CODIGO", codCE3)};

            DataSet ds = this.Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                retorno = this.MontaTO(ds.Tables[0].Rows[0]);
            }

            return retorno;
        }

        /// <summary>
        /// Keys the records by code. Dictionary.Add throws ArgumentException if the query returns
        /// the same code twice.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            var toss = new Dictionary<string, AbstractTO>();
            var ds = this.Seleciona (this.SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables [0].Rows)
                {
                    var campoExtra3To = this.MontaTO(linha);
                    toss.Add(campoExtra3To.Codigo, campoExtra3To);
                }
            }
            return toss;
        }

        /// <summary>
        /// TXT passes the full record list to the text exporter. Any other type goes to the
        /// spreadsheet export with a column map of property names to types.
        /// </summary>
        public void ExportaCampoExtra3(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoCampoExtra3 campoExtra3 = new ExportacaoCampoExtra3(exportaArquivoTO, new LayoutArquivoCampoExtra3(), NumeroUnidadeNegocio);
            List<AbstractTO> ListaCampoExit3TO = SelecionaTOs();
            
            if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                campoExtra3.Exporta(ListaCampoExit3TO);
            }
            else
            {
                // Takes the record's properties that are not marked IgnoreDataMember and drops the
                // last one in the list that GetProperties returned. The result is then joined with
                // the base record's properties to form the column set.
                List<PropertyInfo> propertiesFilho = typeof(CampoExtra3TO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList();
                propertiesFilho.RemoveAt(propertiesFilho.Count - 1);
                PropertyInfo[] properties = typeof(AbstractTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList().Union(propertiesFilho).ToArray();

                Dictionary<string, Type> Nomes = new Dictionary<string, Type>();
                foreach (PropertyInfo p in properties)
                {
                    Nomes.Add(p.Name, p.PropertyType);
                }
                campoExtra3.ExportaExcel(ListaCampoExit3TO, Nomes, "");
            }            
        }

        /// <summary>
        /// Reliza a exportação do campo extra 3 para a balança FTP
        /// </summary>
        /// <param name="exportaArquivoTO">TO do arquivo a ser exportado</param>
        /// <param name="lista">lista de CE3 a ser exportados</param>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoCampoExtra3 campoExtra3 = new ExportacaoCampoExtra3(exportaArquivoTO, new LayoutArquivoCampoExtra3(), this.NumeroUnidadeNegocio);
            campoExtra3.Exporta(lista);
        }

        #endregion

        #region IConsultaRelatorioNegocio Members

        /// <summary>
        /// On failure, the error is logged and stored in MensagemErroCadastro, and the error event
        /// is raised. The exception is rethrown only when ChamaErroEvento returns false; otherwise
        /// the caller gets null.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                return AjustaDataTable(Seleciona(this.SQLObj.QuerySelecionaTodos));
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.MetodoInterno, e, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = e.Message;
                if (!this.ChamaErroEvento())
                {
                    throw e;
                }
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Expects at least one table, because Tables[0] is used directly. It renames three columns
        /// for the report and replaces each Dados value with its text split into 56-character lines
        /// joined by CRLF.
        /// </summary>
        private DataTable AjustaDataTable(DataSet ds)
        {
            ds.Tables[0].Columns["CE3_CODIGO"].ColumnName = "Codigo";
            ds.Tables[0].Columns["CE3_DADOS"].ColumnName = "Dados";
            ds.Tables[0].Columns["CE3_DATA"].ColumnName = "Data";
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string variModoEditor = row["Dados"].ToString();
                // The line count is computed per row from the stored text rather than taken from
                // CE3_NUMERO_LINHAS, so the breaks match the current text.
                int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, variModoEditor);
                row["Dados"] = (Formatacao.InsereQuebraDeLinha(variModoEditor, 56, numeroLinhas, "\r\n"));
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// Builds a five-line preview of one record and caches it by code text, so later calls with
        /// the same code return the cached string without reading the database.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FCampoExtra3Detalhado.ContainsKey(codigo))
            {
                return FCampoExtra3Detalhado[codigo];
            }

            CampoExtra3TO campoExtra3 = this.SelecionaPorCodigo(Convert.ToInt32(codigo));
            // Inserts breaks for exactly 5 lines of 56 characters, then splits on CRLF. Short text
            // gives fewer parts, and the padding step below brings them up to five, so indexes 0
            // to 4 in the format call are valid.
            string variModoEditor = Formatacao.InsereQuebraDeLinha(campoExtra3.Dados, 56, 5, "\r\n");
            string[] quebraDeLinha = variModoEditor.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            if (quebraDeLinha.Length < 5)
            {
                quebraDeLinha = Formatacao.PreencheLinhasRestantesVazia(quebraDeLinha.Length, quebraDeLinha, 5);
            }

            // The template comes from translation tag 86523. It receives the code, the stored line
            // count and the five lines, in that order, as format arguments 0 to 6.
            string resultado =
                string.Format(
                    TraducaoAlnolor.TraduzTagCache(86523, String.Empty), campoExtra3.Codigo,
                    campoExtra3.NumeroLinhas, quebraDeLinha[0], quebraDeLinha[1], quebraDeLinha[2], quebraDeLinha[3], quebraDeLinha[4]);

            FCampoExtra3Detalhado.Add(codigo, resultado);

            return resultado;
        }

        /// <summary>
        /// Reads the codes recorded for removal from the given scale, ordered by code. Each one is
        /// returned as a GenericTO that carries only Codigo, and the result is an empty list when
        /// nothing is found.
        /// </summary>
        public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
        {
					  List<AbstractTO> listaAbstractToRetorno = new List<AbstractTO>();

					  var parametros = new[]
					                       {
					                           new SqlParameter("@BAL_CODIGO", codigoBalanca)
					                       };
					  DataSet ds = this.Seleciona("SELECT CE3_CODIGO FROM tbExclusaoBalCE3 WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY CE3_CODIGO", parametros,true,false);
					  if (ds.Tables.Count > 0)
					  {
					      foreach (DataRow dr in ds.Tables[0].Rows)
					      {
					         GenericTO genericTO = new GenericTO();
					         genericTO.Codigo = dr[0].ToString();
					         listaAbstractToRetorno.Add(genericTO);
					      }
					  }
					
					  return listaAbstractToRetorno;
        }

        /// <summary>
        /// In one batch, sets link state 1 for this scale in both the normal and supervision link
        /// tables, and clears the removal entries. Only rows dated at or before dataPreparacao are
        /// affected, so changes made after that moment stay pending.
        /// </summary>
        public void MarcaCamposExtra3ParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            var parametros = new[]
                                 {
                                     new SqlParameter("@BAL_CODIGO", balanca),
                                     new SqlParameter("@DATA", dataPreparacao)
                                 };
            this.Executa(@"UPDATE TBBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; UPDATE TBSUPERVISAOBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; DELETE tbExclusaoBalCE3 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA", parametros, false);
        }

        #region ICadastro Members

        /// <summary>
        /// Explicit ICadastro implementation: each member forwards directly to the base class
        /// member of the same name, adding no behavior.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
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

        #region IAcessoBanco Members

        /// <summary>
        /// Explicit IAcessoBanco implementation: each member forwards directly to the inherited
        /// connection and query members, adding no behavior.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }
        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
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
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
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
