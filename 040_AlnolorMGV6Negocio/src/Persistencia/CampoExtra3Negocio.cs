/*
 * Handles persistence and validation of CE3 records: free text stored in CE3_DADOS and split into
 * at most five lines of 56 characters. The current record lives in FCampoExtra3TO, which the load
 * methods replace, ValidaSalvar normalizes and ObtemParametros turns into SQL parameters. Other
 * methods keep the per-scale link tables (tbBalCE3 and its supervision copy) and the exclusion
 * table tbExclusaoBalCE3 in step with the CE3 rows. Exclusion runs inside a transaction together
 * with the unlinking of items. Query results are also exposed as TO lists, a dictionary, a report
 * table, export files and cached display text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CampoExtra3Negocio : AbstractNegocio, IConsultaRelatorioNegocio,IExportaDadosBalancaFTP, IInformacoesEntidade
    {
        #region Propriedades

        /// <summary>
        /// Current record; ObtemParametros, ValidaSalvar and ExcluiRelacionamentoBalanca all read
        /// it, so it must be loaded before saving or deleting.
        /// </summary>
        public CampoExtra3TO FCampoExtra3TO;

        /// <summary>
        /// Both constructors call this, so SQLObj, the table name and the key column are set before
        /// any query method runs.
        /// </summary>
        void ConstroiClasse()
        {
            FCampoExtra3TO = new CampoExtra3TO();
            SQLObj = new tbCE3();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        /// <summary>
        /// Cache of formatted text built by Exibe, keyed by the code string; entries are only ever
        /// added, so each code keeps the text from its first lookup for the life of this instance.
        /// </summary>
        readonly Dictionary<string, string> FCampoExtra3Detalhado = new Dictionary<string, string>();

        #endregion

        #region Construtores

        public CampoExtra3Negocio()
        {
            ConstroiClasse();
        }

        public CampoExtra3Negocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Loads only the first row of the first table. An empty result clears the record instead,
        /// and the data-updated event fires in both cases.
        /// </summary>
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

        /// <summary>
        /// Copies field by field into the existing TO rather than replacing it, and leaves Linha1
        /// to Linha5 untouched; a null argument changes nothing and raises no event.
        /// </summary>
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
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds the five parameters from FCampoExtra3TO, so after ValidaSalvar they carry the
        /// padded Dados, the recalculated NumeroLinhas and the new Data.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            var retorno = new SqlParameter[5];
            retorno[0] = new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), FCampoExtra3TO.Codigo);
            retorno[1] = new SqlParameter(TabelaBase.GetParametro("CE3_DADOS"), FCampoExtra3TO.Dados);
            retorno[2] = new SqlParameter(TabelaBase.GetParametro("CE3_DATA"), FCampoExtra3TO.Data);
            retorno[3] = new SqlParameter(TabelaBase.GetParametro("CE3_NUMERO_LINHAS"), FCampoExtra3TO.NumeroLinhas);
            retorno[4] = new SqlParameter(TabelaBase.GetParametro("CE3_OBSERVACAO"), FCampoExtra3TO.Observacao);

            return retorno;
        }

        /// <summary>
        /// The order matters. NumeroLinhas is recalculated from Dados before the mandatory check,
        /// because that check rejects NumeroLinhas &lt;= 0 and would otherwise see a stale count.
        /// Dados is padded only after the line-count limit passes.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (FCampoExtra3TO.Dados != null)
            {
                if (Funcoes.VerificaSeCargaRemota())
                {
                    // On a remote load the raw text may not exceed 5 lines of 56 characters (280
                    // characters); for example, 281 characters raise 14160 with the code.
                    if (FCampoExtra3TO.Dados.Length > 56 * 5)
                        throw new DadosInvalidosException("14160", Codigo);
                }

                FCampoExtra3TO.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, FCampoExtra3TO.Dados);
            }

            // ValidaCamposObrigatorios returns true when something is missing. A remote load
            // reports it as invalid data with the code; otherwise it is reported as a
            // required-field error.
            if (ValidaCamposObrigatorios())
            {
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("14155", Codigo);

                throw new CampoObrigatorioException("998");
            }
            if (!ValidaCodigo(1, 999999))
                throw new DadosInvalidosException("5500");

            if (FCampoExtra3TO.NumeroLinhas > 5)
                throw new DadosInvalidosException("14107");
            
            // Pads each 56-character line with spaces, and the copy with line breaks inserted is
            // used only for the 5×56 size check; the stored Dados stays without the inserted
            // breaks.
            FCampoExtra3TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(FCampoExtra3TO.Dados, 56, "\r\n");
            string dadosValidacao = Formatacao.InsereQuebraDeLinha(FCampoExtra3TO.Dados, 56, FCampoExtra3TO.NumeroLinhas, "\r\n");

            if (!Validador.TamanhoMaximoPermitido(dadosValidacao, 5, 56)) 
                    throw new DadosInvalidosException("14108");

            // The save timestamp is set here on every successful validation, overwriting any date
            // the caller supplied.
            FCampoExtra3TO.Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// True means invalid: empty or blank code, null or blank Dados, or a non-positive line
        /// count.
        /// </summary>
        bool ValidaCamposObrigatorios()
        {
            return (FCampoExtra3TO.Codigo.Trim().Equals(string.Empty) ||
                   FCampoExtra3TO.Dados == null || FCampoExtra3TO.Dados.Trim().Equals(string.Empty)) ||
                   (FCampoExtra3TO.NumeroLinhas <= 0);
        }

        /// <summary>
        /// Returns an empty list, never null, when the query brings back no table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> objetos = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    objetos.Add(MontaTO(drAtual));
                }
            }
            return objetos;
        }

        /// <summary>
        /// Linha1 to Linha5 are 56-character slices of Dados. PadRight makes the string long enough
        /// for each Substring, so short text yields space-filled lines. For example, 60 characters
        /// give Linha1 = characters 0–55, Linha2 = characters 56–59 plus 52 spaces, and Linha3 to
        /// Linha5 all spaces. Text beyond 280 characters is not placed in any line.
        /// </summary>
        internal CampoExtra3TO MontaTO(DataRow drAtual)
        {
            CampoExtra3TO campoExtra3TO = new CampoExtra3TO();

            campoExtra3TO.Codigo = drAtual["CE3_CODIGO"].ToString();
            // Convert.ToString turns a DBNull column into an empty string, so Dados is never null
            // here and the PadRight calls below are safe.
            campoExtra3TO.Dados = Convert.ToString(drAtual["CE3_DADOS"]);
            campoExtra3TO.Data = Convert.ToDateTime(drAtual["CE3_DATA"]);
            campoExtra3TO.NumeroLinhas = Convert.ToInt32(drAtual["CE3_NUMERO_LINHAS"]);
            campoExtra3TO.Observacao = Convert.ToString(drAtual["CE3_OBSERVACAO"]);
            campoExtra3TO.Linha1 = campoExtra3TO.Dados.PadRight(56).Substring(0, 56);
            campoExtra3TO.Linha2 = campoExtra3TO.Dados.PadRight(112).Substring(56, 56);
            campoExtra3TO.Linha3 = campoExtra3TO.Dados.PadRight(168).Substring(112, 56);
            campoExtra3TO.Linha4 = campoExtra3TO.Dados.PadRight(224).Substring(168, 56);
            campoExtra3TO.Linha5 = campoExtra3TO.Dados.PadRight(280).Substring(224, 56);

            return campoExtra3TO;
        }

        /// <summary>
        /// Inside one transaction it removes the scale links, unlinks the items that point at this
        /// code and then deletes the CE3 row. A false result from the base delete or any exception
        /// rolls everything back, and the connection is released in finally.
        /// </summary>
        public override bool Exclui()
        {
            var facade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = facade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            

            try
            {
                AbreConexao();
                facade.BeginTransaction();
                ExcluiRelacionamentoBalanca();

                // Convert.ToInt32 throws on a non-numeric Codigo; the catch then rolls back and
                // returns false.
                itemNegocio.CodCampoExtra3 = Convert.ToInt32(Codigo);
                List<AbstractTO> toList = itemNegocio.SelecionaTOsPorCampoExtra3();

                itemNegocio.DesassociaCampoExtra3(toList, Codigo);

                if (!base.Exclui())
                {
                    facade.RollBackTransaction();
                    return false;
                }

              facade.CommitTransaction();
            }
            catch (Exception e)
            {
                facade.RollBackTransaction();
                TrataErro(e);
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Takes the full parameter set from the current TO, so FCampoExtra3TO.Codigo must hold the
        /// code to unlink; the statement uses only the code parameter.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();

            const string cmmndSQL = "DELETE FROM tbBalCE3 " +
                                    "WHERE CE3_CODIGO = @CE3_CODIGO ";

            Executa(cmmndSQL, parametros, false);
        }

        /// <summary>
        /// After the base update, every scale link of this code is flagged as changed on the server
        /// so the change is sent again.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();
            AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.AlteradoServidor);
        }

        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter(TabelaBase.GetParametro("CE3_CODIGO"), codEntidade);
            parametros[1] = new SqlParameter("BC3_ESTADO", (int)estadoBalancaEnum);

            const string cmmndSQL = "UPDATE tbBalCE3 " +
                                    "SET BC3_ESTADO = @BC3_ESTADO " +
                                    "WHERE CE3_CODIGO = @CE3_CODIGO";

            Executa(cmmndSQL, parametros, false);
        }

        /// <summary>
        /// Returns codes with no row in TBBALCE3 that are also absent from listaAssociacaoEntidade.
        /// The progress bar advances once per row read, including rows filtered out. The result is
        /// null when the query yields no table.
        /// </summary>
        public List<CampoExtra3TO> ConsultaCamposExtra3NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
        {
            List<CampoExtra3TO> campoExtra3TOs = null;
            
            const string cmmndSQL = "SELECT * FROM TBCE3 CE3 WHERE CE3.CE3_CODIGO not IN ( SELECT CE3.CE3_CODIGO" +
                                    "           FROM TBCE3 CE3, TBBALCE3 BALCE3" +
                                    "           WHERE CE3.CE3_CODIGO = BALCE3.CE3_CODIGO) ";

            DataSet dataSet = Seleciona(cmmndSQL);

            if (dataSet.Tables.Count > 0)
            {
                campoExtra3TOs = new List<CampoExtra3TO>();
                foreach (DataRow drAtual in dataSet.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();
                    if (!listaAssociacaoEntidade.Contains(drAtual["CE3_CODIGO"].ToString()))
                    {
                        campoExtra3TOs.Add(MontaTO(drAtual));
                    }
                }
            }
            return campoExtra3TOs;
        }

        //Métodos da Balança
        public List<AbstractTO> ConsultaCamposExtras3AssociadosBalanca(int codigoBalanca, bool supervisao = false, bool alterados = false)
        {
            List<AbstractTO> campoExtra3TOs = null;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet dataSet = null;
            if (supervisao)
            {
                if (alterados)
                    dataSet = Seleciona("SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO AND BALCE3.BC3_ESTADO = 2 ORDER BY CE3.CE3_CODIGO", parametros);
                else 
                    dataSet = Seleciona("SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO  ORDER BY CE3.CE3_CODIGO", parametros);
            }
            else
            {
                dataSet = Seleciona("SELECT * FROM TBCE3 CE3 JOIN TBBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO ORDER BY CE3.CE3_CODIGO", parametros);
            }
            if (dataSet.Tables.Count > 0)
            {
                campoExtra3TOs = new List<AbstractTO>();
                foreach (DataRow drAtual in dataSet.Tables[0].Rows)
                {
                    campoExtra3TOs.Add(MontaTO(drAtual));
                }
            }
            return campoExtra3TOs;
        }

        #endregion Métodos

        /// <summary>
        /// Returns an empty TO rather than null when the code is not found, so callers must check
        /// Codigo.
        /// </summary>
        public CampoExtra3TO SelecionaPorCodigo(int codCE3)
        {
            CampoExtra3TO campoExtra3TO = new CampoExtra3TO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("CE3_CODIGO", codCE3);

            DataSet dataSet = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);

            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                campoExtra3TO = MontaTO(dataSet.Tables[0].Rows[0]);

            return campoExtra3TO;
        }

        /// <summary>
        /// Keyed by Codigo; Dictionary.Add throws if the query returns the same code twice.
        /// </summary>
        internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> dicionarioTOs = new Dictionary<string, AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    CampoExtra3TO campoExtra3TO = MontaTO(drAtual);
                    dicionarioTOs.Add(campoExtra3TO.Codigo, campoExtra3TO);
                }
            }
            return dicionarioTOs;
        }

        public void ExportaCampoExtra3(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoCampoExtra3 exportacaoCampoExtra3 = new ExportacaoCampoExtra3(exportaArquivoTO, new LayoutArquivoCampoExtra3(), NumeroUnidadeNegocio);
            List<AbstractTO> todosRegistros = SelecionaTOs();

            exportacaoCampoExtra3.Exporta(todosRegistros);
        }

        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoCampoExtra3 exportacaoCampoExtra3 = new ExportacaoCampoExtra3(exportaArquivoTO, new LayoutArquivoCampoExtra3(), NumeroUnidadeNegocio);

            exportacaoCampoExtra3.Exporta(lista);
        }

        /// <summary>
        /// On failure it logs the error and stores the message. It rethrows unless an error-event
        /// handler takes it, in which case it returns null.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                return AjustaDataTable(Seleciona(SQLObj.QuerySelecionaTodos));
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, erro, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = erro.Message;
                if (!ChamaErroEvento())
                    throw;
            }
            return null;
        }

        /// <summary>
        /// Renames columns for the report and rewrites each Dados value with a line break after
        /// every 56 characters, using the line count computed from that row's own text.
        /// </summary>
        private DataTable AjustaDataTable(DataSet ds)
        {
            ds.Tables[0].Columns["CE3_CODIGO"].ColumnName = ("Codigo");
            ds.Tables[0].Columns["CE3_DADOS"].ColumnName = ("Dados");
            ds.Tables[0].Columns["CE3_DATA"].ColumnName = ("Data");

            foreach (DataRow dr in ds.Tables[0].Rows)
            {

                string texto = dr["Dados"].ToString();
                int quantidadeLinhas = Formatacao.CalculaNumeroLinhas(56, texto);

                dr["Dados"] = Formatacao.InsereQuebraDeLinha(texto, 56, quantidadeLinhas, "\r\n");

            }
            return ds.Tables[0];
        }

        /// <summary>
        /// On a cache miss it loads the record, breaks Dados into 56-character lines for up to 5
        /// lines and splits on CRLF. It fills the array up to 5 entries when fewer lines come back,
        /// because the translated format string takes placeholders 0 to 6 (code, line count, five
        /// lines). The resulting text is then cached.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FCampoExtra3Detalhado.ContainsKey(codigo))
            {
                return FCampoExtra3Detalhado[codigo];
            }
            else
            {
                string strCampoExtra3;
                // Convert.ToInt32 throws on a non-numeric code; a missing record yields the empty
                // TO from SelecionaPorCodigo.
                CampoExtra3TO campoExtra3TO = SelecionaPorCodigo(Convert.ToInt32(codigo));
                string stringCodigoLinha = Formatacao.InsereQuebraDeLinha(campoExtra3TO.Dados, 56, 5, "\r\n");
                string[] linhaDepartamento = stringCodigoLinha.Split(new[] { "\r\n" }, StringSplitOptions.None);
 
                if (linhaDepartamento.Length < 5)
                {
                    linhaDepartamento = Formatacao.PreencheLinhasRestantesVazia(linhaDepartamento.Length, linhaDepartamento,
                    5);
                }
                strCampoExtra3 =
                        String.Format(
                            TraducaoAlnolor.TraduzTagCache(86523),
                            campoExtra3TO.Codigo, campoExtra3TO.NumeroLinhas, linhaDepartamento[0], linhaDepartamento[1],
                            linhaDepartamento[2], linhaDepartamento[3], linhaDepartamento[4]);

                FCampoExtra3Detalhado.Add(codigo, strCampoExtra3);
                return strCampoExtra3;
            }
        }

        /// <summary>
        /// Each pending exclusion for the scale becomes a GenericTO carrying only the code, ordered
        /// by code.
        /// </summary>
        public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
        {
            List<AbstractTO> campoExtra3TOs = new List<AbstractTO>();
            
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet ds = Seleciona("SELECT CE3_CODIGO FROM tbExclusaoBalCE3 WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY CE3_CODIGO", parametros ,true , false);


            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    var genericTO = new GenericTO();

                    genericTO.Codigo = drAtual[0].ToString();
                    campoExtra3TOs.Add(genericTO);
                }
            }

            return campoExtra3TOs;
        }

        /// <summary>
        /// Runs as one batch. It sets BC3_ESTADO to 1 in both link tables and deletes exclusion
        /// entries, but only for rows dated at or before dataPreparacao, so changes made after that
        /// moment keep their state for the next run.
        /// </summary>
        public void MarcaCamposExtra3ParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@DATA", dataPreparacao);

            const string cmmndSQL = "UPDATE TBBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; " +
                                    "UPDATE TBSUPERVISAOBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; " +
                                    "DELETE tbExclusaoBalCE3 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA";

            Executa(cmmndSQL, parametros, false);
        }
    }
}
