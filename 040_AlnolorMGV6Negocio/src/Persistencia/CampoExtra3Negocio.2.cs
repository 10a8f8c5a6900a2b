using System;
using System.Collections.Generic;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Negocio.Enums;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Spy;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CampoExtra3Negocio : AbstractNegocio, IConsultaRelatorioNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade
    {
        public CampoExtra3TO FCampoExtra3TO;

        void ConstroiClasse()
        {
            FCampoExtra3TO = new CampoExtra3TO();
            SQLObj = new tbCE3();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        private Dictionary<string, string> FCampoExtra3Detalhado = new Dictionary<string, string>();       
            
        #region Construtores

        public CampoExtra3Negocio() : base()
        {
            ConstroiClasse();
        }
        public CampoExtra3Negocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region metodos de classe abstrata

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["CE3_CODIGO"].ToString();
                FCampoExtra3TO = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public void AtualizaDados(CampoExtra3TO campoExtra3TO)
        {
            if (campoExtra3TO != null)
            {
                Codigo = campoExtra3TO.Codigo;
                FCampoExtra3TO.Codigo = campoExtra3TO.Codigo;
                FCampoExtra3TO.Observacao = campoExtra3TO.Observacao;
                FCampoExtra3TO.NumeroLinhas = campoExtra3TO.NumeroLinhas;
                FCampoExtra3TO.Dados = campoExtra3TO.Dados;
                FCampoExtra3TO.Data = campoExtra3TO.Data;
            }
        }

        public override void LimpaCampos()
        {
            FCampoExtra3TO = new CampoExtra3TO();
            Codigo = String.Empty;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] p = new SqlParameter[]{ new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), FCampoExtra3TO.Codigo),
                                                    new SqlParameter(TabelaBase.GetParametro("CE3_DADOS"), FCampoExtra3TO.Dados),
                                                    new SqlParameter(TabelaBase.GetParametro("CE3_DATA"), FCampoExtra3TO.Data),
                                                    new SqlParameter(TabelaBase.GetParametro("CE3_NUMERO_LINHAS"), FCampoExtra3TO.NumeroLinhas),
                                                    new SqlParameter(TabelaBase.GetParametro("CE3_OBSERVACAO"), FCampoExtra3TO.Observacao)};
            return p;
        }

        #endregion
        
        #region ValidaSalvar

        public override void ValidaSalvar()
        {
            if (FCampoExtra3TO.Dados != null)
            {
                // Remote loads reject text over 280 characters (five lines of 56) before the line
                // count is worked out, so the error names the entry's code instead of reporting a
                // line count.
                if (Funcoes.VerificaSeCargaRemota() && FCampoExtra3TO.Dados.Length > 280)
                    throw new DadosInvalidosException("14160", new object[] { Codigo });

                // Line count is derived from the raw text at 56 characters per line; for example,
                // 120 characters gives three lines. It has to be set here because the
                // required-field check below rejects a count of zero or less.
                FCampoExtra3TO.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, FCampoExtra3TO.Dados);
            }

            // This check calls Trim on Codigo and Dados, so both must be non-null by this point.
            // An empty or blank text, or a line count of zero, fails here.
            if (ValidaCamposObrigatorios())
            {
                // Remote loads raise a data error that carries the code, while interactive saves
                // raise the generic required-field error.
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("14155", new object[] { Codigo });

                throw new CampoObrigatorioException("998");
            }

            if (!ValidaCodigo(1, 999999))
                throw new DadosInvalidosException("5500");

            if (FCampoExtra3TO.NumeroLinhas > 5)
                throw new DadosInvalidosException("14107");


            // Each line is right-padded with spaces to 56 characters so that MontaTO can later cut
            // the stored text at fixed 56-character offsets.
            FCampoExtra3TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(FCampoExtra3TO.Dados, 56, "\r\n");

            // The line-broken copy is used only for the size check; the stored Dados keeps the
            // padded text without inserted breaks.
            string dados = Formatacao.InsereQuebraDeLinha(FCampoExtra3TO.Dados, 56, FCampoExtra3TO.NumeroLinhas, "\r\n");
            if (!Validador.TamanhoMaximoPermitido(dados, 5, 56))
                throw new DadosInvalidosException("14108");

            // The save time is stamped after every check has passed, so a rejected entry keeps its
            // previous date.
            FCampoExtra3TO.Data = DateTime.Now;
            base.ValidaSalvar();
        }

        private bool ValidaCamposObrigatorios()
        {
            return (FCampoExtra3TO.Codigo.Trim().Equals(String.Empty) || FCampoExtra3TO.Dados.Trim().Equals(String.Empty)
                || FCampoExtra3TO.NumeroLinhas <= 0);
        }
        #endregion

        #region métodos

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(drAtual));
                }
            }
            return lista;
        }

        internal CampoExtra3TO MontaTO(DataRow drAtual)
        {
            CampoExtra3TO campoExtra3TO = new CampoExtra3TO();
            campoExtra3TO.Codigo = drAtual["CE3_CODIGO"].ToString();
            campoExtra3TO.Dados = Convert.ToString(drAtual["CE3_DADOS"]);
            campoExtra3TO.Data = Convert.ToDateTime(drAtual["CE3_DATA"]);
            campoExtra3TO.NumeroLinhas = Convert.ToInt32(drAtual["CE3_NUMERO_LINHAS"]);
            campoExtra3TO.Observacao = Convert.ToString(drAtual["CE3_OBSERVACAO"]);

            // Stored text is cut into five fixed 56-character slices. PadRight guarantees each
            // Substring is in range even for short text; for example, 60 characters gives a full
            // Linha1, 4 characters plus padding in Linha2, and blank lines 3 to 5.
            campoExtra3TO.Linha1 = campoExtra3TO.Dados.PadRight(56).Substring(0, 56);
            campoExtra3TO.Linha2 = campoExtra3TO.Dados.PadRight(112).Substring(56, 56);
            campoExtra3TO.Linha3 = campoExtra3TO.Dados.PadRight(168).Substring(112, 56);
            campoExtra3TO.Linha4 = campoExtra3TO.Dados.PadRight(224).Substring(168, 56);
            campoExtra3TO.Linha5 = campoExtra3TO.Dados.PadRight(280).Substring(224, 56);

            return campoExtra3TO;
        }
        
        public override bool Exclui()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            #region try-catch
            try
            {
                AbreConexao();
                transactionFacade.BeginTransaction();

                // Scale links are removed first and items are unlinked next, all inside one
                // transaction, so the row itself can then be deleted. Any failure rolls all three
                // steps back.
                this.ExcluiRelacionamentoBalanca();
               
                // Codigo must be numeric here, otherwise Convert throws and the catch block rolls
                // back the transaction.
                itemNegocio.CodCampoExtra3 = Convert.ToInt32(this.Codigo);
                List<AbstractTO> lista = itemNegocio.SelecionaTOsPorCampoExtra3();
                itemNegocio.DesassociaCampoExtra3(lista, Codigo);
                                                   
                if (!base.Exclui())
                {
                    transactionFacade.RollBackTransaction();
                    return false;
                }

                transactionFacade.CommitTransaction();

            }
            catch (Exception ex)
            {
                transactionFacade.RollBackTransaction();
                TrataErro(ex);
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            #endregion
            return true;
        }

        public void ExcluiRelacionamentoBalanca()
        {
            // Reuses the full save parameter set; only @CE3_CODIGO is referenced by the statement.
            SqlParameter[] p = ObtemParametros();
            Executa("DELETE FROM tbBalCE3 WHERE CE3_CODIGO = @CE3_CODIGO ", p, false);
        }
        /**
         * Atualiza a associação entre esta entidade e a balança para que o processo de preparação ocorra 
         * e envie a entidade para a Balança 
         **/
        internal override void Atualiza()
        {
            base.Atualiza();
            // After the row is saved, every scale link for this entry is marked as altered so the
            // next preparation sends it again.
            AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.ALTERADO);
        }

        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), codEntidade);
            // This parameter name has no @ prefix, while the statement uses @BC3_ESTADO; SqlClient
            // accepts either form.
            p[1] = new SqlParameter("BC3_ESTADO", (int)estadoBalancaEnum);
            Executa("UPDATE tbBalCE3 SET BC3_ESTADO = @BC3_ESTADO WHERE CE3_CODIGO = @CE3_CODIGO", p, false);
        }

        public List<CampoExtra3TO> ConsultaCamposExtra3NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
        {
            List<CampoExtra3TO> lista = null;
            // Picks entries that have no scale link at all. The list passed in then filters out
            // codes the caller already has associated.
            string query = "SELECT * FROM TBCE3 CE3 WHERE CE3.CE3_CODIGO not IN ( SELECT CE3.CE3_CODIGO           FROM TBCE3 CE3, TBBALCE3 BALCE3           WHERE CE3.CE3_CODIGO = BALCE3.CE3_CODIGO) ";
            DataSet ds = Seleciona(query);

            // Returns null, not an empty list, when the query yields no table; callers must check
            // for null.
            if (ds.Tables.Count > 0)
            {
                lista = new List<CampoExtra3TO>();
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // The progress bar advances once per row read, including rows that are
                    // skipped.
                    BarraProgresso.IncrementaProgresso();
                    if (!listaAssociacaoEntidade.Contains(drAtual["CE3_CODIGO"].ToString()))
                    {
                        lista.Add(MontaTO(drAtual));
                    }
                }
            }

            return lista;
        }
        
        public List<AbstractTO> ConsultaCamposExtras3AssociadosBalanca(int codigoBalanca, bool supervisao = false, bool alterados = false)
        {
            List<AbstractTO> lista = null;
            SqlParameter[] p = { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
            DataSet ds = null;

            if (supervisao)
            {
                // State 2 selects only links marked as changed in the supervision tables.
                if (alterados)
                    ds = Seleciona("SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO AND BALCE3.BC3_ESTADO = 2 ORDER BY CE3.CE3_CODIGO", p);
                else
                    ds = Seleciona("SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO  ORDER BY CE3.CE3_CODIGO", p);
            }
            else
                ds = Seleciona("SELECT * FROM TBCE3 CE3 JOIN TBBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO ORDER BY CE3.CE3_CODIGO", p);

            // As above, null is returned when no table comes back.
            if (ds.Tables.Count > 0)
            {
                lista = new List<AbstractTO>();
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(drAtual));
                }
            }

            return lista;
        }

        public CampoExtra3TO SelecionaPorCodigo(int codCE3)
        {
            // When no row matches, an empty TO is returned rather than null.
            CampoExtra3TO campoExtra3TO = new CampoExtra3TO();
            SqlParameter[] p = { new SqlParameter("CE3_CODIGO", codCE3) };
            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, p);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                campoExtra3TO = MontaTO(ds.Tables[0].Rows[0]);
            return campoExtra3TO;
        }

        internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            CampoExtra3TO campoExtra3TO;
            IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    campoExtra3TO = MontaTO(drAtual);
                    // Dictionary.Add throws if two rows share a code.
                    dicionario.Add(campoExtra3TO.Codigo, campoExtra3TO);
                }
            }
            return dicionario;
        }
        /// <summary>
        /// Exportar os campos extra 3.
        /// </summary>
        /// <param name="exportaArquivoTO"></param>
        public void ExportaCampoExtra3(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoCampoExtra3 exportacaoCE3 = new ExportacaoCampoExtra3(exportaArquivoTO, new LayoutArquivoCampoExtra3(), NumeroUnidadeNegocio);

            List<AbstractTO> lista = SelecionaTOs();
            exportacaoCE3.Exporta(lista);
        }

        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {   
            ExportacaoCampoExtra3 exportacaoCE3 = new ExportacaoCampoExtra3(exportaArquivoTO, new LayoutArquivoCampoExtra3(), NumeroUnidadeNegocio);
            exportacaoCE3.Exporta(lista);
        }

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                // Hands the report the whole table with readable column names and line-broken
                // text.
                return AjustaDataTable(Seleciona(this.SQLObj.QuerySelecionaTodos));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex,  GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                // If no error handler is subscribed the exception is rethrown. Otherwise the
                // caller receives null.
                if (!ChamaErroEvento()) 
                    throw ex;
                else
                    return null;
            }
        }        

        private DataTable AjustaDataTable(DataSet ds)
        {
            // Renames columns in place on the DataSet, which is used only for this report.
            ds.Tables[0].Columns["CE3_CODIGO"].ColumnName = "Codigo";
            ds.Tables[0].Columns["CE3_DADOS"].ColumnName = "Dados";
            ds.Tables[0].Columns["CE3_DATA"].ColumnName = "Data";

            foreach (DataRow atual in ds.Tables[0].Rows)
            {
                string dados = atual["Dados"].ToString();
                // The line count is recomputed from the text rather than read from
                // CE3_NUMERO_LINHAS, so the breaks always match the stored characters.
                int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, dados);
                atual["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, numeroLinhas, "\r\n");
            }

            return ds.Tables[0];
        }
        
        public string Exibe(string codigo)
        {
            // Formatted descriptions are cached per code for the life of this instance. Later
            // edits to the same code are not reflected until a new instance is made.
            if (FCampoExtra3Detalhado.ContainsKey(codigo))
            {
                return FCampoExtra3Detalhado[codigo]; 
            }
            else
            {
                CampoExtra3TO campoExtra3TO = this.SelecionaPorCodigo(Convert.ToInt32(codigo));
                string result;
                // The text is always split into five lines, regardless of the stored count, so the
                // format always has five line arguments.
                string dados = Formatacao.InsereQuebraDeLinha(campoExtra3TO.Dados, 56, 5, "\r\n");

                string[] linhas = dados.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Missing lines are filled in so that linhas[0] to linhas[4] exist even when the
                // text is short.
                if (linhas.Length < 5)
                {
                    linhas = Formatacao.PreencheLinhasRestantesVazia(linhas.Length, linhas, 5);
                }

                // The translated template receives seven arguments: code, line count and five
                // lines.
                result = String.Format(TraducaoAlnolor.TraduzTagCache(86523, String.Empty), campoExtra3TO.Codigo, campoExtra3TO.NumeroLinhas, linhas[0], linhas[1], linhas[2], linhas[3], linhas[4]);
                this.FCampoExtra3Detalhado.Add(codigo, result);
                return result;
            }
        }
        /// <summary>
        /// Consulta na tabela de exclusão de campos extra 3 os valores de exlcusão
        /// os valores são enviados mesmo que tenham saído da balaça
        /// </summary>
        /// <param name="codigoBalanca">Código da balança que os campo extra 3 serão excluídos</param>
        public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            SqlParameter[] p = { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
            // Rows come from the deletion table, so codes are returned even if the entry no longer
            // exists. Only Codigo is filled in on each GenericTO.
            DataSet ds = Seleciona("SELECT CE3_CODIGO FROM tbExclusaoBalCE3 WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY CE3_CODIGO", p, true, false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {

                    GenericTO campoExtra = new GenericTO();
                    campoExtra.Codigo = drAtual[0].ToString();
                    lista.Add(campoExtra);
                }
            }

            return lista;
        }

        /// <summary>
        /// Método para marcar os campos extra 3 como atualizados na balança.
        /// Tbm marcará os campos extra 3 para atualizados na pasta de supervisao
        /// Mesma coisa com a tablea de exclusão
        /// </summary>
        /// <param name="balanca"></param>
        /// <param name="dataPreparacao"></param>
        public void MarcaCamposExtra3ParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] p = { new SqlParameter("@BAL_CODIGO", balanca), new SqlParameter("@DATA", dataPreparacao) };
            // All three statements are cut off at the preparation time. Links changed or deletions
            // queued after that moment stay pending for the next send. State 1 marks a link as
            // sent.
            Executa("UPDATE TBBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; UPDATE TBSUPERVISAOBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; DELETE tbExclusaoBalCE3 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA",
                p,
                false);
        }

        #endregion
    }
}
