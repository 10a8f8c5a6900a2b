/*
 * Loads, validates, saves, deletes and exports extra-information records in table tbInfExtra,
 * keyed by IET_CODIGO. Each record is a block of text kept as lines of 56 characters, at most 20
 * of them. Loading goes one of two ways: properties are filled from a DataSet or a TO, or TOs are
 * built from the rows of named queries run through the base class. ValidaSalvar normalises the
 * text and recounts its lines before the base save. Exclui first clears scale links and item
 * associations, then deletes the record, all inside one facade transaction. Exibe keeps a
 * per-instance cache of formatted texts, and the export methods pick a file layout by scale type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class InformacaoExtraNegocio : AbstractNegocio, IInformacaoExtraNegocio
    {
        /// <summary>
        /// Backing field for BalancaInformacaoExtra. It stays null until that property is first
        /// read.
        /// </summary>
        BalancaInformacaoExtraNegocio FBalancaInformacaoExtra;
        string FObservacao = String.Empty;
        string FInformacaoExtra = String.Empty;
        int FNumeroLinhas;
        /// <summary>
        /// Starts at the moment the instance is created. LimpaCampos resets it to the current time,
        /// and ValidaSalvar overwrites it just before saving.
        /// </summary>
        DateTime FData = System.DateTime.Now;
        /// <summary>
        /// Cache for Exibe, keyed by the code string. Exibe adds entries and nothing in this class
        /// removes them, so a code keeps its first formatted text for the life of the instance.
        /// </summary>
        Dictionary<string, string> FInfExtraDetalhada = new Dictionary<string, string>();

        #region Propriedades

        /// <summary>
        /// Creates the helper on first access, using the NumeroUnidadeNegocio current at that
        /// moment, and links it to this instance. Later reads reuse the same object even if the
        /// unit number changes.
        /// </summary>
        private BalancaInformacaoExtraNegocio BalancaInformacaoExtra
        {
            get
            {
                if (FBalancaInformacaoExtra == null)
                {
                    FBalancaInformacaoExtra = new BalancaInformacaoExtraNegocio(NumeroUnidadeNegocio);
                    FBalancaInformacaoExtra.Link(this);
                }
                return FBalancaInformacaoExtra;
            }
        }

        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        public string InformacaoExtra
        {
            get { return FInformacaoExtra; }
            set { FInformacaoExtra = value; }
        }

        public int NumeroLinhas
        {
            get { return FNumeroLinhas; }
            set { FNumeroLinhas = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Returns the cached text for the code if there is one. Otherwise it loads the record,
        /// wraps its text into CRLF-separated lines of up to 56 characters (at most 20 lines), and
        /// fills the translated template (tag 86502) with the code, the stored line count and the
        /// 20 lines. A non-numeric code makes Convert.ToInt32 throw before any query runs.
        /// </summary>
        public string Exibe(string codigo)
        {
            string InformacaoExtra = string.Empty;

            if (FInfExtraDetalhada.ContainsKey(codigo))
            {
                return FInfExtraDetalhada[codigo];
            }
            else
            {
                InformacaoExtraTO infoExtraTO = SelecionaPorCodigo(Convert.ToInt32(codigo));

                string[] textoLinhas =
                    Formatacao.InsereQuebraDeLinha(infoExtraTO.InformacaoExtra, 56, 20, "\r\n")
                        .Split(new string[] { "\r\n" }, StringSplitOptions.None);

                // The template indexes textoLinhas[0] to [19], so shorter results must be padded.
                // For example, a text that wraps to 3 lines gets 17 empty entries added, giving
                // exactly 20.
                if (textoLinhas.Length < 20)
                {
                    textoLinhas = Formatacao.PreencheLinhasRestantesVazia(textoLinhas.Length, textoLinhas, 20);
                }

                InformacaoExtra = string.Format(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache(86502, ""), infoExtraTO.Codigo, infoExtraTO.NumeroLinhas,
                                textoLinhas[0], textoLinhas[1], textoLinhas[2], textoLinhas[3], textoLinhas[4], textoLinhas[5], textoLinhas[6], textoLinhas[7],
                                textoLinhas[8], textoLinhas[9], textoLinhas[10], textoLinhas[11], textoLinhas[12], textoLinhas[13], textoLinhas[14],
                                textoLinhas[15], textoLinhas[16], textoLinhas[17], textoLinhas[18], textoLinhas[19]);

                // The ContainsKey check above keeps this Add from hitting a duplicate key.
                FInfExtraDetalhada.Add(codigo, InformacaoExtra);
                return InformacaoExtra;
            }
        }

        /// <summary>
        /// Sets the table and key that the base class uses for its queries. Both constructors call
        /// it, so every instance points at tbInfExtra/IET_CODIGO.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbInfExtra";
            Chave = "IET_CODIGO";
        }

        public InformacaoExtraNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public InformacaoExtraNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Sends all five record parameters from ObtemParametros to the
        /// "excluirRelacionamentoBalanca" command, so Codigo must already hold the record's code.
        /// </summary>
        public void RemoveBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", parametros, false);
        }

        /// <summary>
        /// Deletes in a fixed order inside one transaction: scale relations first, then item
        /// associations, then the record through base.Exclui. It returns false and rolls back if
        /// the base delete fails or anything throws. SQL errors are logged and passed to TrataErro,
        /// while other errors set MensagemErroCadastro and raise the error event. The connection is
        /// closed in every case.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade _facade = TransactionFacade.ObtemInstancia(this);

            // The item business object comes from the same facade that opens the transaction
            // below.
            ItemNegocio item = _facade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                _facade.BeginTransaction();

                RemoveBalanca();

                // An empty or non-numeric Codigo throws FormatException here. The general catch
                // handles it, so the method rolls back and returns false.
                item.CodInfoExtra = Convert.ToInt32(Codigo);
                item.DesassociaInformacaoExtra();

                if (!base.Exclui())
                {
                    _facade.RollBackTransaction();
                    return false;
                }

                _facade.CommitTransaction();
            }
            catch (SqlException e)
            {
                _facade.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(e);
                return false;
            }
            catch (Exception e)
            {
                _facade.RollBackTransaction();
                MensagemErroCadastro = e.Message;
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
        /// Reads only the first row of the first table. With no rows it clears the fields instead.
        /// In both cases the data-updated event is raised at the end.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                Codigo = row["IET_CODIGO"].ToString();
                Observacao = Convert.ToString(row["IET_OBSERVACAO"]);
                InformacaoExtra = Convert.ToString(row["IET_DADOS"]);
                NumeroLinhas = Convert.ToInt32(row["IET_NUMERO_LINHAS"]);
                Data = Convert.ToDateTime(row["IET_DATA"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null TO is ignored and leaves the fields unchanged. Unlike the DataSet overload, this
        /// one raises no event.
        /// </summary>
        public void AtualizaDados(InformacaoExtraTO infoExtraTO)
        {
            if (infoExtraTO != null)
            {
                Codigo = infoExtraTO.Codigo;
                Observacao = infoExtraTO.Observacao;
                InformacaoExtra = infoExtraTO.InformacaoExtra;
                NumeroLinhas = infoExtraTO.NumeroLinhas;
                Data = infoExtraTO.Data;
            }
        }

        /// <summary>
        /// Clears every field, resets Data to the current time, and raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            Observacao = String.Empty;
            InformacaoExtra = String.Empty;
            NumeroLinhas = 0;
            Data = DateTime.Now;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds the five record parameters from the current property values. RemoveBalanca sends
        /// this same set to its command.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] Parametros = new SqlParameter[5];
            Parametros[0] = new SqlParameter("@IET_CODIGO", Codigo);
            Parametros[1] = new SqlParameter("@IET_OBSERVACAO", Observacao);
            Parametros[2] = new SqlParameter("@IET_DADOS", InformacaoExtra);
            Parametros[3] = new SqlParameter("@IET_NUMERO_LINHAS", NumeroLinhas);
            Parametros[4] = new SqlParameter("@IET_DATA", Data);
            return Parametros;
        }

        /// <summary>
        /// After the base update, sets the scale state of this record's code to ATUALIZAR. Codigo
        /// must be numeric, or Convert.ToInt32 throws.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();

            BalancaInformacaoExtra.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.ATUALIZAR);
        }

        /// <summary>
        /// Checks run in order. First NumeroLinhas is recounted from the text at 56 characters per
        /// line, so the required-field check sees the real count. Then come the code range 1 to
        /// 999999, the observation length of 1 to 100, right-padding of each line to 56, and a
        /// re-wrap that must fit 20 lines of 56. Data is then stamped and the base validation runs.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (InformacaoExtra != null)
            {
                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, InformacaoExtra);
            }
            if (!CamposObrigatoriosPreenchidos())
            {
                // During a remote load, the exception carries the record's code, so the rejected
                // record can be identified.
                if (Funcoes.VerificaSeCargaRemota())
                {
                    throw new DadosInvalidosException("53504", new object[] { Codigo });
                }
                throw new CampoObrigatorioException("998");
            }

            if (!ValidaCodigo(1, 999999))
            {
                throw new DadosInvalidosException("9500");
            }

            if (!Validador.TamanhoMaximoPermitido(Observacao, 1, 100))
            {
                throw new DadosInvalidosException("122091");
            }

            // Each line is padded with spaces to 56 characters before the size check below. This
            // pads the saved text as well as the checked copy.
            InformacaoExtra = Formatacao.PreencheEspacoBrancoDireitaLinha(InformacaoExtra, 56, "\r\n");

            if (!Validador.TamanhoMaximoPermitido(
                Formatacao.InsereQuebraDeLinha(InformacaoExtra, 56, NumeroLinhas, "\r\n"),
                20, 56))
            {
                throw new DadosInvalidosException("9501");
            }

            // The save timestamp is whatever time validation runs, replacing any loaded or
            // assigned Data.
            Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// All three must hold: a non-blank code, non-blank text, and a positive line count.
        /// Whitespace-only text fails here.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return (!Codigo.Trim().Equals(string.Empty) && !InformacaoExtra.Trim().Equals(string.Empty)
                    && NumeroLinhas > 0);
        }

        /// <summary>
        /// Builds one TO per row of "selecionarTodos" through MontaTO. It returns an empty list
        /// when the query yields no table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retornoConsulta = new List<AbstractTO>();
            DataSet dataSetConsulta = base.Seleciona("selecionarTodos");
            if (dataSetConsulta.Tables.Count > 0)
            {
                foreach (DataRow row in dataSetConsulta.Tables[0].Rows)
                {
                    retornoConsulta.Add(MontaTO(row));
                }
            }
            return retornoConsulta;

        }

        /// <summary>
        /// Same query as SelecionaTOs, but keyed by the numeric code. A repeated code makes
        /// Dictionary.Add throw ArgumentException, and a non-numeric code makes Convert.ToInt32
        /// throw.
        /// </summary>
        public IDictionary<int, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO infoExtraTO;
            IDictionary<int, AbstractTO> retornoConsulta = new Dictionary<int, AbstractTO>();
            DataSet dataSetConsulta = base.Seleciona("selecionarTodos");
            if (dataSetConsulta.Tables.Count > 0)
            {
                foreach (DataRow row in dataSetConsulta.Tables[0].Rows)
                {
                    infoExtraTO = MontaTO(row);
                    retornoConsulta.Add(Convert.ToInt32(infoExtraTO.Codigo), infoExtraTO);
                }
            }
            return retornoConsulta;
        }

        /// <summary>
        /// Besides the stored fields, splits the text into Linha1 to Linha20 by fixed position,
        /// treating it as unbroken 56-character slices; any CRLF stays inside a slice. LinhaN
        /// covers characters 56*(N-1) to 56*N-1. The text is padded first so Substring never runs
        /// past the end. For example, a 70-character text gives Linha1 its first 56 characters,
        /// Linha2 the last 14 plus 42 spaces, and Linha3 to Linha20 all spaces. Characters beyond
        /// 1120 are dropped.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            InformacaoExtraTO informacaoExtraTO = new InformacaoExtraTO();
            informacaoExtraTO.Codigo = dr["IET_CODIGO"].ToString();
            informacaoExtraTO.Observacao = Convert.ToString(dr["IET_OBSERVACAO"]);
            informacaoExtraTO.InformacaoExtra = Convert.ToString(dr["IET_DADOS"]);
            informacaoExtraTO.NumeroLinhas = Convert.ToInt32(dr["IET_NUMERO_LINHAS"]);
            informacaoExtraTO.Data = Convert.ToDateTime(dr["IET_DATA"]);
            informacaoExtraTO.Linha1 = informacaoExtraTO.InformacaoExtra.PadRight(56).Substring(0, 56);
            informacaoExtraTO.Linha2 = informacaoExtraTO.InformacaoExtra.PadRight(112).Substring(56, 56);
            informacaoExtraTO.Linha3 = informacaoExtraTO.InformacaoExtra.PadRight(168).Substring(112, 56);
            informacaoExtraTO.Linha4 = informacaoExtraTO.InformacaoExtra.PadRight(224).Substring(168, 56);
            informacaoExtraTO.Linha5 = informacaoExtraTO.InformacaoExtra.PadRight(280).Substring(224, 56);
            informacaoExtraTO.Linha6 = informacaoExtraTO.InformacaoExtra.PadRight(336).Substring(280, 56);
            informacaoExtraTO.Linha7 = informacaoExtraTO.InformacaoExtra.PadRight(392).Substring(336, 56);
            informacaoExtraTO.Linha8 = informacaoExtraTO.InformacaoExtra.PadRight(448).Substring(392, 56);
            informacaoExtraTO.Linha9 = informacaoExtraTO.InformacaoExtra.PadRight(504).Substring(448, 56);
            informacaoExtraTO.Linha10 = informacaoExtraTO.InformacaoExtra.PadRight(560).Substring(504, 56);
            informacaoExtraTO.Linha11 = informacaoExtraTO.InformacaoExtra.PadRight(616).Substring(560, 56);
            informacaoExtraTO.Linha12 = informacaoExtraTO.InformacaoExtra.PadRight(672).Substring(616, 56);
            informacaoExtraTO.Linha13 = informacaoExtraTO.InformacaoExtra.PadRight(728).Substring(672, 56);
            informacaoExtraTO.Linha14 = informacaoExtraTO.InformacaoExtra.PadRight(784).Substring(728, 56);
            informacaoExtraTO.Linha15 = informacaoExtraTO.InformacaoExtra.PadRight(840).Substring(784, 56);
            informacaoExtraTO.Linha16 = informacaoExtraTO.InformacaoExtra.PadRight(896).Substring(840, 56);
            informacaoExtraTO.Linha17 = informacaoExtraTO.InformacaoExtra.PadRight(952).Substring(896, 56);
            informacaoExtraTO.Linha18 = informacaoExtraTO.InformacaoExtra.PadRight(1008).Substring(952, 56);
            informacaoExtraTO.Linha19 = informacaoExtraTO.InformacaoExtra.PadRight(1064).Substring(1008, 56);
            informacaoExtraTO.Linha20 = informacaoExtraTO.InformacaoExtra.PadRight(1120).Substring(1064, 56);
            return informacaoExtraTO;
        }

        /// <summary>
        /// Returns null when the query yields no table; otherwise it returns the rows whose code is
        /// not in listaAssociacaoEntidade. The progress bar advances once per row, including rows
        /// that are filtered out. Unlike MontaTO, the TOs built here do not get Linha1 to Linha20
        /// filled.
        /// </summary>
        public List<InformacaoExtraTO> ConsultaInformacoesExtraNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            List<InformacaoExtraTO> retornoConsultaInformacoesExtra = null;
            DataSet dataSetConsultaInfoExtra = base.Seleciona("selecionarInfoExtraNaoAssociadas");
            if (dataSetConsultaInfoExtra.Tables.Count > 0)
            {
                retornoConsultaInformacoesExtra = new List<InformacaoExtraTO>();
                foreach (DataRow row in dataSetConsultaInfoExtra.Tables[0].Rows)
                {
                    // Placed before the filter so the progress count matches the total number of
                    // rows read.
                    BarraProgresso.IncrementaProgresso();
                    if (!listaAssociacaoEntidade.Contains(row["IET_CODIGO"].ToString()))
                    {
                        InformacaoExtraTO infoExtraTO = new InformacaoExtraTO();
                        infoExtraTO.Codigo = row["IET_CODIGO"].ToString();
                        infoExtraTO.Observacao = Convert.ToString(row["IET_OBSERVACAO"]);
                        infoExtraTO.InformacaoExtra = Convert.ToString(row["IET_DADOS"]);
                        infoExtraTO.NumeroLinhas = Convert.ToInt32(row["IET_NUMERO_LINHAS"]);
                        infoExtraTO.Data = Convert.ToDateTime(row["IET_DATA"]);
                        retornoConsultaInformacoesExtra.Add(infoExtraTO);
                    }
                }
            }
            return retornoConsultaInformacoesExtra;
        }

        public List<AbstractTO> ConsultaInformacoesExtrasBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> retornoConsultaInformacoesExtra = null;
            SqlParameter[] parametros = new SqlParameter[1];

            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet dataSetConsultaInfoExtra = base.Seleciona(query, parametros);

            if (dataSetConsultaInfoExtra.Tables.Count > 0)
            {
                retornoConsultaInformacoesExtra = new List<AbstractTO>();
            }

            foreach (DataRow row in dataSetConsultaInfoExtra.Tables[0].Rows)
            {
                InformacaoExtraTO infoExtraTO = new InformacaoExtraTO();
                infoExtraTO.Codigo = row["IET_CODIGO"].ToString();
                infoExtraTO.Observacao = Convert.ToString(row["IET_OBSERVACAO"]);
                infoExtraTO.InformacaoExtra = Convert.ToString(row["IET_DADOS"]);
                infoExtraTO.NumeroLinhas = Convert.ToInt32(row["IET_NUMERO_LINHAS"]);
                infoExtraTO.Data = Convert.ToDateTime(row["IET_DATA"]);
                retornoConsultaInformacoesExtra.Add(infoExtraTO);
            }
            return retornoConsultaInformacoesExtra;
        }

        /// <summary>
        /// Runs the caller's scalar query for one scale on an open connection.
        /// TrabalharDesconectado is turned off for the call and set back to true in finally,
        /// whatever its earlier value was. The (int) cast needs the query to return an int.
        /// </summary>
        public int ConsultaQtdInformacoesExtrasBalanca(int codigoBalanca, string query)
        {
            int retorno = 0;

            try
            {
                AbreConexao();
                this.TrabalharDesconectado = false;
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

                retorno = (int)ExecutaEscalar(query, parametros, false, false);
            }
            finally
            {
                this.TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return retorno;

        }

        /// <summary>
        /// Same row mapping as ConsultaInformacoesExtrasBalanca, but runs the fixed
        /// "selecionarInfoExtraAssociadasMGVIII" query with no parameters.
        /// </summary>
        public List<AbstractTO> ConsultaInformacoesExtrasAssociadasBalancaMGVIII()
        {
            List<AbstractTO> retornoConsultaInformacoesExtra = null;
            DataSet dataSetConsultaInfoExtra = base.Seleciona("selecionarInfoExtraAssociadasMGVIII");
            if (dataSetConsultaInfoExtra.Tables.Count > 0)
            {
                retornoConsultaInformacoesExtra = new List<AbstractTO>();
            }
            foreach (DataRow row in dataSetConsultaInfoExtra.Tables[0].Rows)
            {
                InformacaoExtraTO infoExtraTO = new InformacaoExtraTO();
                infoExtraTO.Codigo = row["IET_CODIGO"].ToString();
                infoExtraTO.Observacao = Convert.ToString(row["IET_OBSERVACAO"]);
                infoExtraTO.InformacaoExtra = Convert.ToString(row["IET_DADOS"]);
                infoExtraTO.NumeroLinhas = Convert.ToInt32(row["IET_NUMERO_LINHAS"]);
                infoExtraTO.Data = Convert.ToDateTime(row["IET_DATA"]);
                retornoConsultaInformacoesExtra.Add(infoExtraTO);
            }
            return retornoConsultaInformacoesExtra;
        }

        /// <summary>
        /// Returns a new, empty TO when no row matches. If several rows come back, the last one
        /// mapped wins.
        /// </summary>
        public InformacaoExtraTO SelecionaPorCodigo(int codInformacaoExtra)
        {
            InformacaoExtraTO informacaoExtraTO = new InformacaoExtraTO();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IET_CODIGO", codInformacaoExtra);
            DataSet dataSetConsultaInfoExtra = base.Seleciona("selecionarPorCodigo", parametros);
            if (dataSetConsultaInfoExtra.Tables.Count > 0)
            {
                foreach (DataRow row in dataSetConsultaInfoExtra.Tables[0].Rows)
                {
                    informacaoExtraTO = (InformacaoExtraTO)MontaTO(row);
                }
            }
            return informacaoExtraTO;
        }

        /// <summary>
        /// Exports every record returned by SelecionaTOs, using the standard layout of the overload
        /// below.
        /// </summary>
        public void ExportaInformacaoExtra(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            List<AbstractTO> listaInfoExtraTO = SelecionaTOs();

            ExportaInformacaoExtra(listaInfoExtraTO, exportaArquivoTO, tipoExportacao);
        }

        /// <summary>
        /// Always uses the standard layout and leaves the export itself to the base
        /// ExportaEntidade.
        /// </summary>
        public void ExportaInformacaoExtra(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoInformacaoExtra exportacao = new ExportacaoInformacaoExtra(exportaArquivoTO, new LayoutArquivoInformacaoExtra(), NumeroUnidadeNegocio);

            ExportaEntidade<InformacaoExtraTO>(tipoExportacao, exportacao, itensParaExportar);
        }

        /// <summary>
        /// Aclas scales get the Aclas layout, built with the business-unit number. Every other
        /// scale, including a null Balanca, gets the standard layout. In both cases the export
        /// object's Exporta is called directly on the given list.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            if (exportaArquivoTO.Balanca != null && exportaArquivoTO.Balanca is BalancaAclas)
            {
                ExportacaoInformacaoExtra exportacao2 = new ExportacaoInformacaoExtra(exportaArquivoTO,
                                                                        new LayoutArquivoInformacaoExtraAclas(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                exportacao2.Exporta(lista);
            }
            else
            {
                ExportacaoInformacaoExtra exportacao = new ExportacaoInformacaoExtra(exportaArquivoTO,
                                                                        new LayoutArquivoInformacaoExtra(), NumeroUnidadeNegocio);
                exportacao.Exporta(lista);
            }
        }

        /// <summary>
        /// Ignores the filter's contents and returns every record, reshaped by AjustaDataTable.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            return AjustaDataTable(Seleciona("selecionarTodos"));
        }

        /// <summary>
        /// Renames three columns of the query's own table to report names, then rewrites each text
        /// as CRLF-separated lines of 56 characters. The returned table is that same first table,
        /// changed in place.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsInformacaoExtra)
        {
            dsInformacaoExtra.Tables[0].Columns["IET_CODIGO"].ColumnName = "Codigo";
            dsInformacaoExtra.Tables[0].Columns["IET_DADOS"].ColumnName = "InformacaoExtra";
            dsInformacaoExtra.Tables[0].Columns["IET_DATA"].ColumnName = "Data";

            foreach (DataRow row in dsInformacaoExtra.Tables[0].Rows)
            {
                // Reads the column under its new name, so this loop has to stay after the renames
                // above.
                string infoExtra = row["InformacaoExtra"].ToString();
                int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, infoExtra);
                row["InformacaoExtra"] = Formatacao.InsereQuebraDeLinha(infoExtra, 56, numeroLinhas, "\r\n");
            }
            return dsInformacaoExtra.Tables[0];
        }

        /// <summary>
        /// Sends the scale code and preparation date to "marcarInfoExtraAtualizadas" through
        /// Executa.
        /// </summary>
        public void MarcaIEsParaAtualizadas(int balanca, System.DateTime dataPreparacao)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@DATA", dataPreparacao);
            Executa("marcarInfoExtraAtualizadas", parametros, false);
        }
        #endregion
    }
}
