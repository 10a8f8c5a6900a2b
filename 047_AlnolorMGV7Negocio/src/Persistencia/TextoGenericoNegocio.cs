/*
 * Reads, validates, saves, deletes and formats generic text records in table tbTextoGenerico,
 * keyed by GEN_CODIGO, using the connection, selection and save machinery of AbstractNegocio.
 * Fields are filled from a DataSet or a TO, checked in ValidaSalvar and passed as SQL parameters
 * by ObtemParametros. Exibe fetches one record, wraps its text into six 56-character lines and
 * fills a translated template, caching the result per code. Exclui calls DesassociaTextoGenerico
 * and then deletes, both inside one transaction. Report queries rename columns and rewrap the
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class TextoGenericoNegocio : AbstractNegocio, ITextoGenericoNegocio
    {
        private string FObservacao = String.Empty;
        private string FTextoGenerico = String.Empty;
        /// <summary>
        /// Starts as the construction time. LimpaCampos and ValidaSalvar both reset it to
        /// DateTime.Now.
        /// </summary>
        private DateTime FData = DateTime.Now;
        /// <summary>
        /// Formatted display text keyed by code string. Exibe fills it and the shown code never
        /// clears it, so a record that changes after its first display keeps its cached text.
        /// </summary>
        private Dictionary<string, string> FTextoGenDetalhado = new Dictionary<string, string>();

        //var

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

        public string TextoGenerico
        {
            get
            {
                return FTextoGenerico;
            }
            set
            {
                FTextoGenerico = value;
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
        /// A cached code returns at once. Otherwise codigo goes through Convert.ToInt32 before the
        /// lookup, so it must be numeric text.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FTextoGenDetalhado.ContainsKey(codigo))
                return FTextoGenDetalhado[codigo];

            TextoGenericoTO textoGenericoTO = SelecionaPorCodigo(Convert.ToInt32(codigo));
            // A missing record gives a null TO and an empty text is returned.
            if (textoGenericoTO == null)
                return string.Empty;
            string tmpConsultaTextoImpr;

            // Wraps the text at 56 columns with a limit of 6 lines, then splits it on CRLF.
            // StringSplitOptions.None keeps empty entries, so line positions stay aligned.
            string[] linhas = Formatacao.InsereQuebraDeLinha(textoGenericoTO.TextoGenerico, 56, 6, "\r\n").Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // The template needs six line arguments, so a shorter result is padded to 6 entries.
            // For example, text that wraps into 2 lines gets 4 more.
            if (linhas.Length < 6)
                linhas = Formatacao.PreencheLinhasRestantesVazia(linhas.Length, linhas, 6);

            // The template from translation tag 87500 takes the code as {0} and the six lines as
            // {1} to {6}.
            tmpConsultaTextoImpr = String.Format(TraducaoAlnolor.TraduzTagCache(87500, ""), textoGenericoTO.Codigo, linhas[0], linhas[1], linhas[2], linhas[3], linhas[4], linhas[5]);

            // This is reached only when the key was absent, so Add cannot hit a duplicate. A
            // missing record returns before this point, so unknown codes are queried again on
            // every call.
            FTextoGenDetalhado.Add(codigo, tmpConsultaTextoImpr);
            return tmpConsultaTextoImpr;
        }
        //fim var

        //construtor
        private void ConstroiClasse()
        {
            this.Tabela = "tbTextoGenerico";
            base.Chave = "GEN_CODIGO";
        }

        public TextoGenericoNegocio() : base()
        {
            ConstroiClasse();
        }

        public TextoGenericoNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        //fim construtor

        //met
        public override bool Exclui()
        {
            TransactionFacade txFacade = TransactionFacade.ObtemInstancia(this);
            // The BalancaNegocio is built through the same facade that begins the transaction
            // below. This keeps the unlink and the delete inside one transaction.
            BalancaNegocio txNegoc = txFacade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                txFacade.BeginTransaction();
                // Codigo must be numeric here, or Convert throws and the generic catch rolls back.
                txNegoc.CodTexto = Convert.ToInt32(Codigo);
                txNegoc.DesassociaTextoGenerico();

                // If the base delete reports failure, the rollback also undoes the unlink done
                // just above.
                if (!base.Exclui())
                {
                    txFacade.RollBackTransaction();
                    return false;
                }
                else
                    txFacade.CommitTransaction();
            }
            catch (SqlException ex)
            {
                // SQL errors are logged and handed to TrataErro. Other exceptions instead set
                // MensagemErroCadastro and raise the error event. Both paths return false.
                txFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                txFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                // Runs on every path, including the early return false, so the connection is
                // always finalized.
                FinalizaConexao();
            }

            return true;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read. An empty result clears the fields,
            // and ChamaEventoDadoAtualizado fires in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["GEN_CODIGO"].ToString();
                Observacao = linha["GEN_OBSERVACAO"].ToString();
                TextoGenerico = linha["GEN_DADOS"].ToString();
                // The date goes through its string form and DateTime.Parse, so it depends on the
                // current culture.
                Data = DateTime.Parse(linha["GEN_DATA"].ToString());
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null TO leaves the fields unchanged and raises no event, unlike the DataSet overload.
        /// </summary>
        public void AtualizaDados(TextoGenericoTO textoGenericoTO)
        {
            if (textoGenericoTO != null)
            {
                Codigo = textoGenericoTO.Codigo;
                Observacao= textoGenericoTO.Observacao;
                TextoGenerico = textoGenericoTO.TextoGenerico;
                Data = textoGenericoTO.Data;
            }
        }

        public override void LimpaCampos()
        {   
            Codigo = String.Empty;
            Observacao = String.Empty;
            TextoGenerico = String.Empty;
            Data = DateTime.Now;
            ChamaEventoCadastroVazio();
        }

 

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = { new SqlParameter("@GEN_CODIGO", Codigo),
                                          new SqlParameter("@GEN_OBSERVACAO", Observacao),
                                          new SqlParameter("@GEN_DADOS", TextoGenerico),
                                          new SqlParameter("@GEN_DATA", Data) };
            return parametros;
        }

        /// <summary>
        /// Checks run in this order: required fields, code between 1 and 999999, padding,
        /// observation length, wrapped text size. The timestamp is set only after all of them pass.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");

            if(!ValidaCodigo(1, 999999))
                throw new DadosInvalidosException("5500");
            
            // Overwrites TextoGenerico itself, so the saved value is the space-padded form, with
            // each line filled to 56 columns.
            TextoGenerico = Formatacao.PreencheEspacoBrancoDireitaLinha(TextoGenerico, 56, "\r\n");

            // conta quantas linhas (56 caracteres) possui o texto gerado
            int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, TextoGenerico);           
            
            if (!Validador.TamanhoMaximoPermitido(Observacao, 1, 100))
                throw new DadosInvalidosException("122101");

            // Checks the wrapped text with 6 and 56, the same six-line, 56-column layout that
            // Exibe prints. A failure raises error 5501.
            if (!Validador.TamanhoMaximoPermitido(Formatacao.InsereQuebraDeLinha(TextoGenerico, 56, numeroLinhas, "\r\n"), 6, 56))
                throw new DadosInvalidosException("5501");

             Data = DateTime.Now;
                        

            base.ValidaSalvar();
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Trim makes whitespace-only values count as empty.
            return !Codigo.Trim().Equals(String.Empty) && !TextoGenerico.Trim().Equals(String.Empty);
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lstRetorno = new List<AbstractTO>();
            // When no table comes back, the result is an empty list rather than null.
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstRetorno.Add(MontaTO(dr));
                }
            }
            return lstRetorno;
        }

        public TextoGenericoTO SelecionaPorCodigo(int codTextoGenerico)
        {
            TextoGenericoTO textoGenericoTO = null;
            SqlParameter[] prms = new SqlParameter[1];
            prms[0] = new SqlParameter("@GEN_CODIGO", codTextoGenerico);

            DataSet ds = Seleciona("selecionarPorCodigo", prms);
            if (ds.Tables.Count > 0)
            {
                // If several rows come back, the last one wins. No rows leaves null, which Exibe
                // checks for.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    textoGenericoTO = (TextoGenericoTO)MontaTO(dr);
                }
            }
            return textoGenericoTO;
        }

        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> dicRetorno = new Dictionary<string, AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    AbstractTO to = MontaTO(dr);
                    // Codes are dictionary keys, so a repeated code makes Add throw.
                    dicRetorno.Add(to.Codigo, to);

                }
            }
            return dicRetorno;
        }

        private AbstractTO MontaTO(DataRow drAtual)
        {
            TextoGenericoTO textoGenericoTO = new TextoGenericoTO();
            textoGenericoTO.Codigo = drAtual["GEN_CODIGO"].ToString();
            // Converts the raw column value directly, unlike the string parse in AtualizaDados.
            textoGenericoTO.Data = Convert.ToDateTime(drAtual["GEN_DATA"]);
            textoGenericoTO.Observacao = drAtual["GEN_OBSERVACAO"].ToString();
            textoGenericoTO.TextoGenerico = drAtual["GEN_DADOS"].ToString();
            return textoGenericoTO;
        }

        #region IConsultaRelatorioNegocio Members

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            return AjustaDataTable(Seleciona("selecionarTodos"));
        }

        /// <summary>
        /// Renames columns in place on the given DataSet and returns its first table.
        /// GEN_OBSERVACAO keeps its name.
        /// </summary>
        private DataTable AjustaDataTable(DataSet ds)
        {
            ds.Tables[0].Columns["GEN_CODIGO"].ColumnName = "Codigo";
            ds.Tables[0].Columns["GEN_DADOS"].ColumnName = "TextoGenerico";
            ds.Tables[0].Columns["GEN_DATA"].ColumnName = "Data";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string textoCorrigido = dr["TextoGenerico"].ToString();
                int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, textoCorrigido);
                // Each row is rewrapped with as many lines as CalculaNumeroLinhas reports, so
                // report text has no six-line limit, unlike Exibe.
                dr["TextoGenerico"] = Formatacao.InsereQuebraDeLinha(textoCorrigido, 56, numeroLinhas, "\r\n");
            }
            return ds.Tables[0];
        }

        #endregion
    }
}
