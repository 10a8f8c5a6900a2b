/*
 * Keeps one record of the first extra field (code, note, line count, text and date) in table tbCE1
 * and moves it between data rows, transfer objects and SQL parameters. The text is handled as up
 * to five lines of 56 characters: ValidaSalvar recomputes and limits the line count before saving,
 * MontaTO slices it into five fixed lines, and Exibe builds and caches a short summary. Exclui
 * runs in a transaction that removes the scale links and the item associations before the row
 * itself. Atualiza marks the record as waiting for scale integration, and the export methods pass
 * lists of transfer objects to the file and FTP exporters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.Componentes.Logger;
using System.Data.SqlClient;
using System.Collections;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CampoExtra1Negocio : AbstractNegocio, IConsultaRelatorioNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
    {
        string FObservacao = string.Empty;
        int FNumeroLinhas = 0;
        string FDados = string.Empty;
        DateTime FData = DateTime.Now;

        /// <summary>
        /// Created on first use of BalancaCampoExtra1 and linked to this instance, so only paths
        /// that reach Atualiza build it.
        /// </summary>
        BalancaCampoExtra1Negocio FBalancaCampoExtra1;
        BalancaCampoExtra1Negocio BalancaCampoExtra1
        {
            get
            {
                if (FBalancaCampoExtra1 == null)
                {
                    FBalancaCampoExtra1 = new BalancaCampoExtra1Negocio(NumeroUnidadeNegocio);
                    FBalancaCampoExtra1.Link(this);
                }
                return FBalancaCampoExtra1;
            }
        }     
   
        /// <summary>
        /// Cache of summaries built by Exibe, keyed by the code string. Entries stay for the life
        /// of this instance, and nothing in this class removes them.
        /// </summary>
        Dictionary<string, string> FCampoExtra1Detalhado = new Dictionary<string, string>();
     

        #region [ Atributos ]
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
        #endregion

        #region [ Método ]
       /// <summary>
       /// Returns the cached summary for a code, or builds it on the first call. Building it loads
       /// the record with SelecionaPorCodigo, so the code must be an integer string or
       /// Convert.ToInt32 throws.
       /// </summary>
       public string Exibe(string codigo)
       {       
           if (FCampoExtra1Detalhado.ContainsKey(codigo))
           {
               return FCampoExtra1Detalhado[codigo];
           }
           else
           {
               CampoExtra1TO campoExtra1TO = SelecionaPorCodigo(Convert.ToInt32(codigo));

               string retorno;

               // The split below expects the text with CRLF breaks inserted at a 56-character
               // width and five lines.
               string dados = Formatacao.InsereQuebraDeLinha(campoExtra1TO.Dados, 56,5, "\r\n");

               string[] linhaDados = dados.Split(new string[] { "\r\n" }, StringSplitOptions.None);
               // Short texts are padded to five entries so that the indexes 0 to 2 read below
               // always exist.
               if (linhaDados.Length < 5)
               {
                   linhaDados = Formatacao.PreencheLinhasRestantesVazia(linhaDados.Length, linhaDados, 5);
               }

               // Only the first three lines go into the summary, with the code and the stored line
               // count.
               retorno = string.Format(TraducaoAlnolor.TraduzTagCache(86506), campoExtra1TO.Codigo, campoExtra1TO.NumeroLinhas,
                   linhaDados[0], linhaDados[1], linhaDados[2]);            
               
               // Add cannot meet a duplicate key here because the ContainsKey check above already
               // sent cached codes to the other branch.
               FCampoExtra1Detalhado.Add(codigo, retorno);

               return retorno;
           } 
       }
        #endregion

        #region [ Construtor ]
        void ConstroiClasse()
        {
            Tabela = "tbCE1";
            Chave = "CE1_CODIGO";
        }
        public CampoExtra1Negocio() 
        {
            ConstroiClasse();
        }
        public CampoExtra1Negocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }      
        #endregion

        #region [Banco de dados]

        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", parametros, false);             
        }
    
        /// <summary>
        /// The order matters: the scale links and the item references to this code are removed
        /// before the base delete, all inside one transaction. A false result from the base delete
        /// rolls everything back.
        /// </summary>
        public override bool  Exclui()
        {
            TransactionFacade conexao = TransactionFacade.ObtemInstancia(this);
            // The item logic is built through the same facade that opens the transaction below.
            ItemNegocio itemNegocio = conexao.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                conexao.BeginTransaction();
                ExcluiRelacionamentoBalanca();

                itemNegocio.CodCampoExtra1 = Convert.ToInt32(Codigo);
                // Loads the items whose extra field 1 code equals this record's code, so they can
                // be dissociated before the row is gone.
                List<AbstractTO> listaItensCampoExtra1 = itemNegocio.SelecionaTOsPorCampoExtra1();
                
                itemNegocio.DesassociaCampoExtra1(listaItensCampoExtra1, Codigo);
                if (!base.Exclui())
                {
                    conexao.RollBackTransaction();
                    return false;
                }

                conexao.CommitTransaction();
            }
            catch (SqlException ex)
            {
                // SQL errors roll back and go to TrataErro, while other errors roll back, store
                // their message in MensagemErroCadastro and raise the error event. Both paths
                // return false.
                conexao.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.PADRAO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                conexao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.PADRAO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                // Runs on every path, including the early return after a rollback.
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Only the first row of the first table is read. An empty table clears the fields, which
        /// raises the empty-record event, and the data-updated event is then raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["CE1_CODIGO"].ToString();
                Observacao = Convert.ToString(dr["CE1_OBSERVACAO"]);
                NumeroLinhas = Convert.ToInt32(dr["CE1_NUMERO_LINHAS"]);
                Dados = Convert.ToString(dr["CE1_DADOS"]);
                Data = Convert.ToDateTime(dr["CE1_DATA"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();           
        }


        /// <summary>
        /// A null object is ignored and no event is raised, unlike the DataSet overload.
        /// </summary>
        public void AtualizaDados(CampoExtra1TO campoExtra1TO)
        {
            if (campoExtra1TO != null)
            {
                Codigo = campoExtra1TO.Codigo;
                Observacao = campoExtra1TO.Observacao;
                NumeroLinhas = campoExtra1TO.NumeroLinhas;
                Dados = campoExtra1TO.Dados;
                Data = campoExtra1TO.Data;
            }
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;

            Observacao = string.Empty;
            NumeroLinhas = 0;
            Dados = string.Empty;
            // A cleared record gets the current time, matching the field's default.
            Data = DateTime.Now;

            ChamaEventoCadastroVazio();            
        }

        /// <summary>
        /// The parameter names match the column names. ExcluiRelacionamentoBalanca passes this same
        /// set of five parameters.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];

            parametros[0] = new SqlParameter("@CE1_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@CE1_OBSERVACAO", Observacao);
            parametros[2] = new SqlParameter("@CE1_NUMERO_LINHAS", NumeroLinhas);
            parametros[3] = new SqlParameter("@CE1_DADOS", Dados);
            parametros[4] = new SqlParameter("@CE1_DATA", Data);

            return parametros;
        }

        /// <summary>
        /// Returns an empty list when the query brings back no table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(dr));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Keyed by Codigo. A repeated code makes Dictionary.Add throw an ArgumentException.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO campoExtra1TO;
            IDictionary<string, AbstractTO> campoExtra1DicionarioTO = new Dictionary<string, AbstractTO>();

            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    campoExtra1TO = MontaTO(dr);
                    campoExtra1DicionarioTO.Add(campoExtra1TO.Codigo, campoExtra1TO);
                }
            }
            return campoExtra1DicionarioTO;
        }

        internal AbstractTO MontaTO(DataRow dr)
        {
            CampoExtra1TO campoExtra1 = new CampoExtra1TO();

            campoExtra1.Codigo = dr["CE1_CODIGO"].ToString();
            campoExtra1.Dados = Convert.ToString(dr["CE1_DADOS"]);
            campoExtra1.Observacao = Convert.ToString(dr["CE1_OBSERVACAO"]);
            campoExtra1.Data = Convert.ToDateTime(dr["CE1_DATA"]);
            campoExtra1.NumeroLinhas = Convert.ToInt32(dr["CE1_NUMERO_LINHAS"]);

            // Each line is a fixed 56-character slice of the text, padded with spaces first so
            // that Substring cannot run past the end. For example, a 70-character text gives
            // Linha1 as characters 0 to 55, Linha2 as characters 56 to 69 plus 42 spaces, and
            // Linha3 to Linha5 as all spaces. Characters beyond 280 appear in no line.
            campoExtra1.Linha1 = campoExtra1.Dados.PadRight(56).Substring(0, 56);
            campoExtra1.Linha2 = campoExtra1.Dados.PadRight(112).Substring(56, 56);
            campoExtra1.Linha3 = campoExtra1.Dados.PadRight(168).Substring(112, 56);
            campoExtra1.Linha4 = campoExtra1.Dados.PadRight(224).Substring(168, 56);
            campoExtra1.Linha5 = campoExtra1.Dados.PadRight(280).Substring(224, 56);
            
            return campoExtra1;
        }

        /// <summary>
        /// Returns null when the query brings back no table. Otherwise it returns the rows whose
        /// code is not in the given list, without Linha1 to Linha5 being filled.
        /// </summary>
        public List<CampoExtra1TO> ConsultaCamposExtra1NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
        {
            List<CampoExtra1TO> listaCampoExtra1TO = null;           
            DataSet ds = Seleciona("selecionarCamposExtra1NaoAssociados");
            if (ds.Tables.Count > 0)
            {
                listaCampoExtra1TO = new List<CampoExtra1TO>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The progress bar advances once per row read, including rows that are
                    // skipped.
                    BarraProgresso.IncrementaProgresso();

                    if (!listaAssociacaoEntidade.Contains(dr["CE1_CODIGO"].ToString()))
                    {
                        CampoExtra1TO campoExtra1TO = new CampoExtra1TO();
                        campoExtra1TO.Codigo = dr["CE1_CODIGO"].ToString();
                        campoExtra1TO.Dados = Convert.ToString(dr["CE1_DADOS"]);
                        campoExtra1TO.Observacao = Convert.ToString(dr["CE1_OBSERVACAO"]);
                        campoExtra1TO.Data = Convert.ToDateTime(dr["CE1_DATA"]);
                        campoExtra1TO.NumeroLinhas = Convert.ToInt32(dr["CE1_NUMERO_LINHAS"]); 
                        
                        listaCampoExtra1TO.Add(campoExtra1TO);                    
                    }
                }                
            }
            return listaCampoExtra1TO;
        }

        public List<AbstractTO> ConsultaCamposExtras1AssociadosBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> listaCampoExtra1TO = null;           
            SqlParameter[] par = new SqlParameter[1];
            par[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            DataSet ds = Seleciona(query, par);
            if(ds.Tables.Count > 0)
                listaCampoExtra1TO = new List<AbstractTO>();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CampoExtra1TO campoExtra1TO = new CampoExtra1TO();
                campoExtra1TO.Codigo = dr["CE1_CODIGO"].ToString();
                campoExtra1TO.Dados = Convert.ToString(dr["CE1_DADOS"]);
                campoExtra1TO.Observacao = Convert.ToString(dr["CE1_OBSERVACAO"]);
                campoExtra1TO.Data = Convert.ToDateTime(dr["CE1_DATA"]);
                campoExtra1TO.NumeroLinhas = Convert.ToInt32(dr["CE1_NUMERO_LINHAS"]);
                
                listaCampoExtra1TO.Add(campoExtra1TO);
            }
            
            return listaCampoExtra1TO;
        }
        
        /// <summary>
        /// When no row matches, the result is a blank transfer object rather than null. If several
        /// rows come back, the last one wins.
        /// </summary>
        public CampoExtra1TO SelecionaPorCodigo(int codCampoExtra1)
        {
            CampoExtra1TO campoExtra1TO = new CampoExtra1TO();

            SqlParameter[] par = new SqlParameter[1];
            par[0] = new SqlParameter("@CE1_CODIGO", codCampoExtra1);
            DataSet ds = Seleciona("selecionarPorCodigo", par);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    campoExtra1TO = new CampoExtra1TO();
                    campoExtra1TO.Codigo = dr["CE1_CODIGO"].ToString();
                    campoExtra1TO.Dados = Convert.ToString(dr["CE1_DADOS"]);
                    campoExtra1TO.Observacao = Convert.ToString(dr["CE1_OBSERVACAO"]);
                    campoExtra1TO.Data = Convert.ToDateTime(dr["CE1_DATA"]);
                    campoExtra1TO.NumeroLinhas = Convert.ToInt32(dr["CE1_NUMERO_LINHAS"]);
                }
            }

            return campoExtra1TO;
        }

        /// <summary>
        /// After the base update, this record's scale state is set to waiting for integration. That
        /// step needs Codigo to be an integer string.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();

            BalancaCampoExtra1.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.AGUARDANDO_INTEGRACAO);
        }
        #endregion        

        /// <summary>
        /// The order of checks matters. For remote loads, texts over 280 characters (5 × 56) are
        /// rejected first. The line count is then recomputed from the text, which replaces any
        /// value set by the caller, and only after that are the required fields, the code range,
        /// the five-line limit and the final size checked.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (Dados != null)
            {
                if (Funcoes.VerificaSeCargaRemota())
                    if (Dados.Length > 280) throw new DadosInvalidosException("46509", Codigo);

                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);                                
            }

            // The helper returns true when something is missing. Remote loads and interactive
            // saves raise different exception types.
            if (ValidaCamposObrigatorios())
            {
                if(Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("46504", Codigo);
                else
                    throw new CampoObrigatorioException("998");
            } 

            // Codes must fall between 1 and 9999.
            if (!ValidaCodigo(1, 9999))
                throw new DadosInvalidosException("13500");

            if (NumeroLinhas > 5)
                throw new DadosInvalidosException("13501");

            // Each line is padded to 56 characters before the break check, so the size check below
            // runs on the padded form.
            Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56, "\r\n");
            string dadosAux = Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas, "\r\n");

            if (!Validador.TamanhoMaximoPermitido(dadosAux, 5, 56))            
                throw new DadosInvalidosException("13502");

            // The stored date is always the time of the save, not a value supplied by the caller.
            Data = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// Returns true when the code or the text is blank, or when the line count is zero or
        /// negative, meaning the record is not valid.
        /// </summary>
        private bool ValidaCamposObrigatorios()
        {
            return (Codigo.Trim().Equals(string.Empty) || Dados.Trim().Equals(string.Empty) || NumeroLinhas <= 0);
        }

        /// <summary>
        /// Exports every record, while ExportaParaBalancaFTP exports a list chosen by the caller
        /// with the same layout.
        /// </summary>
        public void ExportaCampoExtra1(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoCampoExtra1 exportacao = new ExportacaoCampoExtra1(exportaArquivoTO, new LayoutArquivoCampoExtra1(), NumeroUnidadeNegocio);

            List<AbstractTO> lista = SelecionaTOs();            
            exportacao.Exporta(lista);
        }

        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoCampoExtra1 exportacao = new ExportacaoCampoExtra1(exportaArquivoTO, new LayoutArquivoCampoExtra1(), NumeroUnidadeNegocio);

            exportacao.Exporta(lista);
        }

        /// <summary>
        /// Errors are logged and stored in MensagemErroCadastro. The exception is rethrown only
        /// when ChamaErroEvento returns false, and otherwise the method returns null.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                return AjustaDataTable(Seleciona("selecionarTodos"));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PADRAO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;

                if (!ChamaErroEvento())
                    throw ex;
            }

            return null;
        }

        /// <summary>
        /// Changes the data set it receives in place. Three columns get report names, while the
        /// note and line-count columns keep their database names.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsCampoExtra1)
        {
            dsCampoExtra1.Tables[0].Columns["CE1_CODIGO"].ColumnName = "Codigo";
            dsCampoExtra1.Tables[0].Columns["CE1_DADOS"].ColumnName = "Dados";
            dsCampoExtra1.Tables[0].Columns["CE1_DATA"].ColumnName = "Data";

            foreach (DataRow dr in dsCampoExtra1.Tables[0].Rows)
            {
                string dados = dr["Dados"].ToString();
                // Each row's text is rebroken into CRLF-separated lines at the 56-character width
                // for display.
                int NumeroLinhasCampoExtra1 = Formatacao.CalculaNumeroLinhas(56, dados);               
                dr["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, NumeroLinhasCampoExtra1, "\r\n");               
            }

            return dsCampoExtra1.Tables[0];
        }

        /// <summary>
        /// Passes the scale code and the preparation date to the procedure that marks this scale's
        /// extra-field records as updated.
        /// </summary>
        public void MarcaCamposExtra1ParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] par = new SqlParameter[2];
            par[0] = new SqlParameter("@BAL_CODIGO", balanca);
            par[1] = new SqlParameter("@DATA", dataPreparacao);
            Executa("marcarCamposExtra1Atualizados", par, false);
        }

        /// <summary>
        /// The out value stays null when there is no data set, no first table or no rows. Otherwise
        /// it is a lazy Cast view, so each element is cast only when the sequence is enumerated.
        /// </summary>
        public void ObtemTodas(out IEnumerable<CampoExtra1TO> camposExtras1)
        {
            List<AbstractTO> listaTOs = null;
            camposExtras1 = null;
            DataSet ds = ListaRegistros(false);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                listaTOs = new List<AbstractTO>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                    listaTOs.Add(MontaTO(dr));

                camposExtras1 = listaTOs.Cast<CampoExtra1TO>();
            }
        }
    }
}
